/*
 * Lets the user edit the TXT element and the platform configuration data element of a BPM
 * configuration file. DisplayFile copies the model held by the loaded file into the controls. Each
 * control's change handler writes its value back into that model, packing several settings into
 * bit fields of TxtFlags. UpdateControls then enables, disables or hides controls according to the
 * structure version, the platform rules chosen on the main screen and the Include check boxes,
 * using the shared updateNone, updateAll and modification flags to decide how much to refresh.
 * LoadScreen must run before platform or version changes reach this screen, UnloadScreen removes
 * those handlers, and handlers do nothing to the model until DisplayFile has set the file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace BpmGen2GUI
{
    /// <summary>
    /// Screen bound to one BPMConfigurationFile at a time; every model access goes through
    /// CurrentBpmParams, CurrentTxte and CurrentPcde, which yield null until DisplayFile has run.
    /// </summary>
    public class BPMScreen2 : BaseScreen
    {
        #region Class Members

        // private members
        private BPMConfigurationFile _file;

        // fixed string definitions
        private const string RtfDirectory = "BPMScreen2";

        /// <summary>
        /// These four strings are both the items shown in cmbBackupPolicy and the case labels in
        /// cmbBackupPolicy_SelectedIndexChanged, so renaming one changes what is displayed and what
        /// is matched at the same time.
        /// </summary>
        private const string Backup_Default = "Default";
        private const string Backup_PowerDown = "Power Down";
        private const string Backup_UnbreakableShutdown = "Unbreakable Shutdown";
        private const string Backup_Pfr = "PFR Recovery";

        // Update type flags
        private bool updateNone = false;
        /// <summary>
        /// Set by DisplayFile so that the next UpdateControls refreshes every flag-driven group
        /// once; UpdateControls clears it at the end, and UpdateCmbTxteColdBootSetHashAlg reads it
        /// to keep a loaded hash algorithm instead of resetting it.
        /// </summary>
        private bool updateAll = false;
        /// <summary>
        /// Set by the platform rules event so that UpdateControls re-applies the cold boot set
        /// source restriction; cleared after each full UpdateControls pass.
        /// </summary>
        private bool modificationToPlatformRules = false;
        /// <summary>
        /// Set when the cold boot set source changes so that UpdateControls re-evaluates the GUID
        /// box and the hash algorithm list; cleared after each full pass.
        /// </summary>
        private bool modificationToColdBootSource = false;
        /// <summary>
        /// Set when the power down request location changes so that UpdateControls switches the
        /// CMOS and TPM groups; cleared after each full pass.
        /// </summary>
        private bool modificationToPdReqLocation = false;

        #endregion Class Members

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #endregion

        // Screen Controls
        #region Screen Controls
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbTxteElement;
        private GroupBox gbPlatformConfigurationElement;
        private TableLayoutPanel tlpTxteElement;
        private CheckBox cbTxteInclude;
        private TableLayoutPanel tlpTxteElementInner;
        private ComboBox cmbTxteExecutionProfile;
        private Label lblSecretsScrubbingPolicy;
        private ComboBox cmbTxteSecretsScrubbingPolicy;
        private GroupBox gbTxtColdBootSet;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label10;
        private Label label11;
        private Label label12;
        private ComboBox cmbTxteColdBootSetSource;
        private ComboBox cmbTxteColdBootSetHashAlg;
        private TextBox tbTxteColdBootSetGuid;
        private ComboBox cmbBackupPolicy;
        private Label lblResetAuxControl;
        private CheckBox cbTxteDeleteAux;
        private Label lblBackupPolicy;
        private Label lblTxtExecutionProfile;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox gbMemoryDepletionPowerDownInterval;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label4;
        private Label label5;
        private CheckBox cbTxteUseAcmDefault;
        private NumericUpDown nudTxteMinutes;
        private NumericUpDown nudTxteSeconds;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private NumericUpDown nudTxteRefTimeLocation0;
        private NumericUpDown nudTxteRefTimeLocation1;
        /// <summary>
        /// Hex-display spinners; their ranges are set in the constructor from BpmParams limits
        /// rather than in the layout code.
        /// </summary>
        private HexNumericUpDown nudhTxteAcpiBaseOffset;
        private HexNumericUpDown nudhTxtePwrmBaseMmioOffset;
        private TableLayoutPanel tableLayoutPanel9;
        private Label lblMinSvn;
        private HexNumericUpDown nudhMinSvn;
        private Label lblStrideSize;
        private ComboBox cmbStrideSize;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox gbPowerDownRequestLocation;
        private TableLayoutPanel tableLayoutPanel5;
        private ComboBox cmbPcePowerDownRequestLocation;
        private GroupBox gbCmos;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private NumericUpDown nudPceCmosBitFieldWidth;
        private NumericUpDown nudPceCmosStartingBitPosition;
        private NumericUpDown nudPceCmosIndexOffset;
        private HexNumericUpDown nudhPceCmosIndexRegisterAddr;
        private HexNumericUpDown nudhPceCmosDataRegisterAddr;
        private GroupBox gbTpm;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private NumericUpDown nudPceTpm12DataByteOffset;
        private NumericUpDown nudPceTpm20DataByteOffset;
        private NumericUpDown nudPceTpmPttDataByteOffset;
        private NumericUpDown nudPceTpm12FieldWidth;
        private NumericUpDown nudPceTpm20FieldWidth;
        private NumericUpDown nudPceTpmPttFieldWidth;
        private NumericUpDown nudPceTpm12StartingBitPosition;
        private NumericUpDown nudPceTpm20StartingBitPosition;
        private NumericUpDown nudPceTpmPttStartingBitPosition;
        private HexNumericUpDown nudhPceTpm12IndexHandle;
        private HexNumericUpDown nudhPceTpm20IndexHandle;
        private HexNumericUpDown nudhPceTpmPttIndexHandle;
        /// <summary>
        /// File picker whose chosen path is stored as the PCD data file name in the model.
        /// </summary>
        private BrowseForFile bffPcdeFile;
        private GroupBox gbCnbs;
        private TableLayoutPanel tableLayoutPanel10;
        private Label lblCnbBase;
        private HexNumericUpDown nudhCnbsSize;
        private Label lblCnbSize;
        private CheckBox cbCnbsInclude;
        private HexNumericUpDown nudhCnbsBase;
        private CheckBox cbPceeInclude;
        #endregion Screen Controls

        #region Constructor

        /// <summary>
        /// The constructor
        /// </summary>
        public BPMScreen2() : base("BPM Screen 2")
        {
            // Designer generated code
            InitializeComponent();

            // Load help files
            SetLocalContextSensitiveHelp(gbTxteElement, "TxteElement.rtf");
            // Each help file path is built under the screen's RtfDirectory, for example
            // "StrideSize.rtf" becomes a path inside the BPMScreen2 folder.
            SetLocalContextSensitiveHelp(lblStrideSize, "StrideSize.rtf");
            SetLocalContextSensitiveHelp(lblTxtExecutionProfile, "TxtExecutionProfile.rtf");
            SetLocalContextSensitiveHelp(lblSecretsScrubbingPolicy, "SecretsScrubbingPolicy.rtf");
            SetLocalContextSensitiveHelp(lblResetAuxControl, "ResetAuxControl.rtf");
            SetLocalContextSensitiveHelp(gbMemoryDepletionPowerDownInterval, "MemoryDepletionPowerDownInterval.rtf");
            SetLocalContextSensitiveHelp(gbTxtColdBootSet, "TxtColdBootSet.rtf");
            SetLocalContextSensitiveHelp(gbPlatformConfigurationElement, "PlatformConfigurationElement.rtf");
            SetLocalContextSensitiveHelp(gbPowerDownRequestLocation, "PowerDownRequestLocation.rtf");
            SetLocalContextSensitiveHelp(lblBackupPolicy, "BackupPolicy.rtf");
            SetLocalContextSensitiveHelp(lblMinSvn, "SvnMinVersion.rtf");
            SetLocalContextSensitiveHelp(gbCmos, "Cmos.rtf"); 
            SetLocalContextSensitiveHelp(gbTpm, "Tpm.rtf");
            SetLocalContextSensitiveHelp(gbCnbs, "Cnbs.rtf");

            // Add the items to the combo boxes
            cmbTxteExecutionProfile.DrawMode = DrawMode.OwnerDrawFixed;
            // The handler is attached only after DrawMode becomes OwnerDrawFixed; with the default
            // draw mode DrawItem would not be raised and the bold/normal styling would not apply.
            cmbTxteExecutionProfile.DrawItem += TxteExecutionProfile_DrawItem;
            // The combo items are the entries themselves, so later SelectedItem assignments in
            // DisplayFile must use entries returned by FromValue to match.
            cmbTxteExecutionProfile.Items.AddRange(BpmParams.TxtExecutionProfileEntry.All.ToArray());
            cmbTxteSecretsScrubbingPolicy.Items.AddRange(BpmParams.TxtSecretsScrubbingPolicyEntry.All.ToArray());

            nudhTxteAcpiBaseOffset.Minimum = BpmParams.RANGE_MIN_ACPI_BASE;
            nudhTxteAcpiBaseOffset.Maximum = BpmParams.RANGE_MAX_ACPI_BASE;

            nudhTxtePwrmBaseMmioOffset.Minimum = BpmParams.RANGE_MIN_PWRM_BASE;
            nudhTxtePwrmBaseMmioOffset.Maximum = BpmParams.RANGE_MAX_PWRM_BASE;

            nudhCnbsBase.Minimum = BpmParams.RANGE_MIN_CNBS_BASE;
            nudhCnbsBase.Maximum = BpmParams.RANGE_MAX_CNBS_BASE;
            // The value is assigned after Minimum and Maximum because a NumericUpDown throws when
            // Value falls outside its current range; the same order is needed for any new default.
            nudhCnbsBase.Value = 0xFF000000;

            nudhCnbsSize.Minimum = BpmParams.RANGE_MIN_CNBS_SIZE;
            nudhCnbsSize.Maximum = BpmParams.RANGE_MAX_CNBS_SIZE;
            // Setting these values fires the ValueChanged handlers, but CurrentPcde is still null
            // here, so the model is not touched.
            nudhCnbsSize.Value = 0x1000;

            nudTxteMinutes.Minimum = BpmParams.RANGE_MIN_PD_MINUTES;
            nudTxteMinutes.Maximum = BpmParams.RANGE_MAX_PD_MINUTES;

            nudTxteSeconds.Minimum = BpmParams.RANGE_MIN_PD_SECONDS;
            nudTxteSeconds.Maximum = BpmParams.RANGE_MAX_PD_SECONDS;

            nudTxteRefTimeLocation0.Minimum = BpmParams.RANGE_MIN_PTT_CMOSOFFSET0;
            nudTxteRefTimeLocation0.Maximum = BpmParams.RANGE_MAX_PTT_CMOSOFFSET0;

            nudTxteRefTimeLocation1.Minimum = BpmParams.RANGE_MIN_PTT_CMOSOFFSET1;
            nudTxteRefTimeLocation1.Maximum = BpmParams.RANGE_MAX_PTT_CMOSOFFSET1;

            cmbTxteColdBootSetSource.Items.AddRange(BpmParams.TxtColdBootSetSourceEntry.All.ToArray());

            cmbStrideSize.Items.AddRange(BpmParams.StrideSizeEntry.All.ToArray());
            // Default stride is the 32 MB entry; the handler fired by this assignment skips the
            // model because no file is loaded yet.
            cmbStrideSize.SelectedItem = BpmParams.StrideSizeEntry.MB32;

            // The Null algorithm is placed first, matching
            // cmbTxteColdBootSetSource_SelectedIndexChanged, which re-inserts it at index 0 when
            // the IBB cold boot set source is chosen and removes it otherwise.
            cmbTxteColdBootSetHashAlg.Items.Add(HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_NULL));
            cmbTxteColdBootSetHashAlg.Items.Add(HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA256));
            cmbTxteColdBootSetHashAlg.Items.Add(HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA384));
            cmbTxteColdBootSetHashAlg.Items.Add(HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA512));
            cmbTxteColdBootSetHashAlg.Items.Add(HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SM3_256));
            cmbTxteColdBootSetHashAlg.Items.Add(HashAlgorithm.FromId(TPM_ALG_ID.TPM_ALG_SHA1));

            // These three strings are stored verbatim in PcdeSetParams.PdReqLocation and compared
            // against "CMOS" and "TPM" in UpdateControls, so their spelling must stay in step.
            cmbPcePowerDownRequestLocation.Items.Add("TPM");
            cmbPcePowerDownRequestLocation.Items.Add("CMOS");
            cmbPcePowerDownRequestLocation.Items.Add("NULL");

            cmbBackupPolicy.DrawMode = DrawMode.OwnerDrawFixed;
            cmbBackupPolicy.DrawItem += BackupPolicy_DrawItem;
            cmbBackupPolicy.Items.Add(Backup_Default);
            cmbBackupPolicy.Items.Add(Backup_PowerDown);
            cmbBackupPolicy.Items.Add(Backup_UnbreakableShutdown);
            cmbBackupPolicy.Items.Add(Backup_Pfr);
            // Index 0 is Backup_Default; the change handler it triggers returns early because
            // CurrentTxte is null.
            cmbBackupPolicy.SelectedIndex = 0;

            // Range 0..0xFF matches the byte cast in nudMinSvn_ValueChanged, so any allowed value
            // fits.
            nudhMinSvn.Minimum = 0;
            nudhMinSvn.Maximum = 0xFF;

            nudhPceCmosIndexRegisterAddr.Minimum = BpmParams.RANGE_MIN_CMOS_INDEXREG;
            nudhPceCmosIndexRegisterAddr.Maximum = BpmParams.RANGE_MAX_CMOS_INDEXREG;

            nudhPceCmosDataRegisterAddr.Minimum = BpmParams.RANGE_MIN_CMOS_DATAREG;
            nudhPceCmosDataRegisterAddr.Maximum = BpmParams.RANGE_MAX_CMOS_DATAREG;


            nudPceCmosBitFieldWidth.Minimum = BpmParams.RANGE_MIN_CMOS_BITFIELDWIDTH;
            nudPceCmosBitFieldWidth.Maximum = BpmParams.RANGE_MAX_CMOS_BITFIELDWIDTH;

            nudPceCmosStartingBitPosition.Minimum = BpmParams.RANGE_MIN_CMOS_BITFIELDPOS;
            nudPceCmosStartingBitPosition.Maximum = BpmParams.RANGE_MAX_CMOS_BITFIELDPOS;

            nudPceCmosIndexOffset.Minimum = BpmParams.RANGE_MIN_CMOS_INDEXOFFSET;
            nudPceCmosIndexOffset.Maximum = BpmParams.RANGE_MAX_CMOS_INDEXOFFSET;


            nudhPceTpm12IndexHandle.Minimum = BpmParams.RANGE_MIN_TPM_INDEXHANDLE;
            nudhPceTpm12IndexHandle.Maximum = BpmParams.RANGE_MAX_TPM_INDEXHANDLE;

            nudPceTpm12DataByteOffset.Minimum = BpmParams.RANGE_MIN_TPM_BYTEOFFSET;
            nudPceTpm12DataByteOffset.Maximum = BpmParams.RANGE_MAX_TPM_BYTEOFFSET;

            nudPceTpm12FieldWidth.Minimum = BpmParams.RANGE_MIN_TPM_BITFIELDWIDTH;
            nudPceTpm12FieldWidth.Maximum = BpmParams.RANGE_MAX_TPM_BITFIELDWIDTH;

            nudPceTpm12StartingBitPosition.Minimum = BpmParams.RANGE_MIN_TPM_BITFIELDPOS;
            nudPceTpm12StartingBitPosition.Maximum = BpmParams.RANGE_MAX_TPM_BITFIELDPOS;


            nudhPceTpm20IndexHandle.Minimum = BpmParams.RANGE_MIN_TPM_INDEXHANDLE;
            nudhPceTpm20IndexHandle.Maximum = BpmParams.RANGE_MAX_TPM_INDEXHANDLE;

            nudPceTpm20DataByteOffset.Minimum = BpmParams.RANGE_MIN_TPM_BYTEOFFSET;
            nudPceTpm20DataByteOffset.Maximum = BpmParams.RANGE_MAX_TPM_BYTEOFFSET;

            nudPceTpm20FieldWidth.Minimum = BpmParams.RANGE_MIN_TPM_BITFIELDWIDTH;
            nudPceTpm20FieldWidth.Maximum = BpmParams.RANGE_MAX_TPM_BITFIELDWIDTH;

            nudPceTpm20StartingBitPosition.Minimum = BpmParams.RANGE_MIN_TPM_BITFIELDPOS;
            nudPceTpm20StartingBitPosition.Maximum = BpmParams.RANGE_MAX_TPM_BITFIELDPOS;


            nudhPceTpmPttIndexHandle.Minimum = BpmParams.RANGE_MIN_TPM_INDEXHANDLE;
            nudhPceTpmPttIndexHandle.Maximum = BpmParams.RANGE_MAX_TPM_INDEXHANDLE;

            nudPceTpmPttDataByteOffset.Minimum = BpmParams.RANGE_MIN_TPM_BYTEOFFSET;
            nudPceTpmPttDataByteOffset.Maximum = BpmParams.RANGE_MAX_TPM_BYTEOFFSET;

            nudPceTpmPttFieldWidth.Minimum = BpmParams.RANGE_MIN_TPM_BITFIELDWIDTH;
            nudPceTpmPttFieldWidth.Maximum = BpmParams.RANGE_MAX_TPM_BITFIELDWIDTH;

            nudPceTpmPttStartingBitPosition.Minimum = BpmParams.RANGE_MIN_TPM_BITFIELDPOS;
            nudPceTpmPttStartingBitPosition.Maximum = BpmParams.RANGE_MAX_TPM_BITFIELDPOS;


            // control that is dependent
            lblCnbBase.Enabled = cbCnbsInclude.Checked;
            lblCnbSize.Enabled = cbCnbsInclude.Checked;
            nudhCnbsBase.Enabled = cbCnbsInclude.Checked;
            nudhCnbsSize.Enabled = cbCnbsInclude.Checked;
        }

        /// <summary>
        /// Owner-draws an execution profile entry: paints the background, draws the item text bold
        /// when it equals Backup_Default and normally otherwise, then the focus rectangle. Index -1
        /// means there is no item to draw, so only background and focus are painted;
        /// CurrentBpmParams must be non-null when an item is drawn.
        /// </summary>
        protected void TxteExecutionProfile_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && sender is ComboBox)
            {
                if (CurrentBpmParams.PlatformRules.Equals(PlatformRules.ClientPlatform))
                {
                    if ((sender as ComboBox).Items[e.Index].ToString().Equals(Backup_Default))
                    {
                        DrawHelpers.DrawBold(e, sender as ComboBox);
                    }
                    else
                    {
                        DrawHelpers.DrawNormal(e, sender as ComboBox);
                    }
                }
                else if ((sender as ComboBox).Items[e.Index].ToString().Equals(Backup_Default))
                {
                    DrawHelpers.DrawBold(e, sender as ComboBox);
                }
                else
                {
                    DrawHelpers.DrawNormal(e, sender as ComboBox);
                }
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Owner-draws backup policy entries, showing the Default entry in bold so the default
        /// choice stands out in the list; index -1 (no item) paints only background and focus
        /// rectangle.
        /// </summary>
        protected void BackupPolicy_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && sender is ComboBox)
            {
                if ((sender as ComboBox).Items[e.Index].ToString().Equals(Backup_Default))
                {
                    DrawHelpers.DrawBold(e, sender as ComboBox);
                }
                else
                {
                    DrawHelpers.DrawNormal(e, sender as ComboBox);
                }
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Add help files to controls on this screen that include the screen-specific relative path
        /// </summary>
        /// <param name="mainControl">The outermost control within this bpm screen</param>
        /// <param name="file">The name of the help file to add (includes .rtf)</param>
        private void SetLocalContextSensitiveHelp(Control mainControl, string file)
        {
            // Path.Combine joins the screen folder and file name with the platform separator, so
            // help lookups are relative to the screen's help folder.
            Utilities.SetContextSensitiveHelp(mainControl, Path.Combine(RtfDirectory, file));
        }

        #endregion Constructor

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only on explicit disposal, then lets the
            // base class dispose the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbTxteElement = new System.Windows.Forms.GroupBox();
            this.tlpTxteElement = new System.Windows.Forms.TableLayoutPanel();
            this.cbTxteInclude = new System.Windows.Forms.CheckBox();
            this.tlpTxteElementInner = new System.Windows.Forms.TableLayoutPanel();
            this.lblTxtExecutionProfile = new System.Windows.Forms.Label();
            this.cmbTxteExecutionProfile = new System.Windows.Forms.ComboBox();
            this.lblSecretsScrubbingPolicy = new System.Windows.Forms.Label();
            this.cmbTxteSecretsScrubbingPolicy = new System.Windows.Forms.ComboBox();
            this.lblResetAuxControl = new System.Windows.Forms.Label();
            this.cbTxteDeleteAux = new System.Windows.Forms.CheckBox();
            this.gbTxtColdBootSet = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTxteColdBootSetSource = new System.Windows.Forms.ComboBox();
            this.cmbTxteColdBootSetHashAlg = new System.Windows.Forms.ComboBox();
            this.tbTxteColdBootSetGuid = new System.Windows.Forms.TextBox();
            this.lblBackupPolicy = new System.Windows.Forms.Label();
            this.cmbBackupPolicy = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gbMemoryDepletionPowerDownInterval = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbTxteUseAcmDefault = new System.Windows.Forms.CheckBox();
            this.nudTxteMinutes = new System.Windows.Forms.NumericUpDown();
            this.nudTxteSeconds = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nudTxteRefTimeLocation0 = new System.Windows.Forms.NumericUpDown();
            this.nudTxteRefTimeLocation1 = new System.Windows.Forms.NumericUpDown();
            this.nudhTxteAcpiBaseOffset = new BpmGen2GUI.HexNumericUpDown();
            this.nudhTxtePwrmBaseMmioOffset = new BpmGen2GUI.HexNumericUpDown();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMinSvn = new System.Windows.Forms.Label();
            this.nudhMinSvn = new BpmGen2GUI.HexNumericUpDown();
            this.lblStrideSize = new System.Windows.Forms.Label();
            this.cmbStrideSize = new System.Windows.Forms.ComboBox();
            this.gbPlatformConfigurationElement = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gbPowerDownRequestLocation = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPcePowerDownRequestLocation = new System.Windows.Forms.ComboBox();
            this.gbCmos = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.nudPceCmosBitFieldWidth = new System.Windows.Forms.NumericUpDown();
            this.nudPceCmosStartingBitPosition = new System.Windows.Forms.NumericUpDown();
            this.nudPceCmosIndexOffset = new System.Windows.Forms.NumericUpDown();
            this.nudhPceCmosIndexRegisterAddr = new BpmGen2GUI.HexNumericUpDown();
            this.nudhPceCmosDataRegisterAddr = new BpmGen2GUI.HexNumericUpDown();
            this.gbTpm = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.nudPceTpm12DataByteOffset = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpm20DataByteOffset = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpmPttDataByteOffset = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpm12FieldWidth = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpm20FieldWidth = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpmPttFieldWidth = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpm12StartingBitPosition = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpm20StartingBitPosition = new System.Windows.Forms.NumericUpDown();
            this.nudPceTpmPttStartingBitPosition = new System.Windows.Forms.NumericUpDown();
            this.nudhPceTpm12IndexHandle = new BpmGen2GUI.HexNumericUpDown();
            this.nudhPceTpm20IndexHandle = new BpmGen2GUI.HexNumericUpDown();
            this.nudhPceTpmPttIndexHandle = new BpmGen2GUI.HexNumericUpDown();
            this.bffPcdeFile = new BpmGen2GUI.BrowseForFile();
            this.gbCnbs = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCnbBase = new System.Windows.Forms.Label();
            this.nudhCnbsSize = new BpmGen2GUI.HexNumericUpDown();
            this.lblCnbSize = new System.Windows.Forms.Label();
            this.cbCnbsInclude = new System.Windows.Forms.CheckBox();
            this.nudhCnbsBase = new BpmGen2GUI.HexNumericUpDown();
            this.cbPceeInclude = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbTxteElement.SuspendLayout();
            this.tlpTxteElement.SuspendLayout();
            this.tlpTxteElementInner.SuspendLayout();
            this.gbTxtColdBootSet.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbMemoryDepletionPowerDownInterval.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteRefTimeLocation0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteRefTimeLocation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhTxteAcpiBaseOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhTxtePwrmBaseMmioOffset)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhMinSvn)).BeginInit();
            this.gbPlatformConfigurationElement.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbPowerDownRequestLocation.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbCmos.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceCmosBitFieldWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceCmosStartingBitPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceCmosIndexOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceCmosIndexRegisterAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceCmosDataRegisterAddr)).BeginInit();
            this.gbTpm.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm12DataByteOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm20DataByteOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpmPttDataByteOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm12FieldWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm20FieldWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpmPttFieldWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm12StartingBitPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm20StartingBitPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpmPttStartingBitPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceTpm12IndexHandle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceTpm20IndexHandle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceTpmPttIndexHandle)).BeginInit();
            this.gbCnbs.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhCnbsSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhCnbsBase)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbTxteElement, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbPlatformConfigurationElement, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 292F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 661);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbTxteElement
            // 
            this.gbTxteElement.Controls.Add(this.tlpTxteElement);
            this.gbTxteElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTxteElement.Location = new System.Drawing.Point(3, 3);
            this.gbTxteElement.Name = "gbTxteElement";
            this.gbTxteElement.Size = new System.Drawing.Size(618, 294);
            this.gbTxteElement.TabIndex = 0;
            this.gbTxteElement.TabStop = false;
            this.gbTxteElement.Text = "TXTE Element";
            // 
            // tlpTxteElement
            // 
            this.tlpTxteElement.ColumnCount = 1;
            this.tlpTxteElement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTxteElement.Controls.Add(this.cbTxteInclude, 0, 0);
            this.tlpTxteElement.Controls.Add(this.tlpTxteElementInner, 0, 1);
            this.tlpTxteElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTxteElement.Location = new System.Drawing.Point(3, 16);
            this.tlpTxteElement.Name = "tlpTxteElement";
            this.tlpTxteElement.RowCount = 2;
            this.tlpTxteElement.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTxteElement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTxteElement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTxteElement.Size = new System.Drawing.Size(612, 275);
            this.tlpTxteElement.TabIndex = 1;
            // 
            // cbTxteInclude
            // 
            this.cbTxteInclude.AutoSize = true;
            this.cbTxteInclude.Location = new System.Drawing.Point(3, 3);
            this.cbTxteInclude.Name = "cbTxteInclude";
            this.cbTxteInclude.Size = new System.Drawing.Size(61, 17);
            this.cbTxteInclude.TabIndex = 0;
            this.cbTxteInclude.Text = "Include";
            this.cbTxteInclude.UseVisualStyleBackColor = true;
            this.cbTxteInclude.CheckedChanged += new System.EventHandler(this.cbTxteInclude_CheckedChanged);
            // 
            // tlpTxteElementInner
            // 
            this.tlpTxteElementInner.ColumnCount = 2;
            this.tlpTxteElementInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTxteElementInner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTxteElementInner.Controls.Add(this.lblTxtExecutionProfile, 0, 0);
            this.tlpTxteElementInner.Controls.Add(this.cmbTxteExecutionProfile, 0, 1);
            this.tlpTxteElementInner.Controls.Add(this.lblSecretsScrubbingPolicy, 0, 2);
            this.tlpTxteElementInner.Controls.Add(this.cmbTxteSecretsScrubbingPolicy, 0, 3);
            this.tlpTxteElementInner.Controls.Add(this.lblResetAuxControl, 0, 6);
            this.tlpTxteElementInner.Controls.Add(this.cbTxteDeleteAux, 0, 8);
            this.tlpTxteElementInner.Controls.Add(this.gbTxtColdBootSet, 0, 9);
            this.tlpTxteElementInner.Controls.Add(this.lblBackupPolicy, 0, 4);
            this.tlpTxteElementInner.Controls.Add(this.cmbBackupPolicy, 0, 5);
            this.tlpTxteElementInner.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tlpTxteElementInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTxteElementInner.Location = new System.Drawing.Point(0, 23);
            this.tlpTxteElementInner.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTxteElementInner.Name = "tlpTxteElementInner";
            this.tlpTxteElementInner.RowCount = 10;
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTxteElementInner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpTxteElementInner.Size = new System.Drawing.Size(612, 252);
            this.tlpTxteElementInner.TabIndex = 0;
            // 
            // lblTxtExecutionProfile
            // 
            this.lblTxtExecutionProfile.AutoSize = true;
            this.lblTxtExecutionProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTxtExecutionProfile.Location = new System.Drawing.Point(3, 0);
            this.lblTxtExecutionProfile.Name = "lblTxtExecutionProfile";
            this.lblTxtExecutionProfile.Size = new System.Drawing.Size(169, 20);
            this.lblTxtExecutionProfile.TabIndex = 1;
            this.lblTxtExecutionProfile.Text = "TXT Execution Profile:";
            this.lblTxtExecutionProfile.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbTxteExecutionProfile
            // 
            this.cmbTxteExecutionProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbTxteExecutionProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxteExecutionProfile.FormattingEnabled = true;
            this.cmbTxteExecutionProfile.Location = new System.Drawing.Point(3, 23);
            this.cmbTxteExecutionProfile.Name = "cmbTxteExecutionProfile";
            this.cmbTxteExecutionProfile.Size = new System.Drawing.Size(169, 21);
            this.cmbTxteExecutionProfile.TabIndex = 2;
            this.cmbTxteExecutionProfile.SelectedIndexChanged += new System.EventHandler(this.cmbTxteExecutionProfile_SelectedIndexChanged);
            // 
            // lblSecretsScrubbingPolicy
            // 
            this.lblSecretsScrubbingPolicy.AutoSize = true;
            this.lblSecretsScrubbingPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSecretsScrubbingPolicy.Location = new System.Drawing.Point(3, 47);
            this.lblSecretsScrubbingPolicy.Name = "lblSecretsScrubbingPolicy";
            this.lblSecretsScrubbingPolicy.Size = new System.Drawing.Size(169, 20);
            this.lblSecretsScrubbingPolicy.TabIndex = 3;
            this.lblSecretsScrubbingPolicy.Text = "Secrets Scrubbing Policy:";
            this.lblSecretsScrubbingPolicy.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbTxteSecretsScrubbingPolicy
            // 
            this.cmbTxteSecretsScrubbingPolicy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbTxteSecretsScrubbingPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxteSecretsScrubbingPolicy.FormattingEnabled = true;
            this.cmbTxteSecretsScrubbingPolicy.Location = new System.Drawing.Point(3, 70);
            this.cmbTxteSecretsScrubbingPolicy.Name = "cmbTxteSecretsScrubbingPolicy";
            this.cmbTxteSecretsScrubbingPolicy.Size = new System.Drawing.Size(169, 21);
            this.cmbTxteSecretsScrubbingPolicy.TabIndex = 4;
            this.cmbTxteSecretsScrubbingPolicy.SelectedIndexChanged += new System.EventHandler(this.cmbTxteSecretsScrubbingPolicy_SelectedIndexChanged);
            // 
            // lblResetAuxControl
            // 
            this.lblResetAuxControl.AutoSize = true;
            this.lblResetAuxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResetAuxControl.Location = new System.Drawing.Point(3, 141);
            this.lblResetAuxControl.Name = "lblResetAuxControl";
            this.lblResetAuxControl.Size = new System.Drawing.Size(169, 13);
            this.lblResetAuxControl.TabIndex = 6;
            this.lblResetAuxControl.Text = "Reset AUX Control:";
            this.lblResetAuxControl.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbTxteDeleteAux
            // 
            this.cbTxteDeleteAux.AutoSize = true;
            this.cbTxteDeleteAux.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTxteDeleteAux.Location = new System.Drawing.Point(3, 166);
            this.cbTxteDeleteAux.Name = "cbTxteDeleteAux";
            this.cbTxteDeleteAux.Size = new System.Drawing.Size(169, 17);
            this.cbTxteDeleteAux.TabIndex = 7;
            this.cbTxteDeleteAux.Text = "Delete AUX";
            this.cbTxteDeleteAux.UseVisualStyleBackColor = true;
            this.cbTxteDeleteAux.CheckedChanged += new System.EventHandler(this.cbTxteDeleteAux_CheckedChanged);
            // 
            // gbTxtColdBootSet
            // 
            this.tlpTxteElementInner.SetColumnSpan(this.gbTxtColdBootSet, 2);
            this.gbTxtColdBootSet.Controls.Add(this.tableLayoutPanel4);
            this.gbTxtColdBootSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTxtColdBootSet.Location = new System.Drawing.Point(3, 189);
            this.gbTxtColdBootSet.Name = "gbTxtColdBootSet";
            this.gbTxtColdBootSet.Size = new System.Drawing.Size(606, 70);
            this.gbTxtColdBootSet.TabIndex = 8;
            this.gbTxtColdBootSet.TabStop = false;
            this.gbTxtColdBootSet.Text = "TXT Cold Boot Set (segments measured by ACM for SINIT)";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label11, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label12, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmbTxteColdBootSetSource, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.cmbTxteColdBootSetHashAlg, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.tbTxteColdBootSetGuid, 4, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(600, 51);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(3, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 20);
            this.label10.TabIndex = 0;
            this.label10.Text = "Source:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(179, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "Hash Alg:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(285, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(312, 20);
            this.label12.TabIndex = 2;
            this.label12.Text = "GUID:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbTxteColdBootSetSource
            // 
            this.cmbTxteColdBootSetSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbTxteColdBootSetSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxteColdBootSetSource.FormattingEnabled = true;
            this.cmbTxteColdBootSetSource.Location = new System.Drawing.Point(3, 23);
            this.cmbTxteColdBootSetSource.Name = "cmbTxteColdBootSetSource";
            this.cmbTxteColdBootSetSource.Size = new System.Drawing.Size(150, 21);
            this.cmbTxteColdBootSetSource.TabIndex = 3;
            this.cmbTxteColdBootSetSource.SelectedIndexChanged += new System.EventHandler(this.cmbTxteColdBootSetSource_SelectedIndexChanged);
            // 
            // cmbTxteColdBootSetHashAlg
            // 
            this.cmbTxteColdBootSetHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbTxteColdBootSetHashAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxteColdBootSetHashAlg.FormattingEnabled = true;
            this.cmbTxteColdBootSetHashAlg.Location = new System.Drawing.Point(179, 23);
            this.cmbTxteColdBootSetHashAlg.Name = "cmbTxteColdBootSetHashAlg";
            this.cmbTxteColdBootSetHashAlg.Size = new System.Drawing.Size(80, 21);
            this.cmbTxteColdBootSetHashAlg.TabIndex = 4;
            this.cmbTxteColdBootSetHashAlg.SelectedIndexChanged += new System.EventHandler(this.cmbTxteColdBootSetHashAlg_SelectedIndexChanged);
            // 
            // tbTxteColdBootSetGuid
            // 
            this.tbTxteColdBootSetGuid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTxteColdBootSetGuid.Location = new System.Drawing.Point(285, 23);
            this.tbTxteColdBootSetGuid.Name = "tbTxteColdBootSetGuid";
            this.tbTxteColdBootSetGuid.Size = new System.Drawing.Size(312, 20);
            this.tbTxteColdBootSetGuid.TabIndex = 5;
            this.tbTxteColdBootSetGuid.Validated += new System.EventHandler(this.tbTxteColdBootSetGuid_Validated);
            // 
            // lblBackupPolicy
            // 
            this.lblBackupPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBackupPolicy.AutoSize = true;
            this.lblBackupPolicy.Location = new System.Drawing.Point(3, 101);
            this.lblBackupPolicy.Name = "lblBackupPolicy";
            this.lblBackupPolicy.Size = new System.Drawing.Size(78, 13);
            this.lblBackupPolicy.TabIndex = 9;
            this.lblBackupPolicy.Text = "Backup Policy:";
            // 
            // cmbBackupPolicy
            // 
            this.cmbBackupPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackupPolicy.FormattingEnabled = true;
            this.cmbBackupPolicy.Location = new System.Drawing.Point(3, 117);
            this.cmbBackupPolicy.Name = "cmbBackupPolicy";
            this.cmbBackupPolicy.Size = new System.Drawing.Size(169, 21);
            this.cmbBackupPolicy.TabIndex = 10;
            this.cmbBackupPolicy.SelectedIndexChanged += new System.EventHandler(this.cmbBackupPolicy_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.gbMemoryDepletionPowerDownInterval, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(178, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tlpTxteElementInner.SetRowSpan(this.tableLayoutPanel3, 9);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(431, 180);
            this.tableLayoutPanel3.TabIndex = 11;
            // 
            // gbMemoryDepletionPowerDownInterval
            // 
            this.gbMemoryDepletionPowerDownInterval.Controls.Add(this.tableLayoutPanel8);
            this.gbMemoryDepletionPowerDownInterval.Location = new System.Drawing.Point(3, 3);
            this.gbMemoryDepletionPowerDownInterval.Name = "gbMemoryDepletionPowerDownInterval";
            this.gbMemoryDepletionPowerDownInterval.Size = new System.Drawing.Size(425, 125);
            this.gbMemoryDepletionPowerDownInterval.TabIndex = 6;
            this.gbMemoryDepletionPowerDownInterval.TabStop = false;
            this.gbMemoryDepletionPowerDownInterval.Text = "Memory Depletion Power Down Interval";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 9;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.cbTxteUseAcmDefault, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.nudTxteMinutes, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.nudTxteSeconds, 3, 2);
            this.tableLayoutPanel8.Controls.Add(this.label6, 4, 1);
            this.tableLayoutPanel8.Controls.Add(this.label7, 4, 2);
            this.tableLayoutPanel8.Controls.Add(this.label8, 6, 0);
            this.tableLayoutPanel8.Controls.Add(this.label9, 6, 1);
            this.tableLayoutPanel8.Controls.Add(this.nudTxteRefTimeLocation0, 6, 2);
            this.tableLayoutPanel8.Controls.Add(this.nudTxteRefTimeLocation1, 7, 2);
            this.tableLayoutPanel8.Controls.Add(this.nudhTxteAcpiBaseOffset, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.nudhTxtePwrmBaseMmioOffset, 0, 3);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 5;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(419, 106);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.tableLayoutPanel8.SetColumnSpan(this.label4, 2);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "ACPI Base Offset:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.tableLayoutPanel8.SetColumnSpan(this.label5, 2);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 26);
            this.label5.TabIndex = 1;
            this.label5.Text = "PWRM Base MMIO Offset:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbTxteUseAcmDefault
            // 
            this.cbTxteUseAcmDefault.AutoSize = true;
            this.tableLayoutPanel8.SetColumnSpan(this.cbTxteUseAcmDefault, 2);
            this.cbTxteUseAcmDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTxteUseAcmDefault.Location = new System.Drawing.Point(164, 3);
            this.cbTxteUseAcmDefault.Name = "cbTxteUseAcmDefault";
            this.cbTxteUseAcmDefault.Size = new System.Drawing.Size(113, 17);
            this.cbTxteUseAcmDefault.TabIndex = 4;
            this.cbTxteUseAcmDefault.Text = "Use ACM Default";
            this.cbTxteUseAcmDefault.UseVisualStyleBackColor = true;
            this.cbTxteUseAcmDefault.CheckedChanged += new System.EventHandler(this.cbTxteUseAcmDefault_CheckedChanged);
            // 
            // nudTxteMinutes
            // 
            this.nudTxteMinutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudTxteMinutes.Location = new System.Drawing.Point(164, 26);
            this.nudTxteMinutes.Name = "nudTxteMinutes";
            this.nudTxteMinutes.Size = new System.Drawing.Size(61, 20);
            this.nudTxteMinutes.TabIndex = 5;
            this.nudTxteMinutes.ValueChanged += new System.EventHandler(this.nudTxteMinutes_ValueChanged);
            // 
            // nudTxteSeconds
            // 
            this.nudTxteSeconds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudTxteSeconds.Location = new System.Drawing.Point(164, 52);
            this.nudTxteSeconds.Name = "nudTxteSeconds";
            this.nudTxteSeconds.Size = new System.Drawing.Size(61, 20);
            this.nudTxteSeconds.TabIndex = 6;
            this.nudTxteSeconds.ValueChanged += new System.EventHandler(this.nudTxteSeconds_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(228, 23);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 26);
            this.label6.TabIndex = 7;
            this.label6.Text = "Minutes";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(228, 49);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 26);
            this.label7.TabIndex = 8;
            this.label7.Text = "Seconds";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.tableLayoutPanel8.SetColumnSpan(this.label8, 2);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(291, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 23);
            this.label8.TabIndex = 9;
            this.label8.Text = "PTT:CMOS";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.tableLayoutPanel8.SetColumnSpan(this.label9, 2);
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(291, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(126, 26);
            this.label9.TabIndex = 10;
            this.label9.Text = "Ref Time Location:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // nudTxteRefTimeLocation0
            // 
            this.nudTxteRefTimeLocation0.Location = new System.Drawing.Point(291, 52);
            this.nudTxteRefTimeLocation0.Name = "nudTxteRefTimeLocation0";
            this.nudTxteRefTimeLocation0.Size = new System.Drawing.Size(46, 20);
            this.nudTxteRefTimeLocation0.TabIndex = 11;
            this.nudTxteRefTimeLocation0.ValueChanged += new System.EventHandler(this.nudTxteRefTimeLocation0_ValueChanged);
            // 
            // nudTxteRefTimeLocation1
            // 
            this.nudTxteRefTimeLocation1.Location = new System.Drawing.Point(343, 52);
            this.nudTxteRefTimeLocation1.Name = "nudTxteRefTimeLocation1";
            this.nudTxteRefTimeLocation1.Size = new System.Drawing.Size(46, 20);
            this.nudTxteRefTimeLocation1.TabIndex = 12;
            this.nudTxteRefTimeLocation1.ValueChanged += new System.EventHandler(this.nudTxteRefTimeLocation1_ValueChanged);
            // 
            // nudhTxteAcpiBaseOffset
            // 
            this.nudhTxteAcpiBaseOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhTxteAcpiBaseOffset.Hexadecimal = true;
            this.nudhTxteAcpiBaseOffset.Location = new System.Drawing.Point(3, 26);
            this.nudhTxteAcpiBaseOffset.Name = "nudhTxteAcpiBaseOffset";
            this.nudhTxteAcpiBaseOffset.Size = new System.Drawing.Size(74, 20);
            this.nudhTxteAcpiBaseOffset.TabIndex = 13;
            this.nudhTxteAcpiBaseOffset.ValueChanged += new System.EventHandler(this.nudhTxteAcpiBaseOffset_ValueChanged);
            // 
            // nudhTxtePwrmBaseMmioOffset
            // 
            this.nudhTxtePwrmBaseMmioOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhTxtePwrmBaseMmioOffset.Hexadecimal = true;
            this.nudhTxtePwrmBaseMmioOffset.Location = new System.Drawing.Point(3, 78);
            this.nudhTxtePwrmBaseMmioOffset.Name = "nudhTxtePwrmBaseMmioOffset";
            this.nudhTxtePwrmBaseMmioOffset.Size = new System.Drawing.Size(74, 20);
            this.nudhTxtePwrmBaseMmioOffset.TabIndex = 14;
            this.nudhTxtePwrmBaseMmioOffset.ValueChanged += new System.EventHandler(this.nudhTxtePwrmBaseMmioOffset_ValueChanged);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.ColumnCount = 3;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Controls.Add(this.lblMinSvn, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.nudhMinSvn, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.lblStrideSize, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.cmbStrideSize, 1, 1);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 134);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel9.Size = new System.Drawing.Size(263, 43);
            this.tableLayoutPanel9.TabIndex = 7;
            // 
            // lblMinSvn
            // 
            this.lblMinSvn.AutoSize = true;
            this.lblMinSvn.Location = new System.Drawing.Point(3, 0);
            this.lblMinSvn.Name = "lblMinSvn";
            this.lblMinSvn.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblMinSvn.Size = new System.Drawing.Size(110, 16);
            this.lblMinSvn.TabIndex = 0;
            this.lblMinSvn.Text = "Minimum SVN version";
            // 
            // nudhMinSvn
            // 
            this.nudhMinSvn.Hexadecimal = true;
            this.nudhMinSvn.Location = new System.Drawing.Point(3, 19);
            this.nudhMinSvn.Name = "nudhMinSvn";
            this.nudhMinSvn.Size = new System.Drawing.Size(74, 20);
            this.nudhMinSvn.TabIndex = 1;
            this.nudhMinSvn.ValueChanged += new System.EventHandler(this.nudMinSvn_ValueChanged);
            // 
            // lblStrideSize
            // 
            this.lblStrideSize.AutoSize = true;
            this.lblStrideSize.Location = new System.Drawing.Point(119, 0);
            this.lblStrideSize.Name = "lblStrideSize";
            this.lblStrideSize.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblStrideSize.Size = new System.Drawing.Size(57, 16);
            this.lblStrideSize.TabIndex = 2;
            this.lblStrideSize.Text = "Stride Size";
            // 
            // cmbStrideSize
            // 
            this.cmbStrideSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrideSize.FormattingEnabled = true;
            this.cmbStrideSize.Location = new System.Drawing.Point(119, 19);
            this.cmbStrideSize.Name = "cmbStrideSize";
            this.cmbStrideSize.Size = new System.Drawing.Size(121, 21);
            this.cmbStrideSize.TabIndex = 3;
            this.cmbStrideSize.SelectedIndexChanged += new System.EventHandler(this.cmbStrideSize_SelectedIndexChanged);
            // 
            // gbPlatformConfigurationElement
            // 
            this.gbPlatformConfigurationElement.AutoSize = true;
            this.gbPlatformConfigurationElement.Controls.Add(this.tableLayoutPanel2);
            this.gbPlatformConfigurationElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPlatformConfigurationElement.Location = new System.Drawing.Point(3, 303);
            this.gbPlatformConfigurationElement.Name = "gbPlatformConfigurationElement";
            this.gbPlatformConfigurationElement.Size = new System.Drawing.Size(618, 355);
            this.gbPlatformConfigurationElement.TabIndex = 1;
            this.gbPlatformConfigurationElement.TabStop = false;
            this.gbPlatformConfigurationElement.Text = "Platform Configuration Element";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.gbPowerDownRequestLocation, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.bffPcdeFile, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.gbCnbs, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.cbPceeInclude, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(612, 336);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // gbPowerDownRequestLocation
            // 
            this.gbPowerDownRequestLocation.Controls.Add(this.tableLayoutPanel5);
            this.gbPowerDownRequestLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPowerDownRequestLocation.Location = new System.Drawing.Point(3, 26);
            this.gbPowerDownRequestLocation.Name = "gbPowerDownRequestLocation";
            this.gbPowerDownRequestLocation.Size = new System.Drawing.Size(606, 203);
            this.gbPowerDownRequestLocation.TabIndex = 2;
            this.gbPowerDownRequestLocation.TabStop = false;
            this.gbPowerDownRequestLocation.Text = "Power Down Request Location";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 191F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.cmbPcePowerDownRequestLocation, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gbCmos, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.gbTpm, 1, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(600, 184);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // cmbPcePowerDownRequestLocation
            // 
            this.cmbPcePowerDownRequestLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPcePowerDownRequestLocation.FormattingEnabled = true;
            this.cmbPcePowerDownRequestLocation.Location = new System.Drawing.Point(3, 3);
            this.cmbPcePowerDownRequestLocation.Name = "cmbPcePowerDownRequestLocation";
            this.cmbPcePowerDownRequestLocation.Size = new System.Drawing.Size(121, 21);
            this.cmbPcePowerDownRequestLocation.TabIndex = 0;
            this.cmbPcePowerDownRequestLocation.SelectedIndexChanged += new System.EventHandler(this.cmbPcePowerDownRequestLocation_SelectedIndexChanged);
            // 
            // gbCmos
            // 
            this.gbCmos.Controls.Add(this.tableLayoutPanel6);
            this.gbCmos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCmos.Location = new System.Drawing.Point(3, 30);
            this.gbCmos.Name = "gbCmos";
            this.gbCmos.Size = new System.Drawing.Size(185, 151);
            this.gbCmos.TabIndex = 1;
            this.gbCmos.TabStop = false;
            this.gbCmos.Text = "CMOS";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.label16, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.label17, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.nudPceCmosBitFieldWidth, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.nudPceCmosStartingBitPosition, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.nudPceCmosIndexOffset, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.nudhPceCmosIndexRegisterAddr, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.nudhPceCmosDataRegisterAddr, 1, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(179, 132);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 26);
            this.label13.TabIndex = 0;
            this.label13.Text = "Index Register Addr:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(3, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(103, 26);
            this.label14.TabIndex = 2;
            this.label14.Text = "Data Register Addr:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(3, 52);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(103, 26);
            this.label15.TabIndex = 3;
            this.label15.Text = "Bit Field Width:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(3, 78);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(103, 26);
            this.label16.TabIndex = 4;
            this.label16.Text = "Starting Bit Position:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Location = new System.Drawing.Point(3, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(103, 26);
            this.label17.TabIndex = 5;
            this.label17.Text = "Index Offset:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPceCmosBitFieldWidth
            // 
            this.nudPceCmosBitFieldWidth.Location = new System.Drawing.Point(112, 55);
            this.nudPceCmosBitFieldWidth.Name = "nudPceCmosBitFieldWidth";
            this.nudPceCmosBitFieldWidth.Size = new System.Drawing.Size(60, 20);
            this.nudPceCmosBitFieldWidth.TabIndex = 7;
            this.nudPceCmosBitFieldWidth.ValueChanged += new System.EventHandler(this.nudPceCmosBitFieldWidth_ValueChanged);
            // 
            // nudPceCmosStartingBitPosition
            // 
            this.nudPceCmosStartingBitPosition.Location = new System.Drawing.Point(112, 81);
            this.nudPceCmosStartingBitPosition.Name = "nudPceCmosStartingBitPosition";
            this.nudPceCmosStartingBitPosition.Size = new System.Drawing.Size(60, 20);
            this.nudPceCmosStartingBitPosition.TabIndex = 8;
            this.nudPceCmosStartingBitPosition.ValueChanged += new System.EventHandler(this.nudPceCmosStartingBitPosition_ValueChanged);
            // 
            // nudPceCmosIndexOffset
            // 
            this.nudPceCmosIndexOffset.Location = new System.Drawing.Point(112, 107);
            this.nudPceCmosIndexOffset.Name = "nudPceCmosIndexOffset";
            this.nudPceCmosIndexOffset.Size = new System.Drawing.Size(60, 20);
            this.nudPceCmosIndexOffset.TabIndex = 9;
            this.nudPceCmosIndexOffset.ValueChanged += new System.EventHandler(this.nudPceCmosIndexOffset_ValueChanged);
            // 
            // nudhPceCmosIndexRegisterAddr
            // 
            this.nudhPceCmosIndexRegisterAddr.Hexadecimal = true;
            this.nudhPceCmosIndexRegisterAddr.Location = new System.Drawing.Point(112, 3);
            this.nudhPceCmosIndexRegisterAddr.Name = "nudhPceCmosIndexRegisterAddr";
            this.nudhPceCmosIndexRegisterAddr.Size = new System.Drawing.Size(60, 20);
            this.nudhPceCmosIndexRegisterAddr.TabIndex = 10;
            this.nudhPceCmosIndexRegisterAddr.ValueChanged += new System.EventHandler(this.nudhPceCmosIndexRegisterAddr_ValueChanged);
            // 
            // nudhPceCmosDataRegisterAddr
            // 
            this.nudhPceCmosDataRegisterAddr.Hexadecimal = true;
            this.nudhPceCmosDataRegisterAddr.Location = new System.Drawing.Point(112, 29);
            this.nudhPceCmosDataRegisterAddr.Name = "nudhPceCmosDataRegisterAddr";
            this.nudhPceCmosDataRegisterAddr.Size = new System.Drawing.Size(60, 20);
            this.nudhPceCmosDataRegisterAddr.TabIndex = 11;
            this.nudhPceCmosDataRegisterAddr.ValueChanged += new System.EventHandler(this.nudhPceCmosDataRegisterAddr_ValueChanged);
            // 
            // gbTpm
            // 
            this.gbTpm.Controls.Add(this.tableLayoutPanel7);
            this.gbTpm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTpm.Location = new System.Drawing.Point(194, 30);
            this.gbTpm.Name = "gbTpm";
            this.gbTpm.Size = new System.Drawing.Size(403, 151);
            this.gbTpm.TabIndex = 2;
            this.gbTpm.TabStop = false;
            this.gbTpm.Text = "TPM NV Index";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 5;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.label18, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label19, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.label20, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.label21, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.label22, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.label23, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.label24, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpm12DataByteOffset, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpm20DataByteOffset, 2, 2);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpmPttDataByteOffset, 3, 2);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpm12FieldWidth, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpm20FieldWidth, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpmPttFieldWidth, 3, 3);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpm12StartingBitPosition, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpm20StartingBitPosition, 2, 4);
            this.tableLayoutPanel7.Controls.Add(this.nudPceTpmPttStartingBitPosition, 3, 4);
            this.tableLayoutPanel7.Controls.Add(this.nudhPceTpm12IndexHandle, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.nudhPceTpm20IndexHandle, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.nudhPceTpmPttIndexHandle, 3, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 6;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(397, 132);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Location = new System.Drawing.Point(110, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "TPM 1.2";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Location = new System.Drawing.Point(206, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 13);
            this.label19.TabIndex = 1;
            this.label19.Text = "TPM 2.0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Location = new System.Drawing.Point(302, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "PTT";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Location = new System.Drawing.Point(3, 13);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 26);
            this.label21.TabIndex = 3;
            this.label21.Text = "Index Handle:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Location = new System.Drawing.Point(3, 39);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(101, 26);
            this.label22.TabIndex = 4;
            this.label22.Text = "Data Byte Offset:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Location = new System.Drawing.Point(3, 65);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(101, 26);
            this.label23.TabIndex = 5;
            this.label23.Text = "Field Width (bits):";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Location = new System.Drawing.Point(3, 91);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(101, 26);
            this.label24.TabIndex = 6;
            this.label24.Text = "Starting Bit Position:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPceTpm12DataByteOffset
            // 
            this.nudPceTpm12DataByteOffset.Location = new System.Drawing.Point(110, 42);
            this.nudPceTpm12DataByteOffset.Name = "nudPceTpm12DataByteOffset";
            this.nudPceTpm12DataByteOffset.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpm12DataByteOffset.TabIndex = 7;
            this.nudPceTpm12DataByteOffset.ValueChanged += new System.EventHandler(this.nudPceTpm12DataByteOffset_ValueChanged);
            // 
            // nudPceTpm20DataByteOffset
            // 
            this.nudPceTpm20DataByteOffset.Location = new System.Drawing.Point(206, 42);
            this.nudPceTpm20DataByteOffset.Name = "nudPceTpm20DataByteOffset";
            this.nudPceTpm20DataByteOffset.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpm20DataByteOffset.TabIndex = 8;
            this.nudPceTpm20DataByteOffset.ValueChanged += new System.EventHandler(this.nudPceTpm20DataByteOffset_ValueChanged);
            // 
            // nudPceTpmPttDataByteOffset
            // 
            this.nudPceTpmPttDataByteOffset.Location = new System.Drawing.Point(302, 42);
            this.nudPceTpmPttDataByteOffset.Name = "nudPceTpmPttDataByteOffset";
            this.nudPceTpmPttDataByteOffset.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpmPttDataByteOffset.TabIndex = 9;
            this.nudPceTpmPttDataByteOffset.ValueChanged += new System.EventHandler(this.nudPceTpmPttDataByteOffset_ValueChanged);
            // 
            // nudPceTpm12FieldWidth
            // 
            this.nudPceTpm12FieldWidth.Location = new System.Drawing.Point(110, 68);
            this.nudPceTpm12FieldWidth.Name = "nudPceTpm12FieldWidth";
            this.nudPceTpm12FieldWidth.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpm12FieldWidth.TabIndex = 10;
            this.nudPceTpm12FieldWidth.ValueChanged += new System.EventHandler(this.nudPceTpm12FieldWidth_ValueChanged);
            // 
            // nudPceTpm20FieldWidth
            // 
            this.nudPceTpm20FieldWidth.Location = new System.Drawing.Point(206, 68);
            this.nudPceTpm20FieldWidth.Name = "nudPceTpm20FieldWidth";
            this.nudPceTpm20FieldWidth.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpm20FieldWidth.TabIndex = 11;
            this.nudPceTpm20FieldWidth.ValueChanged += new System.EventHandler(this.nudPceTpm20FieldWidth_ValueChanged);
            // 
            // nudPceTpmPttFieldWidth
            // 
            this.nudPceTpmPttFieldWidth.Location = new System.Drawing.Point(302, 68);
            this.nudPceTpmPttFieldWidth.Name = "nudPceTpmPttFieldWidth";
            this.nudPceTpmPttFieldWidth.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpmPttFieldWidth.TabIndex = 12;
            this.nudPceTpmPttFieldWidth.ValueChanged += new System.EventHandler(this.nudPceTpmPttFieldWidth_ValueChanged);
            // 
            // nudPceTpm12StartingBitPosition
            // 
            this.nudPceTpm12StartingBitPosition.Location = new System.Drawing.Point(110, 94);
            this.nudPceTpm12StartingBitPosition.Name = "nudPceTpm12StartingBitPosition";
            this.nudPceTpm12StartingBitPosition.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpm12StartingBitPosition.TabIndex = 13;
            this.nudPceTpm12StartingBitPosition.ValueChanged += new System.EventHandler(this.nudPceTpm12StartingBitPosition_ValueChanged);
            // 
            // nudPceTpm20StartingBitPosition
            // 
            this.nudPceTpm20StartingBitPosition.Location = new System.Drawing.Point(206, 94);
            this.nudPceTpm20StartingBitPosition.Name = "nudPceTpm20StartingBitPosition";
            this.nudPceTpm20StartingBitPosition.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpm20StartingBitPosition.TabIndex = 14;
            this.nudPceTpm20StartingBitPosition.ValueChanged += new System.EventHandler(this.nudPceTpm20StartingBitPosition_ValueChanged);
            // 
            // nudPceTpmPttStartingBitPosition
            // 
            this.nudPceTpmPttStartingBitPosition.Location = new System.Drawing.Point(302, 94);
            this.nudPceTpmPttStartingBitPosition.Name = "nudPceTpmPttStartingBitPosition";
            this.nudPceTpmPttStartingBitPosition.Size = new System.Drawing.Size(60, 20);
            this.nudPceTpmPttStartingBitPosition.TabIndex = 15;
            this.nudPceTpmPttStartingBitPosition.ValueChanged += new System.EventHandler(this.nudPceTpmPttStartingBitPosition_ValueChanged);
            // 
            // nudhPceTpm12IndexHandle
            // 
            this.nudhPceTpm12IndexHandle.Hexadecimal = true;
            this.nudhPceTpm12IndexHandle.Location = new System.Drawing.Point(110, 16);
            this.nudhPceTpm12IndexHandle.Name = "nudhPceTpm12IndexHandle";
            this.nudhPceTpm12IndexHandle.Size = new System.Drawing.Size(90, 20);
            this.nudhPceTpm12IndexHandle.TabIndex = 16;
            this.nudhPceTpm12IndexHandle.ValueChanged += new System.EventHandler(this.nudhPceTpm12IndexHandle_ValueChanged);
            // 
            // nudhPceTpm20IndexHandle
            // 
            this.nudhPceTpm20IndexHandle.Hexadecimal = true;
            this.nudhPceTpm20IndexHandle.Location = new System.Drawing.Point(206, 16);
            this.nudhPceTpm20IndexHandle.Name = "nudhPceTpm20IndexHandle";
            this.nudhPceTpm20IndexHandle.Size = new System.Drawing.Size(90, 20);
            this.nudhPceTpm20IndexHandle.TabIndex = 17;
            this.nudhPceTpm20IndexHandle.ValueChanged += new System.EventHandler(this.nudhPceTpm20IndexHandle_ValueChanged);
            // 
            // nudhPceTpmPttIndexHandle
            // 
            this.nudhPceTpmPttIndexHandle.Hexadecimal = true;
            this.nudhPceTpmPttIndexHandle.Location = new System.Drawing.Point(302, 16);
            this.nudhPceTpmPttIndexHandle.Name = "nudhPceTpmPttIndexHandle";
            this.nudhPceTpmPttIndexHandle.Size = new System.Drawing.Size(90, 20);
            this.nudhPceTpmPttIndexHandle.TabIndex = 18;
            this.nudhPceTpmPttIndexHandle.ValueChanged += new System.EventHandler(this.nudhPceTpmPttIndexHandle_ValueChanged);
            // 
            // bffPcdeFile
            // 
            this.bffPcdeFile.bffFilename = "";
            this.bffPcdeFile.FileFilters = "PEM Files(*.pem)|*.pem|BIN Files(*.bin)|*.bin|BAT Files(*.bat)|*.bat|DAT Files(*.d" +
    "at)|*.dat|HASH Files(*.hash)|*.hash|SIG Files(*.sig)|*.sig|All Files (.*)|*.*";
            this.bffPcdeFile.lblFName = "Data File:";
            this.bffPcdeFile.Location = new System.Drawing.Point(3, 295);
            this.bffPcdeFile.Name = "bffPcdeFile";
            this.bffPcdeFile.Size = new System.Drawing.Size(465, 29);
            this.bffPcdeFile.TabIndex = 4;
            this.bffPcdeFile.UseSaveFileDialog = false;
            this.bffPcdeFile.FileChanged += new System.EventHandler(this.bffPcdeFile_FileChanged);
            // 
            // gbCnbs
            // 
            this.gbCnbs.AutoSize = true;
            this.gbCnbs.Controls.Add(this.tableLayoutPanel10);
            this.gbCnbs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCnbs.Location = new System.Drawing.Point(3, 235);
            this.gbCnbs.Name = "gbCnbs";
            this.gbCnbs.Size = new System.Drawing.Size(606, 54);
            this.gbCnbs.TabIndex = 5;
            this.gbCnbs.TabStop = false;
            this.gbCnbs.Text = "Communication NEM Buffer Segment";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 5;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.Controls.Add(this.lblCnbBase, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.nudhCnbsSize, 4, 0);
            this.tableLayoutPanel10.Controls.Add(this.lblCnbSize, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.cbCnbsInclude, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.nudhCnbsBase, 2, 0);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(424, 25);
            this.tableLayoutPanel10.TabIndex = 1;
            // 
            // lblCnbBase
            // 
            this.lblCnbBase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCnbBase.AutoSize = true;
            this.lblCnbBase.Location = new System.Drawing.Point(102, 6);
            this.lblCnbBase.Name = "lblCnbBase";
            this.lblCnbBase.Size = new System.Drawing.Size(31, 13);
            this.lblCnbBase.TabIndex = 0;
            this.lblCnbBase.Text = "Base";
            // 
            // nudhCnbsSize
            // 
            this.nudhCnbsSize.Hexadecimal = true;
            this.nudhCnbsSize.Location = new System.Drawing.Point(298, 3);
            this.nudhCnbsSize.Name = "nudhCnbsSize";
            this.nudhCnbsSize.Size = new System.Drawing.Size(120, 20);
            this.nudhCnbsSize.TabIndex = 2;
            this.nudhCnbsSize.ValueChanged += new System.EventHandler(this.nudhCnbsSize_ValueChanged);
            // 
            // lblCnbSize
            // 
            this.lblCnbSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCnbSize.AutoSize = true;
            this.lblCnbSize.Location = new System.Drawing.Point(265, 6);
            this.lblCnbSize.Name = "lblCnbSize";
            this.lblCnbSize.Size = new System.Drawing.Size(27, 13);
            this.lblCnbSize.TabIndex = 3;
            this.lblCnbSize.Text = "Size";
            // 
            // cbCnbsInclude
            // 
            this.cbCnbsInclude.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbCnbsInclude.AutoSize = true;
            this.cbCnbsInclude.Location = new System.Drawing.Point(3, 4);
            this.cbCnbsInclude.Name = "cbCnbsInclude";
            this.cbCnbsInclude.Size = new System.Drawing.Size(93, 17);
            this.cbCnbsInclude.TabIndex = 4;
            this.cbCnbsInclude.Text = "Include CNBS";
            this.cbCnbsInclude.UseVisualStyleBackColor = true;
            this.cbCnbsInclude.CheckedChanged += new System.EventHandler(this.cbCnbsInclude_CheckedChanged);
            // 
            // nudhCnbsBase
            // 
            this.nudhCnbsBase.Hexadecimal = true;
            this.nudhCnbsBase.Location = new System.Drawing.Point(139, 3);
            this.nudhCnbsBase.Name = "nudhCnbsBase";
            this.nudhCnbsBase.Size = new System.Drawing.Size(120, 20);
            this.nudhCnbsBase.TabIndex = 1;
            this.nudhCnbsBase.ValueChanged += new System.EventHandler(this.nudhCnbsBase_ValueChanged);
            // 
            // cbPceeInclude
            // 
            this.cbPceeInclude.AutoSize = true;
            this.cbPceeInclude.Location = new System.Drawing.Point(3, 3);
            this.cbPceeInclude.Name = "cbPceeInclude";
            this.cbPceeInclude.Size = new System.Drawing.Size(61, 17);
            this.cbPceeInclude.TabIndex = 6;
            this.cbPceeInclude.Text = "Include";
            this.cbPceeInclude.UseVisualStyleBackColor = true;
            this.cbPceeInclude.CheckedChanged += new System.EventHandler(this.cbPceeInclude_CheckedChanged);
            // 
            // BPMScreen2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = RtfDirectory;
            this.Size = new System.Drawing.Size(624, 661);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbTxteElement.ResumeLayout(false);
            this.tlpTxteElement.ResumeLayout(false);
            this.tlpTxteElement.PerformLayout();
            this.tlpTxteElementInner.ResumeLayout(false);
            this.tlpTxteElementInner.PerformLayout();
            this.gbTxtColdBootSet.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbMemoryDepletionPowerDownInterval.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteRefTimeLocation0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTxteRefTimeLocation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhTxteAcpiBaseOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhTxtePwrmBaseMmioOffset)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhMinSvn)).EndInit();
            this.gbPlatformConfigurationElement.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbPowerDownRequestLocation.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.gbCmos.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceCmosBitFieldWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceCmosStartingBitPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceCmosIndexOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceCmosIndexRegisterAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceCmosDataRegisterAddr)).EndInit();
            this.gbTpm.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm12DataByteOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm20DataByteOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpmPttDataByteOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm12FieldWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm20FieldWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpmPttFieldWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm12StartingBitPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpm20StartingBitPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPceTpmPttStartingBitPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceTpm12IndexHandle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceTpm20IndexHandle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhPceTpmPttIndexHandle)).EndInit();
            this.gbCnbs.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhCnbsSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhCnbsBase)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion Component Designer generated code

        #region Methods

        /// <summary>
        /// See <see cref="BaseScreen.DisplayFile"/> for more information
        /// </summary>
        /// <param name="file"></param>
        public override void DisplayFile(ConfigurationFile file)
        {
            try
            {
                // The "as" cast yields null for any other ConfigurationFile type; the property
                // reads below would then throw and end up in the catch block.
                _file = file as BPMConfigurationFile;

                // While updateNone is true, the handlers fired by the assignments below still copy
                // values into the model, but any UpdateControls they call stops after the
                // version-based enabling, before flag-driven updates such as resetting the hash
                // algorithm.
                updateNone = true;

                cbTxteInclude.Checked = CurrentTxte.TxtInclude;

                // Bits 0-4 of TxtFlags hold the execution profile; for example flags 0x125 give
                // profile value 5.
                cmbTxteExecutionProfile.SelectedItem = BpmParams.TxtExecutionProfileEntry.FromValue(
                    (int) CurrentTxte.TxtFlags & 0x1F);

                // Bits 5-6 hold the secrets scrubbing policy; for example flags 0x40 give (0x40 &
                // 0x60) >> 5 = 2.
                int secretsPolicy = ((int) (CurrentTxte.TxtFlags & 0x60)) >> 5;
                cmbTxteSecretsScrubbingPolicy.SelectedItem = BpmParams.TxtSecretsScrubbingPolicyEntry.FromValue(secretsPolicy);

                // Bits 7 and 8 encode the backup policy: flags % 512 in 256..383 means bit 8 set
                // and bit 7 clear, which is Unbreakable Shutdown. For example 0x100 (256) selects
                // it, 0x180 (384) selects PFR, 0x80 (128) selects Power Down and 0 selects
                // Default.
                if (CurrentTxte.TxtFlags % 512 <= 383 && CurrentTxte.TxtFlags % 512 > 255)
                {
                    cmbBackupPolicy.SelectedItem = Backup_UnbreakableShutdown;
                }
                else
                {
                    // Above 383 within the low nine bits, both bit 8 and bit 7 are set, which is
                    // PFR Recovery.
                    if (CurrentTxte.TxtFlags % 512 > 383)
                    {
                        cmbBackupPolicy.SelectedItem = Backup_Pfr;
                    }
                    else
                    {
                        // Bit 8 is clear here, so bit 7 alone decides between Power Down and
                        // Default.
                        if (CurrentTxte.TxtFlags % 256 > 127)
                        {
                            cmbBackupPolicy.SelectedItem = Backup_PowerDown;
                        } 
                        else cmbBackupPolicy.SelectedItem = Backup_Default;
                    }

                }

                cbPceeInclude.Checked = CurrentPcde.PcdInclude;
                bffPcdeFile.bffFilename = CurrentPcde.PcdDataFile;
                // Bit 31 of TxtFlags is the Delete AUX flag.
                cbTxteDeleteAux.Checked = (CurrentTxte.TxtFlags & 0x80000000) == 0x80000000;
                // NumericUpDown values outside the range set in the constructor throw here, which
                // aborts the load into the catch block with the remaining controls left unchanged.
                nudhMinSvn.Value = CurrentTxte.MinSvn;

                nudhTxteAcpiBaseOffset.Value = CurrentTxte.AcpiBaseOffset;
                nudhTxtePwrmBaseMmioOffset.Value = CurrentTxte.PwrmBaseOffset;

                cbTxteUseAcmDefault.Checked = CurrentTxte.UsePdDefault;

                nudTxteMinutes.Value = CurrentTxte.PdMinutes;
                nudTxteSeconds.Value = CurrentTxte.PdSeconds;

                nudTxteRefTimeLocation0.Value = CurrentTxte.PttCmosOffset0;

                nudTxteRefTimeLocation1.Value = CurrentTxte.PttCmosOffset1;

                cmbStrideSize.SelectedItem = BpmParams.StrideSizeEntry.FromValue(CurrentTxte.TxtStrideSize);

                cmbTxteColdBootSetSource.SelectedItem = BpmParams.TxtColdBootSetSourceEntry.FromValue(CurrentTxte.TxtSegSource);
                
                cmbTxteColdBootSetHashAlg.SelectedItem = HashAlgorithm.FromId((TPM_ALG_ID) CurrentTxte.TxtSegHashAlgID);
                
                tbTxteColdBootSetGuid.Text = CurrentTxte.TxtSegGuid;

                // The stored string is matched against the "TPM", "CMOS" and "NULL" items added in
                // the constructor.
                cmbPcePowerDownRequestLocation.SelectedItem = CurrentPcde.PdReqLocation;
                
                nudhPceCmosIndexRegisterAddr.Value = CurrentPcde.CmosIndexRegister;
                
                nudhPceCmosDataRegisterAddr.Value = CurrentPcde.CmosDataRegister;
                
                nudPceCmosBitFieldWidth.Value = CurrentPcde.CmosBitFieldWidth;
                
                nudPceCmosStartingBitPosition.Value = CurrentPcde.CmosBitFieldPosition;
                
                nudPceCmosIndexOffset.Value = CurrentPcde.CmosIndexOffset;
                
                // TpmLoc slot 0 feeds the TPM 1.2 column, slot 1 the TPM 2.0 column and slot 2 the
                // PTT column; the write-back handlers use the same indexes.
                nudhPceTpm12IndexHandle.Value = CurrentPcde.TpmLoc[0].IndexHandle;
                
                nudPceTpm12DataByteOffset.Value = CurrentPcde.TpmLoc[0].DataByteOffset;
                
                nudPceTpm12FieldWidth.Value = CurrentPcde.TpmLoc[0].BitFieldWidth;
                
                nudPceTpm12StartingBitPosition.Value = CurrentPcde.TpmLoc[0].BitFieldPosition;
                
                nudhPceTpm20IndexHandle.Value = CurrentPcde.TpmLoc[1].IndexHandle;
                
                nudPceTpm20DataByteOffset.Value = CurrentPcde.TpmLoc[1].DataByteOffset;

                nudPceTpm20FieldWidth.Value = CurrentPcde.TpmLoc[1].BitFieldWidth;

                nudPceTpm20StartingBitPosition.Value = CurrentPcde.TpmLoc[1].BitFieldPosition;

                nudhPceTpmPttIndexHandle.Value = CurrentPcde.TpmLoc[2].IndexHandle;

                nudPceTpmPttDataByteOffset.Value = CurrentPcde.TpmLoc[2].DataByteOffset;

                nudPceTpmPttFieldWidth.Value = CurrentPcde.TpmLoc[2].BitFieldWidth;

                nudPceTpmPttStartingBitPosition.Value = CurrentPcde.TpmLoc[2].BitFieldPosition;

                cbCnbsInclude.Checked = CurrentPcde.Cnbs.Include;
                nudhCnbsBase.Value = CurrentPcde.Cnbs.Base;
                nudhCnbsSize.Value = CurrentPcde.Cnbs.Size;
                
                // With all controls loaded, updateAll forces UpdateControls to refresh every
                // flag-driven group once, while keeping the loaded hash algorithm.
                updateNone = false;
                updateAll = true;

                UpdateControls();
            }
            catch (Exception e)
            {
                // Clearing updateNone lets later user edits refresh the screen normally even
                // though this load failed partway.
                updateNone = false;
                GalnoRex.Common.ErrorLog.LogException(e);
                Utilities.DisplayErrorMessage(this, e.Message);
            }
        }

        /// <summary>
        /// When the main form loads, need to add handlers for its events
        /// </summary>
        public override void LoadScreen()
        {
            // Subscribing here and unsubscribing in UnloadScreen must stay paired; a second
            // subscription would run each handler twice per event.
            MainScreen.Instance.PlatformRulesChangedEvent += Instance_PlatformRulesChangedEvent;
            MainScreen.Instance.StructVersionChangedEvent += Instance_StructVersionChangedEvent;
        }

        /// <summary>
        /// When the main form unloads, need to remove its event handlers
        /// </summary>
        public override void UnloadScreen()
        {
            MainScreen.Instance.PlatformRulesChangedEvent -= Instance_PlatformRulesChangedEvent;
            MainScreen.Instance.StructVersionChangedEvent -= Instance_StructVersionChangedEvent;
        }

        /// <summary>
        /// Provide the path+name of the summary help file for this screen
        /// </summary>
        /// <returns>Path+name of this screen's summary help file</returns>
        public override string GetHelpFile()
        {
            // Summary help lives beside the per-control help files in the screen's folder.
            return Path.Combine(RtfDirectory, "help.rtf");
        }

        #endregion Methods

        #region Event Handlers

        #region Control Event Handlers

        /// <summary>
        /// Handler for PCD BWSP File Spec changed
        /// </summary>
        private void bffPcdeFile_FileChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                // The path is stored as chosen, without checking that the file exists.
                CurrentPcde.PcdDataFile = bffPcdeFile.bffFilename;
            }
        }

        #endregion Control Event Handlers

        #region Helpers

        /// <summary>
        /// Null-propagating chain: with no file loaded, all three helpers return null, which every
        /// model-writing handler checks before use.
        /// </summary>
        private BpmParams CurrentBpmParams { get { return _file == null? null : _file.Data; } }

        private BpmParams.TxteSetParams CurrentTxte { get { return CurrentBpmParams == null? null : CurrentBpmParams.Txte; } }

        private BpmParams.PcdeSetParams CurrentPcde { get { return CurrentBpmParams == null? null : CurrentBpmParams.Pcde; } }

        /// <summary>
        /// Called when a change has been made, and all the controls should be updated to the current state
        /// </summary>
        private void UpdateControls()
        {
            // Set all device minimum svn verison to unavailable for BPM version less than 3
            if (CurrentBpmParams.BpmStructVersion < 3)
            {
                // Structure versions below 3 have no minimum SVN field, so the control is disabled
                // rather than hidden.
                lblMinSvn.Enabled = false;
                nudhMinSvn.Enabled = false;
            }
            else
            {
                lblMinSvn.Enabled = true;
                nudhMinSvn.Enabled = true;
            }
            // Set Stride Size parameter to unavailable for BPM version less than 4
            if (CurrentBpmParams.BpmStructVersion < 4)
            {
                // Stride size exists from structure version 4 on.
                cmbStrideSize.Enabled = false;
                lblStrideSize.Enabled = false;
            }
            else
            {
                cmbStrideSize.Enabled = true;
                lblStrideSize.Enabled = true;
            }
            // BPM version 5 no longer allow the Index handle and offset fields for TPM 1.2 field,
            //      and remove PTT fileds due to its reference time moved to Pwrm offset and base address
            if (CurrentBpmParams.BpmStructVersion < 5)
            {
                // Below version 5 the TPM 1.2 and PTT columns are shown; from version 5 they are
                // hidden, leaving only the TPM 2.0 column visible.
                label18.Visible = true;
                nudhPceTpm12IndexHandle.Visible = true;
                nudPceTpm12DataByteOffset.Visible = true;
                nudPceTpm12FieldWidth.Visible = true;
                nudPceTpm12StartingBitPosition.Visible = true;
                label20.Visible = true;
                nudhPceTpmPttIndexHandle.Visible = true;
                nudPceTpmPttDataByteOffset.Visible = true;
                nudPceTpmPttFieldWidth.Visible = true;
                nudPceTpmPttStartingBitPosition.Visible = true;
            }
            else
            {
                label18.Visible = false;
                nudhPceTpm12IndexHandle.Visible = false;
                nudPceTpm12DataByteOffset.Visible = false;
                nudPceTpm12FieldWidth.Visible = false;
                nudPceTpm12StartingBitPosition.Visible = false;
                label20.Visible = false;
                nudhPceTpmPttIndexHandle.Visible = false;
                nudPceTpmPttDataByteOffset.Visible = false;
                nudPceTpmPttFieldWidth.Visible = false;
                nudPceTpmPttStartingBitPosition.Visible = false;
            }
            // The CNBS group needs both version 4 or later and an included platform configuration
            // element; otherwise it stays disabled regardless of its own check box.
            if(CurrentBpmParams.BpmStructVersion >= 4)
            {
                gbCnbs.Enabled = cbPceeInclude.Checked;
            }
            else gbCnbs.Enabled = false;


            gbPowerDownRequestLocation.Enabled = cbPceeInclude.Checked;
            bffPcdeFile.Enabled = cbPceeInclude.Checked;

            // Everything above depends only on the version and check boxes and is safe during
            // DisplayFile; everything below may change selections and model values, so it is
            // skipped while updateNone is set.
            if (updateNone == true)
            {
                return;
            }

            // Platform rules other than None force the cold boot set source, so this runs on a
            // full refresh or after a platform rules change.
            if (updateAll || modificationToPlatformRules)
            {
                UpdateCmbTxteColdBootSetSource();
            }
            if (updateAll || modificationToColdBootSource)
            {
                // The GUID box is editable only when the source is UseBiosInfoTable; for other
                // sources its text is left in the model but cannot be edited.
                tbTxteColdBootSetGuid.Enabled = CurrentTxte.TxtSegSource == BpmParams.TxtColdBootSetSourceEntry.UseBiosInfoTable.Value;
                UpdateCmbTxteColdBootSetHashAlg();
            }

            if (updateAll || modificationToPdReqLocation)
            {
                // "NULL" disables both the CMOS and TPM groups; only the matching group is enabled
                // for the other two locations.
                gbCmos.Enabled = (CurrentPcde.PdReqLocation == "CMOS");
                gbTpm.Enabled = (CurrentPcde.PdReqLocation == "TPM");
            }

            // Unchecking Include disables all inner TXT element controls at once without changing
            // their stored values.
            tlpTxteElementInner.Enabled = cbTxteInclude.Checked;

            // The minutes and seconds inputs are usable only when the ACM default interval is not
            // used.
            nudTxteMinutes.Enabled = nudTxteSeconds.Enabled = !(cbTxteUseAcmDefault.Checked);

            gbTxteElement.Enabled = CurrentBpmParams.BpmStructVersion >= 1;
            gbPlatformConfigurationElement.Enabled = CurrentBpmParams.BpmStructVersion >= 1;

            // These three run on every full pass because they depend on the current platform rules
            // and not on a modification flag.
            UpdateTxteExecutionProfile();
            UpdateNudTxteRefTimeLocation();
            UpdatePtt();

            // Flags are cleared only after a full pass; an early return above leaves them set for
            // the next pass.
            modificationToPlatformRules = false;
            modificationToColdBootSource = false;
            modificationToPdReqLocation = false;

            updateAll = false;
        }

        private void UpdatePtt()
        {
            // For the CnlClient, TglLkfClient and Mehlow rules the PTT NV index inputs are
            // disabled; for every other rule they are enabled.
            if(MainScreen.Instance.SelectedPlatformRules == PlatformRules.CnlClient ||
                MainScreen.Instance.SelectedPlatformRules == PlatformRules.TglLkfClient ||
                MainScreen.Instance.SelectedPlatformRules == PlatformRules.Mehlow)
            {
                nudhPceTpmPttIndexHandle.Enabled = false;
                nudPceTpmPttDataByteOffset.Enabled = false;
                nudPceTpmPttFieldWidth.Enabled = false;
                nudPceTpmPttStartingBitPosition.Enabled = false;
            }
            else
            {
                nudhPceTpmPttIndexHandle.Enabled = true;
                nudPceTpmPttDataByteOffset.Enabled = true;
                nudPceTpmPttFieldWidth.Enabled = true;
                nudPceTpmPttStartingBitPosition.Enabled = true;
            }
        }

        private void UpdateNudTxteRefTimeLocation()
        {
            // The PTT reference time CMOS offsets are editable only for the None, TbdWks,
            // EagleStream and Jacobsville rules.
            if (MainScreen.Instance.SelectedPlatformRules == PlatformRules.None ||
                MainScreen.Instance.SelectedPlatformRules == PlatformRules.TbdWks ||
                MainScreen.Instance.SelectedPlatformRules == PlatformRules.EagleStream ||
                MainScreen.Instance.SelectedPlatformRules == PlatformRules.Jacobsville)
            { 
                nudTxteRefTimeLocation0.Enabled = true;
                nudTxteRefTimeLocation1.Enabled = true;
            }
            else
            {
                nudTxteRefTimeLocation0.Enabled = false;
                nudTxteRefTimeLocation1.Enabled = false;
            }
        }

        private void UpdateCmbTxteColdBootSetSource()
        {
            // Any platform rule forces the IBB cold boot set source and locks the combo; assigning
            // SelectedItem fires the source handler, which updates the model and the hash
            // algorithm list.
            if (MainScreen.Instance.SelectedPlatformRules != PlatformRules.None)
            {
                cmbTxteColdBootSetSource.SelectedItem = BpmParams.TxtColdBootSetSourceEntry.UseIbbColdBootSet;
                cmbTxteColdBootSetSource.Enabled = false;
            }
            else
            {
                cmbTxteColdBootSetSource.Enabled = true;
            }
        }

        private void UpdateCmbTxteColdBootSetHashAlg()
        {
            // With the IBB source the hash algorithm is fixed to Null and locked. For other
            // sources it becomes editable and, when the user changed the source (updateAll false),
            // resets to SHA-256; on a file load the stored algorithm is kept.
            if (CurrentTxte.TxtSegSource == BpmParams.TxtColdBootSetSourceEntry.UseIbbColdBootSet.Value)
            {
                cmbTxteColdBootSetHashAlg.Enabled = false;
                cmbTxteColdBootSetHashAlg.SelectedItem = HashAlgorithm.Null;
            }
            else
            {
                cmbTxteColdBootSetHashAlg.Enabled = true;
                if (!updateAll)
                    cmbTxteColdBootSetHashAlg.SelectedItem = HashAlgorithm.Sha256;
            }
        }

        /// <summary>
        /// Adds an option only if it is absent, so repeated calls never duplicate it; with add
        /// false the option is removed from the list.
        /// </summary>
        private void AddOptionToCombo(ComboBox cb, object option, bool add)
        {
            if (add)
            {
                if (!cb.Items.Contains(option))
                {
                    cb.Items.Add(option);
                }
            }
            else
            {
                cb.Items.Remove(option);
            }
        }

        private void UpdateTxteExecutionProfile()
        {
            // Called on every full UpdateControls pass; AddOptionToCombo keeps this from adding
            // the Client entry more than once.
            AddOptionToCombo(cmbTxteExecutionProfile, BpmParams.TxtExecutionProfileEntry.Client, true);
        }

        /// <summary>
        /// Handler for when the platform rules change
        /// so that we can update this tab
        /// </summary>
        void Instance_PlatformRulesChangedEvent(object sender, PlatformRules platformRule)
        {
            // The model copy of the platform rules is updated before UpdateControls so later reads
            // such as the draw handler see the new value.
            if (CurrentBpmParams != null)
            {
                CurrentBpmParams.PlatformRules = MainScreen.Instance.SelectedPlatformRules;
            }

            modificationToPlatformRules = true;
            UpdateControls();
        }
        void Instance_StructVersionChangedEvent(object sender, byte structVersion)
        {
            if (CurrentBpmParams != null)
            {
                // Copies the main screen's structure version into the model; UpdateControls then
                // re-applies every version-based enable and visibility rule.
                CurrentBpmParams.BpmStructVersion = MainScreen.Instance.SelectedStructVersion;
            }

            UpdateControls();
        }

        private void cbTxteInclude_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                CurrentTxte.TxtInclude = cbTxteInclude.Checked;
            }

            // UpdateControls enables or disables the inner TXT element controls to match the new
            // Include state.
            UpdateControls();
        }

        private void cmbTxteExecutionProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // Clears bits 0-4 then ORs in the new profile masked to five bits; for example
                // flags 0x80000123 with profile 5 become 0x80000125, leaving the other fields
                // intact.
                CurrentTxte.TxtFlags &= ~((uint)0x1F);
                CurrentTxte.TxtFlags |= (uint)((cmbTxteExecutionProfile.SelectedItem as
                    BpmParams.TxtExecutionProfileEntry).Value & 0x1F);
            }
        }

        private void cmbTxteSecretsScrubbingPolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // Clears bits 5-6 then stores the policy shifted left by 5; for example policy 2
                // sets 0x40, and the mask limits the policy to 0..3.
                CurrentTxte.TxtFlags &= ~((uint)0x60);
                CurrentTxte.TxtFlags |= (uint) (((cmbTxteSecretsScrubbingPolicy.SelectedItem as
                    BpmParams.TxtSecretsScrubbingPolicyEntry).Value << 5) & 0x60);
            }
        }

        private void cbTxteDeleteAux_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                CurrentTxte.TxtFlags &= ~((uint)0x80000000);
                // Sets or clears only bit 31, leaving the profile, scrubbing and backup bits
                // unchanged.
                CurrentTxte.TxtFlags |= (cbTxteDeleteAux.Checked ? 0x80000000 : 0);
            }

        }

        private void nudMinSvn_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // The 0..0xFF range set in the constructor keeps this decimal-to-byte cast within
                // range.
                CurrentTxte.MinSvn = (byte)nudhMinSvn.Value;
            }

        }

        private void nudhTxteAcpiBaseOffset_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // The spinner range comes from BpmParams limits; the value is stored as a 16-bit
                // offset.
                CurrentTxte.AcpiBaseOffset = (ushort) nudhTxteAcpiBaseOffset.Value;
            }

        }

        private void nudhTxtePwrmBaseMmioOffset_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                CurrentTxte.PwrmBaseOffset = (uint) nudhTxtePwrmBaseMmioOffset.Value;
            }

        }

        private void cbTxteUseAcmDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                CurrentTxte.UsePdDefault = cbTxteUseAcmDefault.Checked;
            }

            // Refreshes the screen so the minutes and seconds inputs follow the ACM default
            // choice.
            UpdateControls();
        }

        private void nudTxteMinutes_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // Minutes are stored as a byte and seconds as a 16-bit value; each spinner's range
                // comes from BpmParams limits set in the constructor.
                CurrentTxte.PdMinutes = (byte) nudTxteMinutes.Value;
            }

        }

        private void nudTxteSeconds_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                CurrentTxte.PdSeconds = (ushort) nudTxteSeconds.Value;
            }

        }

        private void nudTxteRefTimeLocation0_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // These CMOS offsets are saved even when UpdateNudTxteRefTimeLocation has disabled
                // their inputs for the current platform rules.
                CurrentTxte.PttCmosOffset0 = (byte) nudTxteRefTimeLocation0.Value;
            }

        }

        private void nudTxteRefTimeLocation1_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                CurrentTxte.PttCmosOffset1 = (byte) nudTxteRefTimeLocation1.Value;
            }

        }

        private void cmbTxteColdBootSetSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // The model is updated first because UpdateControls, called below, reads
                // TxtSegSource to decide the GUID and hash algorithm state.
                CurrentTxte.TxtSegSource = (cmbTxteColdBootSetSource.SelectedItem as
                    BpmParams.TxtColdBootSetSourceEntry).Value;
            }

            // Null is a valid hash algorithm only for the IBB cold boot set, so it is inserted at
            // index 0 for that source and removed for others; removing it can clear the current
            // selection, which the hash handler tolerates.
            if (cmbTxteColdBootSetSource.SelectedItem.Equals(BpmParams.TxtColdBootSetSourceEntry.UseIbbColdBootSet))
            {
                if (!cmbTxteColdBootSetHashAlg.Items.Contains(HashAlgorithm.Null))
                {
                    cmbTxteColdBootSetHashAlg.Items.Insert(0, HashAlgorithm.Null);
                }
            }
            else
            {
                if (cmbTxteColdBootSetHashAlg.Items.Contains(HashAlgorithm.Null))
                {
                    cmbTxteColdBootSetHashAlg.Items.Remove(HashAlgorithm.Null);
                }
            }

            // Marks the source as changed so UpdateControls re-evaluates the GUID box and hash
            // algorithm; during DisplayFile that work is deferred by updateNone.
            modificationToColdBootSource = true;
            UpdateControls();
        }

        private void cmbTxteColdBootSetHashAlg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check covers the moment when the list change above leaves no item selected.
            if (CurrentTxte != null && cmbTxteColdBootSetHashAlg.SelectedItem != null)
            {
                // The algorithm id is stored as a 16-bit value.
                CurrentTxte.TxtSegHashAlgID = (ushort) (cmbTxteColdBootSetHashAlg.SelectedItem as HashAlgorithm).Id;

                // Print out a warning if sha1 is selected
                if (cmbTxteColdBootSetHashAlg.SelectedItem == HashAlgorithm.Sha1)
                    Utilities.DisplayWarningMessage(this, "SHA1 is not recommended and won’t be valid unless if the platform has a TPM1.2 device");
            }

        }

        private void tbTxteColdBootSetGuid_Validated(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // Writing on Validated rather than on every keystroke stores the GUID text only
                // once focus leaves the box; the text is stored as typed, without parsing.
                CurrentTxte.TxtSegGuid = tbTxteColdBootSetGuid.Text;
            }

        }

        private void cmbPcePowerDownRequestLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                // Stores the chosen location string and flags it so UpdateControls switches the
                // CMOS and TPM groups on the next pass.
                CurrentPcde.PdReqLocation = (string) cmbPcePowerDownRequestLocation.SelectedItem;
            }

            modificationToPdReqLocation = true;
            UpdateControls();
        }

        private void nudhPceCmosIndexRegisterAddr_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                // CMOS register addresses are stored as 16-bit values; bit field width, position
                // and index offset below are stored as bytes, each within the spinner range set
                // from BpmParams.
                CurrentPcde.CmosIndexRegister = (ushort) nudhPceCmosIndexRegisterAddr.Value;
            }

        }

        private void nudhPceCmosDataRegisterAddr_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.CmosDataRegister = (ushort) nudhPceCmosDataRegisterAddr.Value;
            }

        }

        private void nudPceCmosBitFieldWidth_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.CmosBitFieldWidth = (byte) nudPceCmosBitFieldWidth.Value;
            }

        }

        private void nudPceCmosStartingBitPosition_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.CmosBitFieldPosition = (byte) nudPceCmosStartingBitPosition.Value;
            }

        }

        private void nudPceCmosIndexOffset_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.CmosIndexOffset = (byte) nudPceCmosIndexOffset.Value;
            }

        }

        private void nudhPceTpm12IndexHandle_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                // TpmLoc slot 0 holds the TPM 1.2 location; handles are 32-bit, byte offsets,
                // widths and positions are bytes.
                CurrentPcde.TpmLoc[0].IndexHandle = (uint) nudhPceTpm12IndexHandle.Value;
            }

        }

        private void nudPceTpm12DataByteOffset_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[0].DataByteOffset = (byte) nudPceTpm12DataByteOffset.Value;
            }

        }

        private void nudPceTpm12FieldWidth_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[0].BitFieldWidth = (byte) nudPceTpm12FieldWidth.Value;
            }

        }

        private void nudPceTpm12StartingBitPosition_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[0].BitFieldPosition = (byte) nudPceTpm12StartingBitPosition.Value;
            }

        }

        private void nudhPceTpm20IndexHandle_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                // TpmLoc slot 1 holds the TPM 2.0 location, edited with the same value sizes as
                // slot 0.
                CurrentPcde.TpmLoc[1].IndexHandle = (uint) nudhPceTpm20IndexHandle.Value;
            }

        }

        private void nudPceTpm20DataByteOffset_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[1].DataByteOffset = (byte) nudPceTpm20DataByteOffset.Value;
            }

        }

        private void nudPceTpm20FieldWidth_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[1].BitFieldWidth = (byte) nudPceTpm20FieldWidth.Value;
            }

        }

        private void nudPceTpm20StartingBitPosition_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[1].BitFieldPosition = (byte) nudPceTpm20StartingBitPosition.Value;
            }

        }

        private void nudhPceTpmPttIndexHandle_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                // TpmLoc slot 2 holds the PTT location; its inputs are hidden from structure
                // version 5 and disabled for some platform rules, but any change still lands here.
                CurrentPcde.TpmLoc[2].IndexHandle = (uint) nudhPceTpmPttIndexHandle.Value;
            }

        }

        private void nudPceTpmPttDataByteOffset_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[2].DataByteOffset = (byte) nudPceTpmPttDataByteOffset.Value;
            }

        }

        private void nudPceTpmPttFieldWidth_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[2].BitFieldWidth = (byte) nudPceTpmPttFieldWidth.Value;
            }

        }

        private void nudPceTpmPttStartingBitPosition_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null)
            {
                CurrentPcde.TpmLoc[2].BitFieldPosition = (byte) nudPceTpmPttStartingBitPosition.Value;
            }

        }

        private void cmbStrideSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // Stores the numeric value of the chosen stride entry, read back in DisplayFile
                // through StrideSizeEntry.FromValue.
                BpmParams.StrideSizeEntry strideSizeItem = (BpmParams.StrideSizeEntry)cmbStrideSize.SelectedItem;
                CurrentTxte.TxtStrideSize = strideSizeItem.Value;
            }
        }

        private void cmbBackupPolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CurrentTxte != null)
            {
                // Each case sets bit 7 (value 128) and bit 8 (value 256) of TxtFlags, and the XOR
                // steps clear a bit only after checking it is set, since an unconditional XOR
                // would set it instead.
                switch (cmbBackupPolicy.SelectedItem as string)
                {
                    case Backup_Default:
                        // Default clears both bits: flags % 512 > 255 means bit 8 is set and XOR
                        // with 256 clears it; flags % 256 > 127 means bit 7 is set and XOR with
                        // 128 clears it.
                        if (CurrentTxte.TxtFlags % 512 > 255)
                            CurrentTxte.TxtFlags ^= 512 - 256;
                        if (CurrentTxte.TxtFlags % 256 > 127)
                            CurrentTxte.TxtFlags ^= 256 - 128;
                        break;

                    case Backup_PowerDown:
                        // Power Down clears bit 8 and sets bit 7, so for example 0x100 becomes
                        // 0x80.
                        if (CurrentTxte.TxtFlags % 512 > 255)
                            CurrentTxte.TxtFlags ^= 512 - 256;
                        CurrentTxte.TxtFlags |= 128;
                        break;

                    case Backup_UnbreakableShutdown:
                        // Unbreakable Shutdown sets bit 8 and clears bit 7, so for example 0x80
                        // becomes 0x100.
                        CurrentTxte.TxtFlags |= 256;
                        if (CurrentTxte.TxtFlags % 256 > 127)
                            CurrentTxte.TxtFlags ^= 256 - 128;
                        break;

                    case Backup_Pfr:
                        // PFR Recovery ends with both bits set, giving 0x180 in the low nine bits,
                        // which DisplayFile decodes back to PFR.
                        if (CurrentTxte.TxtFlags % 512 > 255)
                            CurrentTxte.TxtFlags ^= 512 - 256;
                        if (CurrentTxte.TxtFlags % 256 > 127)
                            CurrentTxte.TxtFlags ^= 256 - 128;
                        CurrentTxte.TxtFlags |= 128;
                        CurrentTxte.TxtFlags |= 256;
                        break;

                    default: break;
                }
            }
        }

        private void nudhCnbsBase_ValueChanged(object sender, EventArgs e)
        {
            // Base and size are stored as 32-bit values within the BpmParams ranges set on the
            // spinners.
            if (CurrentPcde != null) CurrentPcde.Cnbs.Base = (uint)nudhCnbsBase.Value;
        }

        private void nudhCnbsSize_ValueChanged(object sender, EventArgs e)
        {
            if (CurrentPcde != null) CurrentPcde.Cnbs.Size = (uint)nudhCnbsSize.Value;
        }

        private void cbPceeInclude_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the model and the dependent groups directly, mirroring the enable rules in
            // UpdateControls, without running a full refresh.
            CurrentPcde.PcdInclude = cbPceeInclude.Checked;
            bffPcdeFile.Enabled = cbPceeInclude.Checked;
            gbPowerDownRequestLocation.Enabled = cbPceeInclude.Checked;

            // CNBS exists only from structure version 4 on, so below that the group keeps the
            // disabled state UpdateControls gave it.
            if (CurrentBpmParams.BpmStructVersion >= 4)
            {
                gbCnbs.Enabled = cbPceeInclude.Checked;
            }
        }

        private void cbCnbsInclude_CheckedChanged(object sender, EventArgs e)
        {
            // The base and size inputs follow the Include CNBS box, matching the initial state set
            // at the end of the constructor.
            lblCnbBase.Enabled = cbCnbsInclude.Checked;
            lblCnbSize.Enabled = cbCnbsInclude.Checked;
            nudhCnbsBase.Enabled = cbCnbsInclude.Checked;
            nudhCnbsSize.Enabled = cbCnbsInclude.Checked;

            CurrentPcde.Cnbs.Include = cbCnbsInclude.Checked;
        }

        #endregion Helpers

        #endregion Event Handlers
    }
}
