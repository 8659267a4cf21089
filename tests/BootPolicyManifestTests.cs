/*
 * xUnit tests of Boot Policy Manifest definitions. Most first write a .bpDef through SavedFile,
 * then either read it back with ConfigurationFile.ReadFromFile or open it in MainScreen.Instance
 * and drive controls found by name. They check that loaded values survive reading, display and
 * re-saving, and that parse and validation errors carry 1-based line numbers. They also check that
 * the platform rules and the IBB flags dialog act on the data, and that the struct version is
 * written and kept. The helpers PathOf, Click, Find, Press and AnswerDialogs come from
 * ProgramTest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BpmGen2GUI.Models;
using GalnoRex.Crypto;
using Xunit;

namespace BpmGen2GUI.Tests
{
    public class BootPolicyManifestTests : ProgramTest
    {
        /// <summary>
        /// ReadFromFile picks the type by extension from this list, so .bpDef files become
        /// BPMConfigurationFile.
        /// </summary>
        private static readonly List<Type> FileTypes = new List<Type> { typeof(KMConfigurationFile), typeof(BPMConfigurationFile) };

        /// <summary>
        /// Starts a new file at bpm.bpDef, lets the test fill its parameters and saves it, so the
        /// returned file is on disk and not dirty.
        /// </summary>
        private BPMConfigurationFile SavedFile(Action<BpmParams> fill)
        {
            BPMConfigurationFile file = new BPMConfigurationFile { WorkingFilePath = PathOf("bpm.bpDef") };
            file.InitializeNewFile();
            fill(file.Data);
            file.Save();
            return file;
        }

        [Fact]
        public void SavedBpDefReadsBackUnchanged()
        {
            BPMConfigurationFile file = SavedFile(d =>
            {
                d.BpmRevision = 7;
                d.Ibbe[0].IbbSegSource = BpmParams.BPM_SEG_SOURCE__MANUAL;
                d.Ibbe[0].ManualIbbElements.Add(new ManualIbb(0xFFF00000, 0x10000, false, CacheType.WP));
                d.Ibbe[0].ManualIbbElements.Add(new ManualIbb(0xFFF80000, 0x2000, true, CacheType.WB));
                d.Ibbe[0].IbbFlags = 0x13;
                d.Ibbe[0].obbGuidTable.GuidEntries.Add(new BpmParams.ObbGuidData(BpmParams.BPDEF_DEFAULT_GUID, "Main FV"));
                d.Ibbe[1].Include = true;
                d.Ibbe[1].IbbHashAlgID = (ushort)TPM_ALG_ID.TPM_ALG_SHA384;
                d.Txte.TxtInclude = true;
                d.Txte.TxtFlags = 0x182;
                d.Pcde.PcdInclude = true;
                d.Pcde.PdReqLocation = BpmParams.PD_REQUEST_LOC__CMOS;
                d.Pfr.PfreInclude = true;
                d.Pfr.PfrePchActive = 0x1000;
                d.Signature.KeyType = KmSignatureKeyType.ECC;
                d.Signature.Scheme = KmSignatureScheme.SM2;
                d.Signature.KeySize = 256;
                d.Signature.HashAlg = HashAlgorithm.Sm3;
                d.Signature.PublicKeyFilename = "bpm_pub.pem";
            });

            BPMConfigurationFile read = (BPMConfigurationFile)ConfigurationFile.ReadFromFile(PathOf("bpm.bpDef"), FileTypes);

            Assert.False(file.Dirty);
            // Comparing the written text of both parameter sets catches any field lost or changed
            // on the way through the file.
            Assert.Equal(file.Data.WriteToString(), read.Data.WriteToString());
            Assert.Equal(2, read.Data.Ibbe[0].ManualIbbElements.Count);
            Assert.Equal(0x1000u, read.Data.Pfr.PfrePchActive);
        }

        [Fact]
        public void SignatureScreenShowsTheLoadedSignatureUnchanged()
        {
            SavedFile(d =>
            {
                d.Signature.KeyType = KmSignatureKeyType.ECC;
                d.Signature.Scheme = KmSignatureScheme.SM2;
                d.Signature.KeySize = 256;
                d.Signature.HashAlg = HashAlgorithm.Sm3;
            });
            BPMConfigurationFile read = (BPMConfigurationFile)ConfigurationFile.ReadFromFile(PathOf("bpm.bpDef"), FileTypes);
            BPMScreen3 screen = new BPMScreen3();
            // An empty file is displayed first, so the screen holds other values before the loaded
            // file replaces them. The assertions then check that displaying didn't write anything
            // back into the signature.
            screen.DisplayFile(new BPMConfigurationFile());

            screen.DisplayFile(read);

            Assert.True(read.Data.Signature.Scheme == KmSignatureScheme.SM2 && read.Data.Signature.KeySize == 256);
            Assert.Equal(HashAlgorithm.Sm3, read.Data.Signature.HashAlg);
        }

        [Fact]
        public void TxtColdBootSetShowsItsStoredHashAndEachSourceCanBeChosen()
        {
            SavedFile(d =>
            {
                d.Txte.TxtInclude = true;
                d.Txte.TxtSegSource = BpmParams.TxtColdBootSetSourceEntry.UseBiosInfoTable.Value;
                d.Txte.TxtSegHashAlgID = (ushort)TPM_ALG_ID.TPM_ALG_SHA384;
                d.Ibbe[0].IbbFlags = 0x3;
            });
            // The text on disk is kept to compare with a re-save after the screens have been
            // shown.
            string saved = File.ReadAllText(PathOf("bpm.bpDef"));
            MainScreen.Instance.OpenAndDisplayConfigurationFile(typeof(BPMConfigurationFile), PathOf("bpm.bpDef"));
            // Moving forward, back and forward again displays the screens twice; neither pass may
            // change the file.
            Click(MainScreen.Instance, "btnNextScreen");
            Click(MainScreen.Instance, "btnPreviousScreen");
            Click(MainScreen.Instance, "btnNextScreen");
            BPMConfigurationFile file = (BPMConfigurationFile)MainScreen.Instance.CurrentFile;
            ComboBox source = Find<ComboBox>(MainScreen.Instance, "cmbTxteColdBootSetSource");
            ComboBox hash = Find<ComboBox>(MainScreen.Instance, "cmbTxteColdBootSetHashAlg");

            Assert.Equal(HashAlgorithm.Sha384, hash.SelectedItem);
            Assert.False(file.Dirty);
            file.Save();
            Assert.Equal(saved, File.ReadAllText(PathOf("bpm.bpDef")));

            // Choosing a source resets the hash combo: the IBB cold boot set gives NULL and FIT
            // type 7 records give SHA-256, and the latter reaches the file's data.
            source.SelectedItem = BpmParams.TxtColdBootSetSourceEntry.UseIbbColdBootSet;
            Assert.Equal(HashAlgorithm.Null, hash.SelectedItem);
            source.SelectedItem = BpmParams.TxtColdBootSetSourceEntry.UseFitType7Records;
            Assert.Equal(HashAlgorithm.Sha256, hash.SelectedItem);
            Assert.Equal((ushort)TPM_ALG_ID.TPM_ALG_SHA256, file.Data.Txte.TxtSegHashAlgID);
        }

        [Fact]
        public void ParseAndValidationErrorsGiveTheirLineNumbers()
        {
            // A file whose FileID line, its second line, holds a wrong value, so that parsing
            // fails.
            File.WriteAllText(PathOf("parse.bpDef"), "# FILEHEADER\nFileID:\t_WRONG__\n");
            SavedFile(d => { });
            string[] lines = File.ReadAllLines(PathOf("bpm.bpDef"));
            // These are 0-based indexes, so the expected line numbers below are one more.
            int revocation = Array.FindIndex(lines, l => l.StartsWith(BpmParams.P_LABEL_BPM_REVOCATION));
            int mchbar = Array.FindIndex(lines, l => l.StartsWith(BpmParams.P_LABEL_MCHBAR));
            string[] wide = (string[])lines.Clone();
            // 0x100000000 is 2^32, one more than fits in 32 bits.
            wide[mchbar] = BpmParams.P_LABEL_MCHBAR + ":\t0x100000000";
            File.WriteAllLines(PathOf("wide.bpDef"), wide);
            // A revocation value of 16, which the reader rejects in validation.
            lines[revocation] = BpmParams.P_LABEL_BPM_REVOCATION + ":\t16";
            File.WriteAllLines(PathOf("invalid.bpDef"), lines);

            // ReadFromFile calls BPMConfigurationFile's own static reader by reflection, so its
            // exception comes wrapped in TargetInvocationException; InnerException unwraps it.
            Exception parse = Assert.Throws<TargetInvocationException>(() => ConfigurationFile.ReadFromFile(PathOf("parse.bpDef"), FileTypes)).InnerException;
            Exception invalid = Assert.Throws<TargetInvocationException>(() => ConfigurationFile.ReadFromFile(PathOf("invalid.bpDef"), FileTypes)).InnerException;
            Exception tooWide = Assert.Throws<TargetInvocationException>(() => ConfigurationFile.ReadFromFile(PathOf("wide.bpDef"), FileTypes)).InnerException;

            Assert.Equal(2, Assert.IsType<BpmParams.FileParseException>(parse).Line);
            Assert.Equal(revocation + 1, Assert.IsType<BpmParams.ParameterValidationException>(invalid).Line);
            Assert.Equal(mchbar + 1, Assert.IsType<BpmParams.ParameterValidationException>(tooWide).Line);
        }

        [Fact]
        public void CancelOnTheRulesViolationsOfAnOpenedFileLeavesItClosed()
        {
            SavedFile(d =>
            {
                // Client platform rules with a SHA-384 IBB hash give one rules violation, as
                // PlatformRulesLimitTheIbbHashAlgorithm shows.
                d.PlatformRules = PlatformRules.ClientPlatform;
                d.Ibbe[0].IbbHashAlgID = (ushort)TPM_ALG_ID.TPM_ALG_SHA384;
            });
            // Each dialog that appears is answered with Cancel and recorded in the returned list.
            List<string> dialogs = AnswerDialogs(d => Press(d, "Cancel"));

            MainScreen.Instance.OpenAndDisplayConfigurationFile(typeof(BPMConfigurationFile), PathOf("bpm.bpDef"));

            // One dialog, no current file, and the screen panel still shows the start menu.
            Assert.Single(dialogs);
            Assert.Null(MainScreen.Instance.CurrentFile);
            Assert.IsType<MenuScreen>(Find<Panel>(MainScreen.Instance, "pnlScreen").Controls[0]);
        }

        [Fact]
        public void IbbFlagsDialogChangesTheSetsFlagsAndClearsThoseItsStructVersionLacks()
        {
            SavedFile(d =>
            {
                d.BpmStructVersion = 3;
                // From 0x3E3, the expected 0x207 keeps 0x203, loses 0x1E0 and gains 0x4.
                d.Ibbe[0].IbbFlags = 0x3E3;
            });
            MainScreen.Instance.OpenAndDisplayConfigurationFile(typeof(BPMConfigurationFile), PathOf("bpm.bpDef"));
            // The answer is registered before the click that opens the dialog.
            AnswerDialogs(d =>
            {
                Find<CheckBox>(d, "cbIbbExtendIntoAuthorityPcr").Checked = true;
                Press(d, "OK");
            });

            Click(MainScreen.Instance, "btnIbbFlags");

            Assert.Equal(0x207u, ((BPMConfigurationFile)MainScreen.Instance.CurrentFile).Data.Ibbe[0].IbbFlags);
        }

        [Fact]
        public void PlatformRulesLimitTheIbbHashAlgorithm()
        {
            BPMConfigurationFile file = new BPMConfigurationFile();

            // A new file breaks no client rule; a SHA-384 IBB hash breaks exactly one client rule
            // and none of the server rules.
            Assert.Empty(file.CheckRules(PlatformRules.ClientPlatform));
            file.Data.Ibbe[0].IbbHashAlgID = (ushort)TPM_ALG_ID.TPM_ALG_SHA384;
            Assert.Single(file.CheckRules(PlatformRules.ClientPlatform));
            Assert.Empty(file.CheckRules(PlatformRules.ServerPlatform));
        }

        [Fact]
        public void SaveWritesTheStructVersionOfTheCombo()
        {
            BPMConfigurationFile file = SavedFile(d => d.BpmStructVersion = 3);

            // The stored value 3 appears in the file as 0x23 and still reads back as 3.
            Assert.Contains(BpmParams.P_LABEL_BPMSTRUTVERSION + ":\t0x23", File.ReadAllLines(PathOf("bpm.bpDef")));
            Assert.Equal(3, file.Data.BpmStructVersion);
            Assert.Equal(3, ((BPMConfigurationFile)ConfigurationFile.ReadFromFile(PathOf("bpm.bpDef"), FileTypes)).Data.BpmStructVersion);

            // A save that fails keeps the struct version, so that the next save writes it unchanged.
            file.WorkingFilePath = PathOf("missing/bpm.bpDef");
            // A path inside a folder that doesn't exist makes Save throw.
            Assert.ThrowsAny<IOException>(() => file.Save());
            Assert.Equal(3, file.Data.BpmStructVersion);
        }
    }
}
