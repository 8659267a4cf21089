/*
 * Drives the tool forms and bundled resources: hashing a file, generating RSA and SM2 signing
 * keys, loading every help RTF the screens use, and writing the error log. The key tests fill both
 * file name boxes through Generate, click generate, then read the two PEM files back with
 * BouncyCastle and check that they form one pair. The log test logs a message made unique by the
 * working directory, then finds it in the log together with this test's name from the stack trace.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalnoRex.Common;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Xunit;

namespace BpmGen2GUI.Tests
{
    public class ToolsTests : ProgramTest
    {
        /// <summary>
        /// Paths are relative to the rtf folder beside the test binaries; each file must exist and
        /// load as rich text.
        /// </summary>
        private static readonly string[] HelpFiles =
        {
            "PlatformRules.rtf", "StructVersion.rtf",
            "KMScreen/help.rtf", "KMScreen/KMRevision.rtf", "KMScreen/KMSVN.rtf", "KMScreen/KMID.rtf", "KMScreen/KMPubKeyHashAlg.rtf", "KMScreen/BPMKeyAuthorized.rtf",
            "KMScreen/KMSignature.rtf", "KMScreen/KMPublicKey.rtf", "KMScreen/KMPrivateKey.rtf", "KMScreen/ExternalSigning.rtf",
            "BPMScreen1/help.rtf", "BPMScreen1/Obb.rtf", "BPMScreen1/BPMRevision.rtf", "BPMScreen1/BPMSVN.rtf", "BPMScreen1/ACMSVN.rtf", "BPMScreen1/AdditionalNemPages.rtf",
            "BPMScreen1/IbbSets.rtf", "BPMScreen1/IbbPbetValue.rtf", "BPMScreen1/IbbMchBar.rtf", "BPMScreen1/IbbEnableDmaProtection.rtf", "BPMScreen1/IbbDmaProtection.rtf",
            "BPMScreen1/IbbEntryPoint.rtf", "BPMScreen1/IbbSegmentsSource.rtf", "BPMScreen1/IbbHashAlg.rtf", "BPMScreen1/PostIbbHash.rtf",
            "BPMScreen1/IbbFlags/IbbFlags.rtf", "BPMScreen1/IbbFlags/IbbTpmStartup.rtf", "BPMScreen1/IbbFlags/IbbExtendIntoAuthorityPcr.rtf", "BPMScreen1/IbbFlags/IbbLeaveTpmEnabled.rtf",
            "BPMScreen1/IbbFlags/IbbBit4.rtf", "BPMScreen1/IbbFlags/IbbBit5.rtf", "BPMScreen1/IbbFlags/IbbForceSpiralCse.rtf", "BPMScreen1/IbbFlags/SrtmAc.rtf",
            "BPMScreen1/IbbFlags/ForceCnb.rtf", "BPMScreen1/IbbFlags/IbbSvnOvr.rtf",
            "BPMScreen2/help.rtf", "BPMScreen2/TxteElement.rtf", "BPMScreen2/StrideSize.rtf", "BPMScreen2/TxtExecutionProfile.rtf", "BPMScreen2/SecretsScrubbingPolicy.rtf",
            "BPMScreen2/ResetAuxControl.rtf", "BPMScreen2/MemoryDepletionPowerDownInterval.rtf", "BPMScreen2/TxtColdBootSet.rtf", "BPMScreen2/PlatformConfigurationElement.rtf",
            "BPMScreen2/PowerDownRequestLocation.rtf", "BPMScreen2/BackupPolicy.rtf", "BPMScreen2/SvnMinVersion.rtf", "BPMScreen2/Cmos.rtf", "BPMScreen2/Tpm.rtf", "BPMScreen2/Cnbs.rtf",
            "BPMScreen3/help.rtf", "BPMScreen3/PublicKey.rtf", "BPMScreen3/PrivateKey.rtf", "BPMScreen3/ExternalSigning.rtf",
        };

        /// <summary>
        /// PemReader returns an AsymmetricCipherKeyPair for the private key file and bare key
        /// parameters for the public one, so callers cast according to the file.
        /// </summary>
        private static object ReadPem(string file)
        {
            using (TextReader reader = File.OpenText(file))
            {
                return new PemReader(reader).ReadObject();
            }
        }

        private void Generate(Form form)
        {
            // Full paths are given, so the files land in this test's working directory.
            Find<TextBox>(form, "textPrivateKeyFileName").Text = PathOf("private.pem");
            Find<TextBox>(form, "textPublicKeyFileName").Text = PathOf("public.pem");
            Click(form, "buttonGenerate");
        }

        [Fact]
        public void HashAFileShowsTheDigestAndRemembersIt()
        {
            File.WriteAllText(PathOf("abc.txt"), "abc");
            HashAFile form = new HashAFile();
            // Index 1 must select the algorithm whose result is the SHA-256 digest below. The file
            // name is relative and has to resolve in the working directory.
            Find<ComboBox>(form, "cmbAlgorithm").SelectedIndex = 1;
            Find<TextBox>(form, "tbFileToHash").Text = "abc.txt";

            Click(form, "btnHash");

            // The SHA-256 of the three bytes abc, in upper-case hex.
            string sha256 = "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD";
            Assert.Equal(sha256, Find<TextBox>(form, "tbHash").Text);
            // After hashing, the form must have stored the algorithm index, the file name and the
            // digest in the application settings.
            Assert.Equal(new object[] { 1, "abc.txt", sha256 }, new object[] { Global.ApplicationSettings.HashAFile_Algorithm, Global.ApplicationSettings.HashAFile_FileToHash, Global.ApplicationSettings.HashAFile_Hash });
        }

        [Fact]
        public void RsaSigningKeyFilesLoadBackAsAKeyPair()
        {
            GenerateRSASigningKey form = new GenerateRSASigningKey();
            Find<ComboBox>(form, "comboBoxKeySize").SelectedItem = "2048";

            Generate(form);

            // The private file reads back as a pair and the public file as a single key; equal
            // moduli show that they belong together.
            RsaKeyParameters privateKey = (RsaKeyParameters)((AsymmetricCipherKeyPair)ReadPem(PathOf("private.pem"))).Private;
            RsaKeyParameters publicKey = (RsaKeyParameters)ReadPem(PathOf("public.pem"));
            Assert.Equal(2048, publicKey.Modulus.BitLength);
            Assert.Equal(privateKey.Modulus, publicKey.Modulus);

            // A size typed into the combo box instead of chosen from its list.
            Find<ComboBox>(form, "comboBoxKeySize").Text = "1536";
            // Generating again overwrites both files, so the size read back is the typed one.
            Generate(form);
            Assert.Equal(1536, ((RsaKeyParameters)ReadPem(PathOf("public.pem"))).Modulus.BitLength);
        }

        [Fact]
        public void Sm2SigningKeyFilesLoadBackAsAKeyPair()
        {
            Generate(new GenerateSM2SigningKey());

            ECPrivateKeyParameters privateKey = (ECPrivateKeyParameters)((AsymmetricCipherKeyPair)ReadPem(PathOf("private.pem"))).Private;
            ECPublicKeyParameters publicKey = (ECPublicKeyParameters)ReadPem(PathOf("public.pem"));
            // The public key must name the sm2p256v1 curve, and its point must equal G·D from the
            // private key, which shows the two files form one pair.
            Assert.Equal(Org.BouncyCastle.Asn1.GM.GMObjectIdentifiers.sm2p256v1, publicKey.PublicKeyParamSet);
            Assert.Equal(privateKey.Parameters.G.Multiply(privateKey.D).Normalize(), publicKey.Q);
        }

        [Fact]
        public void EveryHelpFileTheScreensNameLoads()
        {
            foreach (string name in HelpFiles)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rtf", name);
                Assert.True(File.Exists(path), path);
                RichTextBox box = new RichTextBox();
                box.LoadFile(path, RichTextBoxStreamType.RichText);
                // Text beginning with a brace would mean raw RTF source rather than parsed
                // content; the path serves as the failure message.
                Assert.False(box.Text.StartsWith("{"), path);
                Assert.NotEmpty(box.Text.Trim());
            }
        }

        [Fact]
        public void LogFileHoldsTheStartLineAndExceptions()
        {
            // Constructing MainScreen must write the start line that the first assertion looks
            // for.
            new MainScreen();
            try
            {
                // The working directory makes the message unique to this run, and throwing gives
                // the exception a stack trace to log.
                throw new InvalidOperationException("log test " + WorkingDirectory);
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.LogException(ex);
            }

            string log = File.ReadAllText(ErrorLog.LogFilePath);
            Assert.Contains("Application Started", log);
            Assert.Contains("InvalidOperationException: log test " + WorkingDirectory, log);
            // Only the text after the last "log test" is searched, so the method name must come
            // from this entry's stack trace and not from an earlier entry.
            Assert.Contains(nameof(LogFileHoldsTheStartLineAndExceptions), log.Substring(log.LastIndexOf("log test")));
        }
    }
}
