/*
 * Binds one BPM configuration to the controls of a WinForms screen. DisplayFile takes the file's
 * BpmParams, pushes its top-level values into the controls and fills the IBB set selector with the
 * params' own IbbSetParams objects; selecting a set copies that set's fields into the per-set
 * controls through DisplayIbbSet. Each control handler writes its value straight back into
 * CurrentBpmParams or into the currently selected set, so edits land in the params as they are
 * made. UpdateControls then recomputes which controls are enabled, visible or forced, from the
 * data, the struct version and MainScreen's platform rules. The updateNone, updateAll and
 * modificationToPlatformRules flags decide whether it runs at all and whether its
 * platform-dependent part runs, while LoadScreen and UnloadScreen attach and detach the MainScreen
 * events that feed platform-rule and struct-version changes into the params.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    public partial class BPMScreen1 : BaseScreen
    {
        /// <summary>
        /// Configuration shown on this screen, set by DisplayFile; while it is null,
        /// CurrentBpmParams is null and the top-level handlers write nothing.
        /// </summary>
        private BPMConfigurationFile _file;

        /// <summary>
        /// Only the first DisplayFile call fills the set selector; later calls leave its items as
        /// they are, so it keeps holding the set objects added that first time.
        /// </summary>
        private bool firstDisplay = true;

        /// <summary>
        /// Folder prefix for every help file name, applied by SetLocalContextSensitiveHelp and
        /// GetHelpFile.
        /// </summary>
        private const string RtfDirectory = "BPMScreen1";

        /// <summary>
        /// These strings are both the visible combo items and the values stored into the set's
        /// ObbSource and PostIBBHashSource, which are later matched back by string equality, so
        /// changing the text changes what stored values are recognised.
        /// </summary>
        private const string ObbFileStr = "File";
        private const string ObbBaseStr = "Base to IBB[0]";
        private const string ObbStartStr = "Start File to IBB[0]";
        private const string ObbListStr = "List of File GUIDs";

        /// <summary>
        /// The base receives the screen title; InitializeComponent must run first because
        /// everything below configures controls that it creates.
        /// </summary>
        public BPMScreen1()
            : base("BPM Screen 1")
        {
            InitializeComponent();

            // Local context sensitive help
            SetLocalContextSensitiveHelp(this.gbObb, "Obb.rtf");
            SetLocalContextSensitiveHelp(this.gbBPMRevision, "BPMRevision.rtf");
            SetLocalContextSensitiveHelp(this.gbBPMSVN, "BPMSVN.rtf");
            SetLocalContextSensitiveHelp(this.gbAcmSVN, "ACMSVN.rtf");
            SetLocalContextSensitiveHelp(this.gbAdditionalNemPages, "AdditionalNemPages.rtf");
            SetLocalContextSensitiveHelp(this.gbIbbSets, "IbbSets.rtf");
            SetLocalContextSensitiveHelp(this.lblIbbPbetValue, "IbbPbetValue.rtf");
            SetLocalContextSensitiveHelp(this.lblIbbMchBar, "IbbMchBar.rtf");
            SetLocalContextSensitiveHelp(this.lblIbbEnableDmaProtection, "IbbEnableDmaProtection.rtf");
            SetLocalContextSensitiveHelp(this.gbIbbDmaProtection, "IbbDmaProtection.rtf");
            SetLocalContextSensitiveHelp(this.lblIbbEntryPoint, "IbbEntryPoint.rtf");
            SetLocalContextSensitiveHelp(this.lblIbbSegmentsSource, "IbbSegmentsSource.rtf");
            SetLocalContextSensitiveHelp(this.gbIbbHashAlg, "IbbHashAlg.rtf");
            SetLocalContextSensitiveHelp(this.lblPostIbbHash, "PostIbbHash.rtf");

            // The BpmParams range constants replace the designer's Maximum values; the later
            // decimal-to-byte and decimal-to-ushort casts in the ValueChanged handlers rely on
            // these ranges to stay in bounds.
            this.nudBpmRevision.Minimum = BpmParams.RANGE_MIN_BPM_REVISION;
            this.nudBpmRevision.Maximum = BpmParams.RANGE_MAX_BPM_REVISION;

            this.nudBpmSVN.Minimum = BpmParams.RANGE_MIN_BPM_REVOCATION;
            this.nudBpmSVN.Maximum = BpmParams.RANGE_MAX_BPM_REVOCATION;

            this.nudAcmSVN.Minimum = BpmParams.RANGE_MIN_ACM_REVOCATION;
            this.nudAcmSVN.Maximum = BpmParams.RANGE_MAX_ACM_REVOCATION;

            this.nudAdditionalNemPages.Minimum = BpmParams.RANGE_MIN_NEM_PAGES;
            this.nudAdditionalNemPages.Maximum = BpmParams.RANGE_MAX_NEM_PAGES;

            this.nudIbbNumberOfSets.Minimum = BpmParams.RANGE_MIN_IBB_SETCOUNT;
            this.nudIbbNumberOfSets.Maximum = BpmParams.RANGE_MAX_IBB_SETCOUNT;
            // The set count is display-only: DisplayFile and UpdateControls copy NumberOfIbbSets
            // into it, and the user cannot change it.
            this.nudIbbNumberOfSets.ReadOnly = true;
            this.nudIbbNumberOfSets.Enabled = false;

            this.nudIbbPbetValue.Minimum = BpmParams.RANGE_MIN_PBET_VALUE;
            this.nudIbbPbetValue.Maximum = BpmParams.RANGE_MAX_PBET_VALUE;

            // The hex address boxes accept 0 to uint.MaxValue, which keeps the (uint) casts in the
            // DMA and entry point handlers within range.
            this.nudhIbbMchBar.Minimum = 0;
            this.nudhIbbMchBar.Maximum = uint.MaxValue;

            this.nudhIbbVtdBar.Minimum = 0;
            this.nudhIbbVtdBar.Maximum = uint.MaxValue;

            this.nudhIbbDmaBase0.Minimum = 0;
            this.nudhIbbDmaBase0.Maximum = uint.MaxValue;

            this.nudhIbbDmaLimit0.Minimum = 0;
            this.nudhIbbDmaLimit0.Maximum = uint.MaxValue;

            this.nudhIbbDmaBase1.Minimum = 0;
            this.nudhIbbDmaBase1.Maximum = uint.MaxValue;

            this.nudhIbbDmaLimit1.Minimum = 0;
            this.nudhIbbDmaLimit1.Maximum = uint.MaxValue;

            this.nudhIbbEntryPoint.Minimum = 0;
            this.nudhIbbEntryPoint.Maximum = uint.MaxValue;

            // These exact strings are stored in IbbSegSource and compared literally in
            // UpdateControls, where anything other than MANUAL or BIOS INFO is treated as FIT.
            this.cmbIbbSegmentsSource.Items.Add("FIT");
            this.cmbIbbSegmentsSource.Items.Add("BIOS INFO");
            this.cmbIbbSegmentsSource.Items.Add("MANUAL");

            // IBB Hash Algorithm
            this.cmbIbbHashAlgMeasured.DrawMode = DrawMode.OwnerDrawFixed;
            // OwnerDrawFixed is required for DrawItem to be raised; all three hash combos share
            // the same drawing handler. The measured list has no Null entry, while the
            // not-measured and OBB lists start with Null.
            this.cmbIbbHashAlgMeasured.DrawItem += new DrawItemEventHandler(this.IbbHashComboBox_DrawItem);
            this.cmbIbbHashAlgMeasured.Items.Add(HashAlgorithm.Sha256);
            this.cmbIbbHashAlgMeasured.Items.Add(HashAlgorithm.Sha384);
            this.cmbIbbHashAlgMeasured.Items.Add(HashAlgorithm.Sha512);
            this.cmbIbbHashAlgMeasured.Items.Add(HashAlgorithm.Sm3);
            this.cmbIbbHashAlgMeasured.Items.Add(HashAlgorithm.Sha1);

            this.cmbIbbHashAlgNotMeasured.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbIbbHashAlgNotMeasured.DrawItem += new DrawItemEventHandler(this.IbbHashComboBox_DrawItem);
            this.cmbIbbHashAlgNotMeasured.Items.Add(HashAlgorithm.Null);
            this.cmbIbbHashAlgNotMeasured.Items.Add(HashAlgorithm.Sha256);
            this.cmbIbbHashAlgNotMeasured.Items.Add(HashAlgorithm.Sha384);
            this.cmbIbbHashAlgNotMeasured.Items.Add(HashAlgorithm.Sha512);
            this.cmbIbbHashAlgNotMeasured.Items.Add(HashAlgorithm.Sm3);
            this.cmbIbbHashAlgNotMeasured.Items.Add(HashAlgorithm.Sha1);

            // Obb Hash Algorithm
            this.cmbObbHashAlg.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbObbHashAlg.DrawItem += new DrawItemEventHandler(this.IbbHashComboBox_DrawItem);
            this.cmbObbHashAlg.Items.Add(HashAlgorithm.Null);
            this.cmbObbHashAlg.Items.Add(HashAlgorithm.Sha256);
            this.cmbObbHashAlg.Items.Add(HashAlgorithm.Sha384);
            this.cmbObbHashAlg.Items.Add(HashAlgorithm.Sha512);
            this.cmbObbHashAlg.Items.Add(HashAlgorithm.Sm3);
            this.cmbObbHashAlg.Items.Add(HashAlgorithm.Sha1);
            // Selecting Null raises cmbObbHashAlg_SelectedIndexChanged, which disables the OBB
            // source, add/delete, text and file controls; no set is selected yet, so nothing is
            // stored.
            this.cmbObbHashAlg.SelectedIndex = 0;

            this.cmbObbSource.Items.Add(ObbFileStr);
            this.cmbObbSource.Items.Add(ObbBaseStr);
            this.cmbObbSource.Items.Add(ObbListStr);
            this.cmbObbSource.Items.Add(ObbStartStr);
            // Selecting File raises cmbObbSource_SelectedIndexChanged, but the file browser stays
            // disabled because the hash algorithm selected just above is Null.
            this.cmbObbSource.SelectedIndex = 0;

            // The Post IBB Hash filename box and Browse button are enabled only when "File" is the
            // stored source; see UpdateControls.
            this.cmbIbbPostHashSource.Items.Add("Calculate");
            this.cmbIbbPostHashSource.Items.Add(ObbFileStr);

            // Enabled later by cbIbbEnableDmaProtection_CheckedChanged when the checkbox is
            // ticked.
            this.gbIbbDmaProtection.Enabled = false;

            // The GUID and description boxes stay disabled until the selected set has at least one
            // OBB GUID entry.
            this.tbObbDesc.Enabled = false;
            this.tbObbGuid.Enabled = false;
        }

        /// <summary>
        /// Chooses a font style per item by its ToString text: SHA-256 and NULL are drawn bold,
        /// SHA-512 and SHA-1 use their own DrawHelpers styles, and everything else is drawn
        /// normally. With Index -1 (no item) only the background and focus rectangle are drawn.
        /// </summary>
        protected void IbbHashComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            if ((e.Index >= 0) && (sender is ComboBox))
            {
                if((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-256"))
                {
                    DrawHelpers.DrawBold(e, sender as ComboBox);
                }
                else if((sender as ComboBox).Items[e.Index].ToString().Equals("NULL"))
                {
                    DrawHelpers.DrawBold(e, sender as ComboBox);
                }
                else if((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-512"))
                {
                    DrawHelpers.DrawNs(e, sender as ComboBox);
                }
                else if ((sender as ComboBox).Items[e.Index].ToString().Equals("SHA-1"))
                {
                    DrawHelpers.DrawNr(e, sender as ComboBox);
                }
                else
                {
                    DrawHelpers.DrawNormal(e, sender as ComboBox);
                }
            }

            e.DrawFocusRectangle();
        }

        private void SetLocalContextSensitiveHelp(Control mainControl, string file)
        {
            // Builds a path inside RtfDirectory, for example BPMScreen1\Obb.rtf on Windows.
            Utilities.SetContextSensitiveHelp(mainControl, Path.Combine(RtfDirectory, file));
        }

        /// <summary>
        /// The file is cast with as, so any other ConfigurationFile type leaves _file and b null.
        /// Setting MainScreen's platform rules and struct version may raise the change events
        /// handled below; their UpdateControls calls return at once while updateNone is set.
        /// </summary>
        public override void DisplayFile(ConfigurationFile file)
        {
            _file = file as BPMConfigurationFile;
            BpmParams b = CurrentBpmParams;

            // updateNone defers every UpdateControls call made while values are pushed in,
            // including those from the set selector's SelectedIndexChanged and from the checkbox
            // and combo handlers run by DisplayIbbSet.
            this.updateNone = true;
            MainScreen.Instance.SelectedPlatformRules = b.PlatformRules;
            MainScreen.Instance.SelectedStructVersion = b.BpmStructVersion;

            // Assigning Value raises ValueChanged, whose handlers write the same value back into b
            // because _file is already set; a value outside a control's Minimum..Maximum makes
            // NumericUpDown throw ArgumentOutOfRangeException.
            this.nudBpmRevision.Value = b.BpmRevision;
            this.nudBpmSVN.Value = b.BpmRevocation;
            this.nudAcmSVN.Value = b.AcmRevocation;
            this.nudAdditionalNemPages.Value = b.NEMPages;

            this.nudIbbNumberOfSets.Value = b.NumberOfIbbSets;

            if (firstDisplay)
            {
                // The items are the IbbSetParams objects themselves, so CurrentIbbSet hands out
                // live references. Setting index 0 raises SelectedIndexChanged, which calls
                // DisplayIbbSet for the first set.
                this.cmbIbbDisplayCurrentSet.Items.AddRange(b.Ibbe);
                this.cmbIbbDisplayCurrentSet.SelectedIndex = 0;
                this.firstDisplay = false;
            }

            // updateAll makes this UpdateControls call also run the platform-dependent setup: the
            // set selector, VT-d BAR and entry point range.
            this.updateNone = false;
            this.updateAll = true;
            UpdateControls();
        }

        /// <summary>
        /// Each assignment raises the control's change handler, which writes the value back into
        /// CurrentIbbSet; since the selector already points at this set, the values round-trip into
        /// the same object. Values must fit the control ranges or the NumericUpDown setters throw.
        /// </summary>
        private void DisplayIbbSet(BpmParams.IbbSetParams ibb)
        {
            this.cbIbbIncludeInBpm.Checked = ibb.Include;
            this.nudIbbPbetValue.Value = ibb.PBETValue;
            this.nudhIbbMchBar.Value = ibb.IBB_MCHBAR;
            // Only bit 0 of IbbFlags drives this checkbox; its handler writes the same bit back
            // through UpdateIbbFlags(0, ...).
            this.cbIbbEnableDmaProtection.Checked = (ibb.IbbFlags & 1) == 1;
            this.cbIbbCalculateFromIbbSet.Checked = ibb.DmaProtAutoCalc;
            this.nudhIbbVtdBar.Value = ibb.VTD_BAR;
            this.nudhIbbDmaBase0.Value = ibb.DmaProtBase0;
            this.nudhIbbDmaLimit0.Value = ibb.DmaProtLimit0;
            this.nudhIbbDmaBase1.Value = ibb.DmaProtBase1;
            this.nudhIbbDmaLimit1.Value = ibb.DmaProtLimit1;
            this.nudhIbbEntryPoint.Value = ibb.IbbEntry;
            // IbbSegSource must equal one of the three item strings for the combo to show it.
            this.cmbIbbSegmentsSource.SelectedItem = ibb.IbbSegSource;
            this.tbIbbGuid.Text = ibb.IbbGuid;
            // The stored ushort IDs are turned back into HashAlgorithm objects to select list
            // items; a set using SHA-1 can trigger the SHA-1 warning from the SelectedIndexChanged
            // handler when it is displayed.
            this.cmbIbbHashAlgMeasured.SelectedItem = HashAlgorithm.FromId((TPM_ALG_ID)ibb.IbbHashAlgID);
            this.cmbIbbHashAlgNotMeasured.SelectedItem = HashAlgorithm.FromId((TPM_ALG_ID)ibb.PostIbbHashAlgID);
            this.cmbIbbPostHashSource.SelectedItem = ibb.PostIBBHashSource;
            this.tbIbbPostHashFilename.Text = ibb.PostIbbHashFile;
        }

        /// <summary>
        /// Must be paired with UnloadScreen; calling it twice without unloading subscribes twice,
        /// so each change would run the handlers twice.
        /// </summary>
        public override void LoadScreen()
        {
            MainScreen.Instance.PlatformRulesChangedEvent += new MainScreen.PlatformRulesChangedHandler(Instance_PlatformRulesChangedEvent);
            MainScreen.Instance.StructVersionChangedEvent += new MainScreen.StructVersionChangedHandler(Instance_StructVersionChangedEvent);
        }

        public override void UnloadScreen()
        {
            // Removing with a new delegate instance works because delegates compare equal when
            // their target and method match.
            MainScreen.Instance.PlatformRulesChangedEvent -= new MainScreen.PlatformRulesChangedHandler(Instance_PlatformRulesChangedEvent);
            MainScreen.Instance.StructVersionChangedEvent -= new MainScreen.StructVersionChangedHandler(Instance_StructVersionChangedEvent);
        }

        public override string GetHelpFile()
        {
            return Path.Combine(RtfDirectory, "help.rtf");
        }

        /// <summary>
        /// Null until DisplayFile has received a BPMConfigurationFile; the top-level handlers test
        /// it before writing.
        /// </summary>
        private BpmParams CurrentBpmParams
        {
            get
            {
                if (_file != null)
                    return _file.Data;
                else
                    return null;
            }
        }

        /// <summary>
        /// Read from the selector at every access, so each use refers to whatever set is selected
        /// at that moment; null when nothing is selected.
        /// </summary>
        private BpmParams.IbbSetParams CurrentIbbSet
        {
            get
            {
                return cmbIbbDisplayCurrentSet.SelectedItem as BpmParams.IbbSetParams;
            }
        }

        /// <summary>
        /// Sets or clears one bit of the selected set's IbbFlags by read-modify-write; for example
        /// flags 0b10 with bit 0 and true gives 0b11, and 0b11 with bit 0 and false gives 0b10. It
        /// does nothing when no set is selected, and C# masks a uint shift count to its low five
        /// bits.
        /// </summary>
        private void UpdateIbbFlags(int bit, bool value)
        {
            if (CurrentIbbSet != null)
            {
                uint flags = CurrentIbbSet.IbbFlags;
                if (value)
                {
                    flags |= ((uint)1 << bit);
                }
                else
                {
                    flags &= ~((uint)1 << bit);
                }
                CurrentIbbSet.IbbFlags = flags;
            }
        }

        /// <summary>
        /// Recomputes enabled, visible and forced states from the params; most change handlers call
        /// it after writing so that dependent controls follow the data.
        /// </summary>
        private void UpdateControls()
        {
            // Update controls but ignore ValueChangedEvents
            if (this.updateNone)
                return;

            // The platform-dependent part runs only on a full refresh from DisplayFile or after a
            // platform rules change, since it resets the selector and the entry point range.
            if (this.updateAll || this.modificationToPlatformRules)
            {
                SetSupportedIBBSets();
                SetVtdBar();
                SetIbbEntryPoint();
                SetHashAlgMeasured();
            }

            // With struct version 0 the DMA checkbox is editable and the OBB group is disabled.
            // For any other version the checkbox is forced on and locked, which raises its handler
            // and sets bit 0 for the current set, and bit 1 is set in every set's IbbFlags, so 0x1
            // becomes 0x3. UpdateControls never clears bit 1.
            if (CurrentBpmParams.BpmStructVersion == 0)
            {
                this.cbIbbEnableDmaProtection.Enabled = true;
                this.gbObb.Enabled = false;
            }
            else
            {
                this.cbIbbEnableDmaProtection.Checked = true;
                this.cbIbbEnableDmaProtection.Enabled = false;
                
                foreach(BpmParams.IbbSetParams ibbSet in CurrentBpmParams.Ibbe)
                    ibbSet.IbbFlags |= (1u << 1);

                this.gbObb.Enabled = true;
            }

            if (CurrentBpmParams != null)
                this.nudIbbNumberOfSets.Value = CurrentBpmParams.NumberOfIbbSets;

            if (CurrentIbbSet != null)
            {
                // Update current GUID to match the number saved in the HashTable
                int i = 0;
                // Counts the GUID entries by enumeration and corrects GuidCount to match, then
                // fills the edit selector with 1..count. For example, three entries with GuidCount
                // 2 give GuidCount 3 and items 1, 2, 3. Convert.ToByte throws OverflowException
                // above 255.
                this.cmbObbEditGuid.Items.Clear();
                foreach(BpmParams.ObbGuidData obbGuidData in CurrentIbbSet.obbGuidTable.GuidEntries)
                    i++;
                // Check to make sure HashTable reflects the internal count
                // incrementer
                if (Convert.ToInt32(CurrentIbbSet.obbGuidTable.GuidCount) != i)
                    CurrentIbbSet.obbGuidTable.GuidCount = Convert.ToByte(i);

                // Update the current GUID selection
                for(i = 1; i <= CurrentIbbSet.obbGuidTable.GuidCount; i++)
                    this.cmbObbEditGuid.Items.Add(i);

                // Update GUID textbox
                if(this.cmbObbEditGuid.Items.Count > 0)
                {
                    // Selects the last entry; since Clear left no selection, this raises
                    // cmbObbEditGuid_SelectedIndexChanged, which loads that entry's GUID,
                    // description, hash algorithm and file into the controls.
                    this.cmbObbEditGuid.SelectedIndex = this.cmbObbEditGuid.Items.Count - 1;
                    this.tbObbDesc.Enabled = this.tbObbGuid.Enabled = true;
                }
                else
                {
                    // Clearing the GUID box raises its TextChanged; an empty string fails
                    // Guid.TryParse, so the box turns red and nothing is stored. The description
                    // handler skips the write because the list is empty.
                    this.tbObbGuid.Text = "";
                    this.tbObbDesc.Text = "";
                    this.tbObbDesc.Enabled = this.tbObbGuid.Enabled = false;
                }

                // Update OBB
                this.tbObbNumGuids.Text = CurrentIbbSet.obbGuidTable.GuidCount.ToString();

                // Copies the table-wide OBB settings into the controls; their handlers write the
                // same values back into the table.
                this.bffObbFile.bffFilename = CurrentIbbSet.obbGuidTable.ObbHashFilename;
                this.cmbObbHashAlg.SelectedItem = CurrentIbbSet.obbGuidTable.ObbHashAlg;
                this.cbFullFvHash.Checked = CurrentIbbSet.obbGuidTable.ObbFullFvHash;
                this.cmbObbSource.SelectedItem = CurrentIbbSet.obbGuidTable.ObbSource;

                // Update GUIDs
                if (CurrentIbbSet.obbGuidTable.GuidEntries.Count() > 0)
                {
                    // Shows the last entry, which matches the selection made above.
                    this.tbObbGuid.Text = CurrentIbbSet.obbGuidTable.GuidEntries.Last().ObbGuid.ToString();
                    this.tbObbDesc.Text = CurrentIbbSet.obbGuidTable.GuidEntries.Last().Description;
                }

                // Delete is available only when entries exist, and Add only while the count is
                // below OBB_MAX_GUIDS.
                if (CurrentIbbSet.obbGuidTable.GuidCount > 0)
                    this.btnObbDel.Enabled = true;
                else
                    this.btnObbDel.Enabled = false;

                if (CurrentIbbSet.obbGuidTable.GuidCount < BpmParams.OBB_MAX_GUIDS)
                    this.btnObbAdd.Enabled = true;
                else
                    this.btnObbAdd.Enabled = false;

                // Base and limit boxes are editable only when automatic calculation from the IBB
                // set is off.
                bool enableManual = !CurrentIbbSet.DmaProtAutoCalc;
                this.nudhIbbDmaBase0.Enabled = this.nudhIbbDmaLimit0.Enabled =
                    this.nudhIbbDmaBase1.Enabled = this.nudhIbbDmaLimit1.Enabled = enableManual;

                // MANUAL shows the configure button across two rows and hides the GUID; BIOS INFO
                // shows the GUID and hides the button; any other value hides both.
                if (CurrentIbbSet.IbbSegSource == "MANUAL")
                {
                    this.tlpIbbSeg.SetRowSpan(this.btnConfigManualIbb, 2);
                    this.btnConfigManualIbb.Visible = true;
                    this.lblIbbGuid.Visible = false;
                    this.tbIbbGuid.Visible = false;
                }
                else if (CurrentIbbSet.IbbSegSource == "BIOS INFO")
                {
                    this.tlpIbbSeg.SetRowSpan(this.btnConfigManualIbb, 1);
                    this.btnConfigManualIbb.Visible = false;
                    this.lblIbbGuid.Visible = true;
                    this.tbIbbGuid.Visible = true;
                }
                else // FIT
                {
                    this.tlpIbbSeg.SetRowSpan(this.btnConfigManualIbb, 1);
                    this.btnConfigManualIbb.Visible = false;
                    this.lblIbbGuid.Visible = false;
                    this.tbIbbGuid.Visible = false;
                }

                this.tbIbbGuid.Enabled = (CurrentIbbSet.IbbSegSource == "BIOS INFO");

                // The post-hash source matters only when the not-measured algorithm is not Null,
                // and the filename box and Browse button only when that source is "File".
                this.cmbIbbPostHashSource.Enabled =
                    (CurrentIbbSet.PostIbbHashAlgID != (ushort)HashAlgorithm.Null.Id);

                bool enableStartFile =
                    (CurrentIbbSet.PostIBBHashSource == ObbFileStr);

                this.tbIbbPostHashFilename.Enabled =
                    this.btnIbbPostHashBrowse.Enabled = enableStartFile;

                // A Type0ColdBoot set cannot be toggled here; the checkbox is disabled and keeps
                // its current value.
                if (CurrentIbbSet.IbbSetType == BpmParams.IbbSetParams.IbbSetTypeEntry.Type0ColdBoot)
                {
                    this.cbIbbIncludeInBpm.Enabled = false;
                }
                else
                {
                    this.cbIbbIncludeInBpm.Enabled = true;
                }
            }

            // Cleared so that calls from ordinary handlers skip the platform-dependent part.
            this.modificationToPlatformRules = false;
            this.updateAll = false;
        }

        /// <summary>
        /// updateNone makes UpdateControls return at once; updateAll is set by DisplayFile and
        /// modificationToPlatformRules by the platform rules event, and both are cleared at the end
        /// of UpdateControls.
        /// </summary>
        private bool updateNone = false;
        private bool updateAll = false;
        private bool modificationToPlatformRules = false;

        /// <summary>
        /// Keeps both IBB hash lists in step, appending alg to the end of each list that lacks it,
        /// so no duplicate is added.
        /// </summary>
        private void AddAlgorithm(HashAlgorithm alg)
        {
            if (!this.cmbIbbHashAlgMeasured.Items.Contains(alg))
            {
                this.cmbIbbHashAlgMeasured.Items.Add(alg);
            }
            if (!this.cmbIbbHashAlgNotMeasured.Items.Contains(alg))
            {
                this.cmbIbbHashAlgNotMeasured.Items.Add(alg);
            }
        }

        /// <summary>
        /// Takes alg out of both IBB hash lists, skipping any list that lacks it.
        /// </summary>
        private void RemoveAlgorithm(HashAlgorithm alg)
        {
            if (this.cmbIbbHashAlgMeasured.Items.Contains(alg))
            {
                this.cmbIbbHashAlgMeasured.Items.Remove(alg);
            }
            if (this.cmbIbbHashAlgNotMeasured.Items.Contains(alg))
            {
                this.cmbIbbHashAlgNotMeasured.Items.Remove(alg);
            }
        }

        private void SetHashAlgMeasured()
        {
        }

        /// <summary>
        /// Picks the entry point minimum in three tiers by platform rules, with the same maximum
        /// for all. Raising Minimum above the current Value makes NumericUpDown move Value up,
        /// which raises ValueChanged and stores the new entry point in the selected set.
        /// </summary>
        private void SetIbbEntryPoint()
        {
            if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.ClientPlatform 
                || MainScreen.Instance.SelectedPlatformRules == PlatformRules.Greenlow
                || MainScreen.Instance.SelectedPlatformRules == PlatformRules.CnlClient
                )
            {
                this.nudhIbbEntryPoint.Minimum = BpmParams.RANGE_MIN_IBB_ENTRY_TOP_CACHE;
            }
            else if (
                MainScreen.Instance.SelectedPlatformRules == PlatformRules.None
                || (MainScreen.Instance.SelectedPlatformRules == PlatformRules.TglLkfClient)
               )
            {
                this.nudhIbbEntryPoint.Minimum = BpmParams.RANGE_MIN_IBB_ENTRY;
            }
            else
            {
                this.nudhIbbEntryPoint.Minimum = BpmParams.RANGE_MIN_IBB_ENTRY_TOP_64KB;
            }
            this.nudhIbbEntryPoint.Maximum = BpmParams.RANGE_MAX_IBB_ENTRY;
        }

        /// <summary>
        /// The VT-d BAR box is editable only for the listed platform rules; otherwise it is
        /// disabled and keeps its value.
        /// </summary>
        private void SetVtdBar()
        {
            if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.None
                || MainScreen.Instance.SelectedPlatformRules == PlatformRules.ClientPlatform
                || MainScreen.Instance.SelectedPlatformRules == PlatformRules.Greenlow
                || (MainScreen.Instance.SelectedPlatformRules == PlatformRules.CnlClient)
                || (MainScreen.Instance.SelectedPlatformRules == PlatformRules.TglLkfClient)
                || (MainScreen.Instance.SelectedPlatformRules == PlatformRules.Mehlow))
            {
                this.nudhIbbVtdBar.Enabled = true;
            }
            else
            {
                this.nudhIbbVtdBar.Enabled = false;
            }
        }

        /// <summary>
        /// Only PlatformRules.None allows choosing among sets; other rules force set 0 and lock the
        /// selector. The selector must hold at least one item. Changing the index runs
        /// DisplayIbbSet and a nested UpdateControls, which finds index 0 already selected and goes
        /// no deeper.
        /// </summary>
        private void SetSupportedIBBSets()
        {
            if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.None)
            {
                this.cmbIbbDisplayCurrentSet.Enabled = true;
            }
            else
            {
                this.cmbIbbDisplayCurrentSet.SelectedIndex = 0;
                this.cmbIbbDisplayCurrentSet.Enabled = false;
            }
        }

        /// <summary>
        /// Copies MainScreen's current selection rather than the event argument, then flags the
        /// change so UpdateControls reruns the platform-dependent part.
        /// </summary>
        private void Instance_PlatformRulesChangedEvent(object sender, PlatformRules platformRule)
        {
            if (CurrentBpmParams != null)
                CurrentBpmParams.PlatformRules = MainScreen.Instance.SelectedPlatformRules;

            this.modificationToPlatformRules = true;
            UpdateControls();
        }

        /// <summary>
        /// The version-dependent DMA and OBB rules in UpdateControls run on every call, so a plain
        /// refresh is enough here.
        /// </summary>
        private void Instance_StructVersionChangedEvent(object sender, byte structVersion)
        {
            if (CurrentBpmParams != null)
                CurrentBpmParams.BpmStructVersion = MainScreen.Instance.SelectedStructVersion;

            UpdateControls();
        }

        private void nudBpmRevision_ValueChanged(object sender, EventArgs e)
        {
            // The decimal-to-byte cast throws OverflowException outside 0..255; the Minimum and
            // Maximum set in the constructor keep the value in range.
            if (CurrentBpmParams != null)
                CurrentBpmParams.BpmRevision = (byte)this.nudBpmRevision.Value;
        }

        private void cbBpmRevisionAutoInc_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void nudBpmSVN_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentBpmParams != null)
                CurrentBpmParams.BpmRevocation = (byte)this.nudBpmSVN.Value;
        }

        private void nudAcmSVN_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentBpmParams != null)
                CurrentBpmParams.AcmRevocation = (byte)this.nudAcmSVN.Value;
        }

        private void nudAdditionalNemPages_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentBpmParams != null)
                CurrentBpmParams.NEMPages = (ushort)this.nudAdditionalNemPages.Value;
        }

        /// <summary>
        /// DisplayIbbSet comes first so that UpdateControls reads the newly selected set;
        /// CurrentIbbSet already returns that set, so write-backs during display land in it and not
        /// in the previous one.
        /// </summary>
        private void cmbIbbDisplayCurrentSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                DisplayIbbSet(CurrentIbbSet);
                UpdateControls();
            }
        }

        private void cbIbbIncludeInBpm_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                CurrentIbbSet.Include = cbIbbIncludeInBpm.Checked;

                UpdateControls();
            }
        }


        private void nudIbbPbetValue_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.PBETValue = (byte)this.nudIbbPbetValue.Value;
        }

        private void nudhIbbMchBar_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.IBB_MCHBAR = (UInt64)this.nudhIbbMchBar.Value;
        }

        /// <summary>
        /// Runs even with no set selected; UpdateIbbFlags then changes nothing, but the DMA group
        /// is still enabled or disabled.
        /// </summary>
        private void cbIbbEnableDmaProtection_CheckedChanged(object sender, EventArgs e)
        {
            this.gbIbbDmaProtection.Enabled = this.cbIbbEnableDmaProtection.Checked;
            UpdateIbbFlags(0, this.cbIbbEnableDmaProtection.Checked);
        }

        /// <summary>
        /// The refresh enables or disables the manual base and limit boxes.
        /// </summary>
        private void cbIbbCalculateFromIbbSet_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                CurrentIbbSet.DmaProtAutoCalc = this.cbIbbCalculateFromIbbSet.Checked;
                UpdateControls();
            }
        }

        private void nudhIbbVtdBar_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.VTD_BAR = (UInt64)this.nudhIbbVtdBar.Value;
        }

        private void nudhIbbDmaBase0_ValueChanged(object sender, EventArgs e)
        {
            // Narrowed to uint; the control's 0..uint.MaxValue range keeps the cast valid.
            if (CurrentIbbSet != null)
                CurrentIbbSet.DmaProtBase0 = (uint)this.nudhIbbDmaBase0.Value;
        }

        private void nudhIbbDmaLimit0_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.DmaProtLimit0 = (uint)this.nudhIbbDmaLimit0.Value;
        }

        private void nudhIbbDmaBase1_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.DmaProtBase1 = (uint)this.nudhIbbDmaBase1.Value;
        }

        private void nudhIbbDmaLimit1_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.DmaProtLimit1 = (uint)this.nudhIbbDmaLimit1.Value;
        }

        private void nudhIbbEntryPoint_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.IbbEntry = (uint)this.nudhIbbEntryPoint.Value;
        }

        /// <summary>
        /// The refresh swaps the GUID box and the manual configure button to match the new source.
        /// </summary>
        private void cmbIbbSegmentsSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                CurrentIbbSet.IbbSegSource = (string)this.cmbIbbSegmentsSource.SelectedItem;

                UpdateControls();
            }
        }

        /// <summary>
        /// Stored on Validated, so the text is committed only when focus leaves the box and
        /// validation passes, not on each keystroke; the text is not checked as a GUID here.
        /// </summary>
        private void tbIbbGuid_Validated(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
                CurrentIbbSet.IbbGuid = this.tbIbbGuid.Text;
        }

        private void cmbIbbHashAlgMeasured_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                // Items are the HashAlgorithm objects added in the constructor, so the reference
                // comparison with HashAlgorithm.Sha1 below identifies SHA-1.
                CurrentIbbSet.IbbHashAlgID = (ushort)(this.cmbIbbHashAlgMeasured.SelectedItem as HashAlgorithm).Id;

                if (this.cmbIbbHashAlgMeasured.SelectedItem == HashAlgorithm.Sha1)
                    Utilities.DisplayWarningMessage(this,
                        "SHA1 is not recommended and won’t be valid unless if the platform has a TPM1.2 device");
            }
        }

        private void cmbIbbHashAlgNotMeasured_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                CurrentIbbSet.PostIbbHashAlgID = (ushort)(this.cmbIbbHashAlgNotMeasured.SelectedItem as HashAlgorithm).Id;

                if (this.cmbIbbHashAlgNotMeasured.SelectedItem == HashAlgorithm.Sha1)
                    Utilities.DisplayWarningMessage(this,
                        "SHA1 is not recommended and won’t be valid unless if the platform has a TPM1.2 device");

                // A refresh is needed because the post-hash source control is enabled only for a
                // non-Null algorithm.
                UpdateControls();
            }
        }

        private void cmbIbbPostHashSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                CurrentIbbSet.PostIBBHashSource = (string)cmbIbbPostHashSource.SelectedItem;

                UpdateControls();
            }
        }

        private void tbIbbPostHashFilename_TextChanged(object sender, EventArgs e)
        {
            // Stored on every keystroke, unlike the IBB GUID box.
            if (CurrentIbbSet != null)
                CurrentIbbSet.PostIbbHashFile = this.tbIbbPostHashFilename.Text;
        }

        private void btnIbbPostHashBrowse_Click(object sender, EventArgs e)
        {
            if (CurrentIbbSet != null)
            {
                // A null result leaves the stored name unchanged; otherwise the path is stored
                // relative to the working directory, and refreshing the box raises TextChanged,
                // which stores the same value again.
                string filename = Utilities.BrowseForFile(this,
                    "Hash Files|*.bin;*.dat;*.hash|All Files|*.*", "", true);
                if (filename != null)
                    CurrentIbbSet.PostIbbHashFile = Utilities.GetRelativePath(Global.ApplicationSettings.WorkingDirectory, filename);

                this.tbIbbPostHashFilename.Text = CurrentIbbSet.PostIbbHashFile;
            }
        }

        private void gbIbbHashAlg_Enter(object sender, EventArgs e)
        {

        }

        private void tlpIBBSetsSub1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblIbbEnableDmaProtection_Click(object sender, EventArgs e)
        {
            // Enables or disables the inner DMA table to match the checkbox; the checkbox itself
            // is not changed.
            this.tableLayoutPanel4.Enabled = cbIbbEnableDmaProtection.Checked;
        }

        /// <summary>
        /// Appends a blank entry and rebuilds the selector as 1..count; the loop leaves i at
        /// count+1, so i - 2 selects the new last entry. For example, a count going from 2 to 3
        /// gives items 1, 2, 3, i ends at 4 and index 2 is selected.
        /// </summary>
        private void btnObbAdd_Click(object sender, EventArgs e)
        {
            this.CurrentIbbSet.obbGuidTable.GuidEntries.Add(new BpmParams.ObbGuidData());
            this.CurrentIbbSet.obbGuidTable.GuidCount++;

            if (this.CurrentIbbSet.obbGuidTable.GuidCount >= BpmParams.OBB_MAX_GUIDS)
                this.btnObbAdd.Enabled = false;
            
            this.tbObbNumGuids.Text = this.CurrentIbbSet.obbGuidTable.GuidCount.ToString();
            this.cmbObbEditGuid.Items.Clear();

            int i;
            for(i = 1; i <= this.CurrentIbbSet.obbGuidTable.GuidCount; i++)
            {
                this.cmbObbEditGuid.Items.Add(i);
            }

            this.cmbObbEditGuid.SelectedIndex = i - 2;

            this.tbObbGuid.Enabled = true;
            this.tbObbDesc.Enabled = true;
            this.btnObbDel.Enabled = true;
        }

        /// <summary>
        /// Removes the entry at the selected index, which need not be the last one, then rebuilds
        /// the selector and selects the last entry. Deleting index 0 of three leaves items 1, 2
        /// with index 1 selected; deleting the only entry leaves i at 1, so index -1 clears the
        /// selection.
        /// </summary>
        private void btnObbDel_Click(object sender, EventArgs e)
        {
            this.CurrentIbbSet.obbGuidTable.GuidEntries.RemoveAt(this.cmbObbEditGuid.SelectedIndex);
            this.CurrentIbbSet.obbGuidTable.GuidCount--;

            if(this.CurrentIbbSet.obbGuidTable.GuidCount <= 0)
            {
                this.tbObbGuid.Text = "";
                this.tbObbDesc.Text = "";
                this.tbObbGuid.Enabled = false;
                this.tbObbDesc.Enabled = false;
                this.btnObbDel.Enabled = false;
            }

            this.tbObbNumGuids.Text = this.CurrentIbbSet.obbGuidTable.GuidCount.ToString();
            this.cmbObbEditGuid.Items.Clear();

            int i;
            for (i = 1; i <= this.CurrentIbbSet.obbGuidTable.GuidCount; i++)
            {
                this.cmbObbEditGuid.Items.Add(i);
            }

            this.cmbObbEditGuid.SelectedIndex = i - 2;
            
            this.btnObbAdd.Enabled = true;
        }

        /// <summary>
        /// Only text that Guid.TryParse accepts is stored, in the entry at the selected index;
        /// other text turns the box red and leaves the entry unchanged.
        /// </summary>
        private void tbObbGuid_TextChanged(object sender, EventArgs e)
        {
            Guid guid;
            if (Guid.TryParse(this.tbObbGuid.Text, out guid))
            {
                this.CurrentIbbSet.obbGuidTable.GuidEntries.ElementAt(this.cmbObbEditGuid.SelectedIndex).ObbGuid = guid;
                this.tbObbGuid.ForeColor = Color.Black;
            }
            else
            {
                this.tbObbGuid.ForeColor = Color.Red;
            }
        }

        private void tbObbDesc_TextChanged(object sender, EventArgs e)
        {
            // Writes only when the selected index lies within the entry list.
            if (this.CurrentIbbSet.obbGuidTable.GuidEntries.Count > this.cmbObbEditGuid.SelectedIndex
                && this.CurrentIbbSet.obbGuidTable.GuidEntries.Count != 0)
                this.CurrentIbbSet.obbGuidTable.GuidEntries.ElementAt(this.cmbObbEditGuid.SelectedIndex).Description
                    = this.tbObbDesc.Text;
        }

        private void cmbObbEditGuid_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.cmbObbEditGuid.Items.Count > 0)
            {
                // Loads the selected entry's GUID and description; the hash algorithm and file
                // come from the table and are the same for every entry. Setting the GUID text
                // raises TextChanged, which stores the same GUID back.
                this.tbObbGuid.Text = this.CurrentIbbSet.obbGuidTable.GuidEntries
                    .ElementAt(this.cmbObbEditGuid.SelectedIndex).ObbGuid.ToString();

                this.tbObbDesc.Text = this.CurrentIbbSet.obbGuidTable.GuidEntries
                    .ElementAt(this.cmbObbEditGuid.SelectedIndex).Description.ToString();

                this.cmbObbHashAlg.SelectedItem = this.CurrentIbbSet.obbGuidTable.ObbHashAlg;
                this.bffObbFile.bffFilename = this.CurrentIbbSet.obbGuidTable.ObbHashFilename;
            }
        }

        private void cmbObbHashAlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null stores Null and disables all OBB source, entry and file controls. Any other
            // algorithm is stored and re-enables them only once the source list has items, and the
            // file browser only when the source is File.
            if(this.cmbObbHashAlg.SelectedItem.Equals(HashAlgorithm.Null))
            {
                if (this.CurrentIbbSet != null)
                    this.CurrentIbbSet.obbGuidTable.ObbHashAlg = HashAlgorithm.Null;

                this.lblObbSource.Enabled = false;
                this.tlpObbAddDel.Enabled = false;
                this.cmbObbSource.Enabled = false;
                this.tlpObbText.Enabled = false;
                this.bffObbFile.Enabled = false;
            }
            else if(this.cmbObbSource.Items.Count > 0)
            {
                this.CurrentIbbSet.obbGuidTable.ObbHashAlg = 
                    this.cmbObbHashAlg.SelectedItem as HashAlgorithm;

                this.lblObbSource.Enabled = true;
                this.tlpObbAddDel.Enabled = true;
                this.cmbObbSource.Enabled = true;
                this.tlpObbText.Enabled = true;

                if (this.cmbObbSource.SelectedItem.Equals(ObbFileStr))
                    this.bffObbFile.Enabled = true;
            }
        }

        private void cmbObbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The file browser is enabled only for the File source combined with a non-Null hash
            // algorithm; the chosen text is stored as the set's ObbSource.
            if (this.cmbObbSource.SelectedItem.Equals(ObbFileStr))
            {
                if (this.cmbObbHashAlg.Items.Count > 0
                    && !this.cmbObbHashAlg.SelectedItem.Equals(HashAlgorithm.Null))
                    this.bffObbFile.Enabled = true;
            }
            else
            {
                this.bffObbFile.Enabled = false;
            }

            if (CurrentIbbSet != null)
                CurrentIbbSet.obbGuidTable.ObbSource = cmbObbSource.SelectedItem.ToString();
        }

        private void bffObbFile_FileChanged(object sender, EventArgs e)
        {
            this.CurrentIbbSet.obbGuidTable.ObbHashFilename = this.bffObbFile.bffFilename;
        }

        private void cbFullFvHash_CheckedChanged(object sender, EventArgs e)
        {
            this.CurrentIbbSet.obbGuidTable.ObbFullFvHash =
                (sender as System.Windows.Forms.CheckBox).Checked;
        }

        private void btnConfigManualIbb_Click(object sender, EventArgs e)
        {
            // The dialog receives the current elements and they are replaced only on OK; a form
            // shown with ShowDialog is hidden rather than disposed on close, hence the explicit
            // Dispose.
            ManualIbbView dialog = new ManualIbbView(CurrentIbbSet.ManualIbbElements);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowDialog();

            if (dialog.DialogResult == DialogResult.OK)
                CurrentIbbSet.ManualIbbElements = dialog.ManualIbbElements;
            dialog.Dispose();
        }

        private void btnIbbFlags_Click(object sender, EventArgs e)
        {
            // The dialog receives the struct version and the set object itself; its result is not
            // examined here.
            IbbFlagsView dialog = new IbbFlagsView(CurrentBpmParams.BpmStructVersion, CurrentIbbSet);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowDialog();
            dialog.Dispose();
        }

        private void cbForceCnb_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbSrtmAc_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbIbbSpiralCse_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbIbbBit5_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbIbbTopSwap_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbIbbLeaveTpmEnabled_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbIbbTpmStartup_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
