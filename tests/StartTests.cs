/*
 * Checks what the program shows at start and when a new KM or BPM is opened, the digests of two
 * hash algorithms, and how ReadFromFile picks a type by file extension. The last test drives the
 * real Open dialog through AnswerDialogs, so the call that opens it returns only after both queued
 * answers have run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalnoRex.Crypto;
using Xunit;

namespace BpmGen2GUI.Tests
{
    public class StartTests : ProgramTest
    {
        /// <summary>
        /// The two types that ReadFromFile may choose between.
        /// </summary>
        private static readonly List<Type> FileTypes = new List<Type> { typeof(KMConfigurationFile), typeof(BPMConfigurationFile) };

        [Fact]
        public void StartShowsTheMenuScreenAndTheWorkingDirectory()
        {
            MainScreen main = new MainScreen();

            Assert.Equal("BPMGen2GUI", main.Text);
            Assert.IsType<MenuScreen>(Find<Panel>(main, "pnlScreen").Controls[0]);
            // The status bar shows the directory that the base constructor stored in Settings.
            Assert.Equal("Working Directory: " + WorkingDirectory, ((StatusStrip)main.Controls.Find("statusStrip1", true)[0]).Items[0].Text);
        }

        [Fact]
        public void NewKeyManifestOpensTheKMScreen()
        {
            MainScreen.Instance.OpenNewKMConfigurationFile();

            Assert.IsType<KMConfigurationFile>(MainScreen.Instance.CurrentFile);
            Assert.IsType<KMScreen>(Find<Panel>(MainScreen.Instance, "pnlScreen").Controls[0]);
            Assert.Equal("BPMGen2GUI - Untitled.kmDef", MainScreen.Instance.Text);
        }

        [Fact]
        public void NewBootPolicyManifestWalksScreensOneToThreeWithNext()
        {
            MainScreen.Instance.OpenNewBPMConfigurationFile();
            Panel screen = Find<Panel>(MainScreen.Instance, "pnlScreen");

            Assert.IsType<BPMScreen1>(screen.Controls[0]);
            Click(MainScreen.Instance, "btnNextScreen");
            Assert.IsType<BPMScreen2>(screen.Controls[0]);
            Click(MainScreen.Instance, "btnNextScreen");
            Assert.IsType<BPMScreen3>(screen.Controls[0]);
            // Screen 3 is the last one, so Next must be disabled there.
            Assert.False(Find<Button>(MainScreen.Instance, "btnNextScreen").Enabled);
        }

        [Fact]
        public void HashAlgorithmsGiveTheKnownDigests()
        {
            byte[] abc = Encoding.ASCII.GetBytes("abc");

            // BinaryDataToString gives upper-case hex without separators. Both values are digests
            // of the ASCII bytes of abc, and the SM3 algorithm is looked up by its TPM algorithm
            // ID.
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", Utilities.BinaryDataToString(HashAlgorithm.Sha1.ComputeHash(abc)));
            Assert.Equal("66C7F0F462EEEDD9D1F2D46BDC10E4E24167C4875CF2F7A2297DA02B8F4BA8E0", Utilities.BinaryDataToString(HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SM3_256).ComputeHash(abc)));
        }

        [Fact]
        public void ReadFromFileChoosesTheTypeByExtensionAndRefusesOthers()
        {
            // An empty file of each type is saved so that its extension, .kmDef or .bpDef, decides
            // the type read back, while the .txt file must be refused with a BpmGen2Exception.
            KMConfigurationFile km = new KMConfigurationFile { WorkingFilePath = PathOf("a.kmDef") };
            km.Save();
            BPMConfigurationFile bpm = new BPMConfigurationFile { WorkingFilePath = PathOf("a.bpDef") };
            bpm.Save();
            File.WriteAllText(PathOf("a.txt"), "text");

            Assert.IsType<KMConfigurationFile>(ConfigurationFile.ReadFromFile(PathOf("a.kmDef"), FileTypes));
            Assert.IsType<BPMConfigurationFile>(ConfigurationFile.ReadFromFile(PathOf("a.bpDef"), FileTypes));
            Assert.Contains("are not supported", Assert.Throws<BpmGen2Exception>(() => ConfigurationFile.ReadFromFile(PathOf("a.txt"), FileTypes)).Message);
        }

        [Fact]
        public void OpenRefusesAFileWithoutAnExtension()
        {
            File.WriteAllText(PathOf("noext"), "text");
            List<string> dialogs = AnswerDialogs(d =>
            {
                // In the open dialog, the editable plain ComboBox is taken as the file name box;
                // the exact type check excludes subclasses. The test types noext and presses Open,
                // and the message box that follows is closed with OK.
                AllControls(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = "noext";
                Press(d, "Open");
            }, d => Press(d, "OK"));

            // Blocks in the modal dialogs until both answers have run; dialogs[1] holds the title
            // of the second dialog, the message box.
            MainScreen.Instance.PromptToOpenConfigurationFile(KMConfigurationFile.WorkingFilterString, 1);

            Assert.Equal("Unsupported File Type", dialogs[1]);
        }
    }
}
