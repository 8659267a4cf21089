/*
 * Hosts a single signature editor that fills the screen and shows the Signature section of a BPM
 * configuration. The editor's public key, private key and external signing help point to RTF files
 * under the BPMScreen3 directory. Between LoadScreen and UnloadScreen the screen listens to
 * MainScreen's platform-rules event and passes each new rule set on to the editor.
 */
using System.IO;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// Third screen of the Boot Policy Manifest: the BPM signature.
    /// </summary>
    public class BPMScreen3 : BaseScreen
    {
        private const string RtfDirectory = "BPMScreen3";

        private readonly SignatureControl signatureControl = new SignatureControl { Dock = DockStyle.Fill };

        public BPMScreen3()
            : base("BPM Screen 3")
        {
            Controls.Add(signatureControl);
            signatureControl.SetPublicKeyHelpFile(Path.Combine(RtfDirectory, "PublicKey.rtf"));
            signatureControl.SetPrivateKeyHelpFile(Path.Combine(RtfDirectory, "PrivateKey.rtf"));
            signatureControl.SetExternalSigningHelpFile(Path.Combine(RtfDirectory, "ExternalSigning.rtf"));
        }

        public override void DisplayFile(ConfigurationFile file)
        {
            // The file must be a BPMConfigurationFile; any other type makes the as-cast null, and
            // reading Data then throws.
            signatureControl.Configuration = (file as BPMConfigurationFile).Data.Signature;
        }

        public override void LoadScreen()
        {
            // LoadScreen and UnloadScreen must come in pairs; a second LoadScreen without an
            // UnloadScreen subscribes again, and the editor is then updated twice per event.
            MainScreen.Instance.PlatformRulesChangedEvent += Instance_PlatformRulesChangedEvent;
        }

        public override void UnloadScreen()
        {
            MainScreen.Instance.PlatformRulesChangedEvent -= Instance_PlatformRulesChangedEvent;
        }

        public override string GetHelpFile()
        {
            return Path.Combine(RtfDirectory, "help.rtf");
        }

        private void Instance_PlatformRulesChangedEvent(object sender, PlatformRules platformRule)
        {
            signatureControl.PlatformRulesUpdate(platformRule);
        }
    }
}
