using System;

namespace BpmGen2GUI
{
    partial class BPMScreen1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbBPMRevision;
        private System.Windows.Forms.TableLayoutPanel tblBpmRevision;
        private System.Windows.Forms.NumericUpDown nudBpmRevision;
        private System.Windows.Forms.GroupBox gbBPMSVN;
        private System.Windows.Forms.NumericUpDown nudBpmSVN;
        private System.Windows.Forms.GroupBox gbAcmSVN;
        private System.Windows.Forms.NumericUpDown nudAcmSVN;
        private System.Windows.Forms.GroupBox gbAdditionalNemPages;
        private System.Windows.Forms.NumericUpDown nudAdditionalNemPages;
        private System.Windows.Forms.GroupBox gbIbbSets;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tlpIBBSetsSub1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudIbbNumberOfSets;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbIbbDisplayCurrentSet;
        private System.Windows.Forms.CheckBox cbIbbIncludeInBpm;
        private System.Windows.Forms.TableLayoutPanel tlpIBBSetsSub2;
        private System.Windows.Forms.Label lblIbbPbetValue;
        private System.Windows.Forms.Label lblIbbMchBar;
        private System.Windows.Forms.NumericUpDown nudIbbPbetValue;
        private System.Windows.Forms.Label label5;
        private HexNumericUpDown nudhIbbMchBar;
        private System.Windows.Forms.GroupBox gbIbbHashAlg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.ComboBox cmbIbbHashAlgMeasured;
        private System.Windows.Forms.ComboBox cmbIbbHashAlgNotMeasured;
        private System.Windows.Forms.Label lblPostIbbHash;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TableLayoutPanel tlpIbbSeg;
        private System.Windows.Forms.Label lblIbbEntryPoint;
        private System.Windows.Forms.Label lblIbbSegmentsSource;
        private System.Windows.Forms.ComboBox cmbIbbSegmentsSource;
        private System.Windows.Forms.Label lblIbbGuid;
        private HexNumericUpDown nudhIbbEntryPoint;
        private System.Windows.Forms.TextBox tbIbbGuid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox cbIbbEnableDmaProtection;
        private System.Windows.Forms.GroupBox gbIbbDmaProtection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.CheckBox cbIbbCalculateFromIbbSet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private HexNumericUpDown nudhIbbVtdBar;
        private HexNumericUpDown nudhIbbDmaBase0;
        private HexNumericUpDown nudhIbbDmaLimit0;
        private HexNumericUpDown nudhIbbDmaBase1;
        private HexNumericUpDown nudhIbbDmaLimit1;
        private System.Windows.Forms.Label lblIbbEnableDmaProtection;
        private System.Windows.Forms.ComboBox cmbIbbPostHashSource;
        private System.Windows.Forms.Button btnIbbPostHashBrowse;
        private System.Windows.Forms.TextBox tbIbbPostHashFilename;
        private System.Windows.Forms.GroupBox gbObb;
        private System.Windows.Forms.TableLayoutPanel tlpObbHash;
        private System.Windows.Forms.Label lblObbHashAlg;
        private System.Windows.Forms.ComboBox cmbObbHashAlg;
        private System.Windows.Forms.Label lblObbSource;
        private System.Windows.Forms.ComboBox cmbObbSource;
        private System.Windows.Forms.TableLayoutPanel tlpObbAddDel;
        private System.Windows.Forms.Label lblObbNumGuids;
        private System.Windows.Forms.Label lblObbEditGuid;
        private System.Windows.Forms.TextBox tbObbNumGuids;
        private System.Windows.Forms.ComboBox cmbObbEditGuid;
        private System.Windows.Forms.Button btnObbAdd;
        private System.Windows.Forms.Button btnObbDel;
        private BrowseForFile bffObbFile;
        private System.Windows.Forms.TableLayoutPanel tlpObbText;
        private System.Windows.Forms.Label lblObbGuid;
        private System.Windows.Forms.TextBox tbObbGuid;
        private System.Windows.Forms.Label lblObbDesc;
        private System.Windows.Forms.TextBox tbObbDesc;
        private System.Windows.Forms.CheckBox cbFullFvHash;
        private System.Windows.Forms.Button btnConfigManualIbb;
        private System.Windows.Forms.Button btnIbbFlags;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.gbObb = new System.Windows.Forms.GroupBox();
            this.tlpObbText = new System.Windows.Forms.TableLayoutPanel();
            this.lblObbGuid = new System.Windows.Forms.Label();
            this.tbObbGuid = new System.Windows.Forms.TextBox();
            this.lblObbDesc = new System.Windows.Forms.Label();
            this.tbObbDesc = new System.Windows.Forms.TextBox();
            this.tlpObbAddDel = new System.Windows.Forms.TableLayoutPanel();
            this.lblObbNumGuids = new System.Windows.Forms.Label();
            this.lblObbEditGuid = new System.Windows.Forms.Label();
            this.tbObbNumGuids = new System.Windows.Forms.TextBox();
            this.cmbObbEditGuid = new System.Windows.Forms.ComboBox();
            this.btnObbAdd = new System.Windows.Forms.Button();
            this.btnObbDel = new System.Windows.Forms.Button();
            this.cbFullFvHash = new System.Windows.Forms.CheckBox();
            this.tlpObbHash = new System.Windows.Forms.TableLayoutPanel();
            this.lblObbHashAlg = new System.Windows.Forms.Label();
            this.cmbObbHashAlg = new System.Windows.Forms.ComboBox();
            this.lblObbSource = new System.Windows.Forms.Label();
            this.cmbObbSource = new System.Windows.Forms.ComboBox();
            this.bffObbFile = new BrowseForFile();
            this.gbBPMRevision = new System.Windows.Forms.GroupBox();
            this.tblBpmRevision = new System.Windows.Forms.TableLayoutPanel();
            this.nudBpmRevision = new System.Windows.Forms.NumericUpDown();
            this.gbBPMSVN = new System.Windows.Forms.GroupBox();
            this.nudBpmSVN = new System.Windows.Forms.NumericUpDown();
            this.gbAcmSVN = new System.Windows.Forms.GroupBox();
            this.nudAcmSVN = new System.Windows.Forms.NumericUpDown();
            this.gbIbbSets = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpIBBSetsSub1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nudIbbNumberOfSets = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbIbbDisplayCurrentSet = new System.Windows.Forms.ComboBox();
            this.cbIbbIncludeInBpm = new System.Windows.Forms.CheckBox();
            this.tlpIBBSetsSub2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIbbPbetValue = new System.Windows.Forms.Label();
            this.lblIbbMchBar = new System.Windows.Forms.Label();
            this.nudIbbPbetValue = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudhIbbMchBar = new BpmGen2GUI.HexNumericUpDown();
            this.btnIbbFlags = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cbIbbEnableDmaProtection = new System.Windows.Forms.CheckBox();
            this.gbIbbDmaProtection = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cbIbbCalculateFromIbbSet = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nudhIbbVtdBar = new BpmGen2GUI.HexNumericUpDown();
            this.nudhIbbDmaBase0 = new BpmGen2GUI.HexNumericUpDown();
            this.nudhIbbDmaLimit0 = new BpmGen2GUI.HexNumericUpDown();
            this.nudhIbbDmaBase1 = new BpmGen2GUI.HexNumericUpDown();
            this.nudhIbbDmaLimit1 = new BpmGen2GUI.HexNumericUpDown();
            this.lblIbbEnableDmaProtection = new System.Windows.Forms.Label();
            this.tlpIbbSeg = new System.Windows.Forms.TableLayoutPanel();
            this.lblIbbEntryPoint = new System.Windows.Forms.Label();
            this.lblIbbSegmentsSource = new System.Windows.Forms.Label();
            this.cmbIbbSegmentsSource = new System.Windows.Forms.ComboBox();
            this.lblIbbGuid = new System.Windows.Forms.Label();
            this.nudhIbbEntryPoint = new BpmGen2GUI.HexNumericUpDown();
            this.tbIbbGuid = new System.Windows.Forms.TextBox();
            this.btnConfigManualIbb = new System.Windows.Forms.Button();
            this.gbIbbHashAlg = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbIbbHashAlgMeasured = new System.Windows.Forms.ComboBox();
            this.cmbIbbHashAlgNotMeasured = new System.Windows.Forms.ComboBox();
            this.lblPostIbbHash = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbIbbPostHashSource = new System.Windows.Forms.ComboBox();
            this.btnIbbPostHashBrowse = new System.Windows.Forms.Button();
            this.tbIbbPostHashFilename = new System.Windows.Forms.TextBox();
            this.gbAdditionalNemPages = new System.Windows.Forms.GroupBox();
            this.nudAdditionalNemPages = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbObb.SuspendLayout();
            this.tlpObbText.SuspendLayout();
            this.tlpObbAddDel.SuspendLayout();
            this.tlpObbHash.SuspendLayout();
            this.gbBPMRevision.SuspendLayout();
            this.tblBpmRevision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBpmRevision)).BeginInit();
            this.gbBPMSVN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBpmSVN)).BeginInit();
            this.gbAcmSVN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcmSVN)).BeginInit();
            this.gbIbbSets.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlpIBBSetsSub1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIbbNumberOfSets)).BeginInit();
            this.tlpIBBSetsSub2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIbbPbetValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbMchBar)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbIbbDmaProtection.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbVtdBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaBase0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaLimit0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaLimit1)).BeginInit();
            this.tlpIbbSeg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbEntryPoint)).BeginInit();
            this.gbIbbHashAlg.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbAdditionalNemPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAdditionalNemPages)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbObb, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbBPMRevision, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbBPMSVN, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbAcmSVN, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbIbbSets, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbAdditionalNemPages, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 729);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbObb
            // 
            this.gbObb.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.gbObb, 5);
            this.gbObb.Controls.Add(this.tlpObbText);
            this.gbObb.Controls.Add(this.tlpObbAddDel);
            this.gbObb.Controls.Add(this.tlpObbHash);
            this.gbObb.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbObb.Location = new System.Drawing.Point(3, 477);
            this.gbObb.Name = "gbObb";
            this.tableLayoutPanel1.SetRowSpan(this.gbObb, 2);
            this.gbObb.Size = new System.Drawing.Size(618, 105);
            this.gbObb.TabIndex = 8;
            this.gbObb.TabStop = false;
            this.gbObb.Text = "OBB";
            // 
            // tlpObbText
            // 
            this.tlpObbText.AutoSize = true;
            this.tlpObbText.ColumnCount = 4;
            this.tlpObbText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbText.Controls.Add(this.lblObbGuid, 0, 0);
            this.tlpObbText.Controls.Add(this.tbObbGuid, 1, 0);
            this.tlpObbText.Controls.Add(this.lblObbDesc, 2, 0);
            this.tlpObbText.Controls.Add(this.tbObbDesc, 3, 0);
            this.tlpObbText.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpObbText.Location = new System.Drawing.Point(3, 76);
            this.tlpObbText.Name = "tlpObbText";
            this.tlpObbText.RowCount = 1;
            this.tlpObbText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObbText.Size = new System.Drawing.Size(612, 26);
            this.tlpObbText.TabIndex = 2;
            // 
            // lblObbGuid
            // 
            this.lblObbGuid.AutoSize = true;
            this.lblObbGuid.Location = new System.Drawing.Point(3, 6);
            this.lblObbGuid.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblObbGuid.Name = "lblObbGuid";
            this.lblObbGuid.Size = new System.Drawing.Size(40, 15);
            this.lblObbGuid.TabIndex = 0;
            this.lblObbGuid.Text = "GUID:";
            // 
            // tbObbGuid
            // 
            this.tbObbGuid.Location = new System.Drawing.Point(49, 3);
            this.tbObbGuid.MaxLength = 36;
            this.tbObbGuid.Name = "tbObbGuid";
            this.tbObbGuid.Size = new System.Drawing.Size(250, 20);
            this.tbObbGuid.TabIndex = 1;
            this.tbObbGuid.TextChanged += new System.EventHandler(this.tbObbGuid_TextChanged);
            // 
            // lblObbDesc
            // 
            this.lblObbDesc.AutoSize = true;
            this.lblObbDesc.Location = new System.Drawing.Point(305, 6);
            this.lblObbDesc.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblObbDesc.Name = "lblObbDesc";
            this.lblObbDesc.Size = new System.Drawing.Size(72, 15);
            this.lblObbDesc.TabIndex = 2;
            this.lblObbDesc.Text = "Description:";
            // 
            // tbObbDesc
            // 
            this.tbObbDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbObbDesc.Location = new System.Drawing.Point(383, 3);
            this.tbObbDesc.MaxLength = 24;
            this.tbObbDesc.Name = "tbObbDesc";
            this.tbObbDesc.Size = new System.Drawing.Size(238, 20);
            this.tbObbDesc.TabIndex = 3;
            this.tbObbDesc.TextChanged += new System.EventHandler(this.tbObbDesc_TextChanged);
            // 
            // tlpObbAddDel
            // 
            this.tlpObbAddDel.ColumnCount = 7;
            this.tlpObbAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbAddDel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbAddDel.Controls.Add(this.lblObbNumGuids, 1, 0);
            this.tlpObbAddDel.Controls.Add(this.lblObbEditGuid, 3, 0);
            this.tlpObbAddDel.Controls.Add(this.tbObbNumGuids, 2, 0);
            this.tlpObbAddDel.Controls.Add(this.cmbObbEditGuid, 4, 0);
            this.tlpObbAddDel.Controls.Add(this.btnObbAdd, 5, 0);
            this.tlpObbAddDel.Controls.Add(this.btnObbDel, 6, 0);
            this.tlpObbAddDel.Controls.Add(this.cbFullFvHash, 0, 0);
            this.tlpObbAddDel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpObbAddDel.Location = new System.Drawing.Point(3, 46);
            this.tlpObbAddDel.Name = "tlpObbAddDel";
            this.tlpObbAddDel.RowCount = 1;
            this.tlpObbAddDel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpObbAddDel.Size = new System.Drawing.Size(612, 30);
            this.tlpObbAddDel.TabIndex = 1;
            // 
            // lblObbNumGuids
            // 
            this.lblObbNumGuids.AutoSize = true;
            this.lblObbNumGuids.Location = new System.Drawing.Point(109, 6);
            this.lblObbNumGuids.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblObbNumGuids.Name = "lblObbNumGuids";
            this.lblObbNumGuids.Size = new System.Drawing.Size(53, 15);
            this.lblObbNumGuids.TabIndex = 0;
            this.lblObbNumGuids.Text = "# GUIDs";
            // 
            // lblObbEditGuid
            // 
            this.lblObbEditGuid.AutoSize = true;
            this.lblObbEditGuid.Location = new System.Drawing.Point(214, 6);
            this.lblObbEditGuid.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblObbEditGuid.Name = "lblObbEditGuid";
            this.lblObbEditGuid.Size = new System.Drawing.Size(64, 15);
            this.lblObbEditGuid.TabIndex = 1;
            this.lblObbEditGuid.Text = "Edit GUID:";
            // 
            // tbObbNumGuids
            // 
            this.tbObbNumGuids.Enabled = false;
            this.tbObbNumGuids.Location = new System.Drawing.Point(168, 3);
            this.tbObbNumGuids.Name = "tbObbNumGuids";
            this.tbObbNumGuids.ReadOnly = true;
            this.tbObbNumGuids.Size = new System.Drawing.Size(40, 20);
            this.tbObbNumGuids.TabIndex = 2;
            // 
            // cmbObbEditGuid
            // 
            this.cmbObbEditGuid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObbEditGuid.FormattingEnabled = true;
            this.cmbObbEditGuid.Location = new System.Drawing.Point(284, 3);
            this.cmbObbEditGuid.Name = "cmbObbEditGuid";
            this.cmbObbEditGuid.Size = new System.Drawing.Size(40, 21);
            this.cmbObbEditGuid.TabIndex = 3;
            this.cmbObbEditGuid.SelectedIndexChanged += new System.EventHandler(this.cmbObbEditGuid_SelectedIndexChanged);
            // 
            // btnObbAdd
            // 
            this.btnObbAdd.Location = new System.Drawing.Point(330, 3);
            this.btnObbAdd.Name = "btnObbAdd";
            this.btnObbAdd.Size = new System.Drawing.Size(75, 23);
            this.btnObbAdd.TabIndex = 4;
            this.btnObbAdd.Text = "Add";
            this.btnObbAdd.UseVisualStyleBackColor = true;
            this.btnObbAdd.Click += new System.EventHandler(this.btnObbAdd_Click);
            // 
            // btnObbDel
            // 
            this.btnObbDel.Location = new System.Drawing.Point(411, 3);
            this.btnObbDel.Name = "btnObbDel";
            this.btnObbDel.Size = new System.Drawing.Size(75, 23);
            this.btnObbDel.TabIndex = 5;
            this.btnObbDel.Text = "Delete";
            this.btnObbDel.UseVisualStyleBackColor = true;
            this.btnObbDel.Click += new System.EventHandler(this.btnObbDel_Click);
            // 
            // cbFullFvHash
            // 
            this.cbFullFvHash.AutoSize = true;
            this.cbFullFvHash.Location = new System.Drawing.Point(5, 5);
            this.cbFullFvHash.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
            this.cbFullFvHash.Name = "cbFullFvHash";
            this.cbFullFvHash.Size = new System.Drawing.Size(98, 19);
            this.cbFullFvHash.TabIndex = 6;
            this.cbFullFvHash.Text = "Full FV Hash";
            this.cbFullFvHash.UseVisualStyleBackColor = true;
            this.cbFullFvHash.CheckedChanged += new System.EventHandler(this.cbFullFvHash_CheckedChanged);
            // 
            // tlpObbHash
            // 
            this.tlpObbHash.ColumnCount = 5;
            this.tlpObbHash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbHash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbHash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbHash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbHash.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpObbHash.Controls.Add(this.lblObbHashAlg, 0, 0);
            this.tlpObbHash.Controls.Add(this.cmbObbHashAlg, 1, 0);
            this.tlpObbHash.Controls.Add(this.lblObbSource, 2, 0);
            this.tlpObbHash.Controls.Add(this.cmbObbSource, 3, 0);
            this.tlpObbHash.Controls.Add(this.bffObbFile, 4, 0);
            this.tlpObbHash.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpObbHash.Location = new System.Drawing.Point(3, 16);
            this.tlpObbHash.Name = "tlpObbHash";
            this.tlpObbHash.RowCount = 1;
            this.tlpObbHash.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpObbHash.Size = new System.Drawing.Size(612, 30);
            this.tlpObbHash.TabIndex = 0;
            // 
            // lblObbHashAlg
            // 
            this.lblObbHashAlg.AutoSize = true;
            this.lblObbHashAlg.Location = new System.Drawing.Point(3, 6);
            this.lblObbHashAlg.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblObbHashAlg.Name = "lblObbHashAlg";
            this.lblObbHashAlg.Size = new System.Drawing.Size(59, 15);
            this.lblObbHashAlg.TabIndex = 0;
            this.lblObbHashAlg.Text = "Hash Alg:";
            // 
            // cmbObbHashAlg
            // 
            this.cmbObbHashAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObbHashAlg.FormattingEnabled = true;
            this.cmbObbHashAlg.Location = new System.Drawing.Point(68, 3);
            this.cmbObbHashAlg.Name = "cmbObbHashAlg";
            this.cmbObbHashAlg.Size = new System.Drawing.Size(78, 21);
            this.cmbObbHashAlg.TabIndex = 1;
            this.cmbObbHashAlg.SelectedIndexChanged += new System.EventHandler(this.cmbObbHashAlg_SelectedIndexChanged);
            // 
            // lblObbSource
            // 
            this.lblObbSource.AutoSize = true;
            this.lblObbSource.Location = new System.Drawing.Point(152, 6);
            this.lblObbSource.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblObbSource.Name = "lblObbSource";
            this.lblObbSource.Size = new System.Drawing.Size(49, 15);
            this.lblObbSource.TabIndex = 2;
            this.lblObbSource.Text = "Source:";
            // 
            // cmbObbSource
            // 
            this.cmbObbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbObbSource.FormattingEnabled = true;
            this.cmbObbSource.Location = new System.Drawing.Point(207, 3);
            this.cmbObbSource.Name = "cmbObbSource";
            this.cmbObbSource.Size = new System.Drawing.Size(110, 21);
            this.cmbObbSource.TabIndex = 3;
            this.cmbObbSource.SelectedIndexChanged += new System.EventHandler(this.cmbObbSource_SelectedIndexChanged);
            // 
            // bffObbFile
            // 
            this.bffObbFile.AutoSize = true;
            this.bffObbFile.bffFilename = "";
            this.bffObbFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bffObbFile.FileFilters = "PEM Files(*.pem)|*.pem|BIN Files(*.bin)|*.bin|BAT Files(*.bat)|*.bat|DAT Files" +
    "(*.dat)|*.dat|HASH Files(*.hash)|*.hash|SIG Files(*.sig)|*.sig|All Files (.*)|*." +
    "*";
            this.bffObbFile.lblFName = "Filename:";
            this.bffObbFile.Location = new System.Drawing.Point(323, 0);
            this.bffObbFile.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.bffObbFile.Name = "bffObbFile";
            this.bffObbFile.Size = new System.Drawing.Size(286, 29);
            this.bffObbFile.TabIndex = 4;
            this.bffObbFile.UseSaveFileDialog = false;
            this.bffObbFile.FileChanged += new System.EventHandler(this.bffObbFile_FileChanged);
            // 
            // gbBPMRevision
            // 
            this.gbBPMRevision.Controls.Add(this.tblBpmRevision);
            this.gbBPMRevision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBPMRevision.Location = new System.Drawing.Point(3, 3);
            this.gbBPMRevision.Name = "gbBPMRevision";
            this.gbBPMRevision.Size = new System.Drawing.Size(100, 41);
            this.gbBPMRevision.TabIndex = 1;
            this.gbBPMRevision.TabStop = false;
            this.gbBPMRevision.Text = "BPM Revision";
            // 
            // tblBpmRevision
            // 
            this.tblBpmRevision.ColumnCount = 1;
            this.tblBpmRevision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.63158F));
            this.tblBpmRevision.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.36842F));
            this.tblBpmRevision.Controls.Add(this.nudBpmRevision, 0, 0);
            this.tblBpmRevision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBpmRevision.Location = new System.Drawing.Point(3, 16);
            this.tblBpmRevision.Name = "tblBpmRevision";
            this.tblBpmRevision.RowCount = 1;
            this.tblBpmRevision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBpmRevision.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblBpmRevision.Size = new System.Drawing.Size(94, 22);
            this.tblBpmRevision.TabIndex = 1;
            // 
            // nudBpmRevision
            // 
            this.nudBpmRevision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudBpmRevision.Location = new System.Drawing.Point(0, 0);
            this.nudBpmRevision.Margin = new System.Windows.Forms.Padding(0);
            this.nudBpmRevision.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBpmRevision.Name = "nudBpmRevision";
            this.nudBpmRevision.Size = new System.Drawing.Size(94, 20);
            this.nudBpmRevision.TabIndex = 1;
            this.nudBpmRevision.ValueChanged += new System.EventHandler(this.nudBpmRevision_ValueChanged);
            // 
            // gbBPMSVN
            // 
            this.gbBPMSVN.Controls.Add(this.nudBpmSVN);
            this.gbBPMSVN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBPMSVN.Location = new System.Drawing.Point(109, 3);
            this.gbBPMSVN.Name = "gbBPMSVN";
            this.gbBPMSVN.Size = new System.Drawing.Size(80, 41);
            this.gbBPMSVN.TabIndex = 2;
            this.gbBPMSVN.TabStop = false;
            this.gbBPMSVN.Text = "BPM SVN";
            // 
            // nudBpmSVN
            // 
            this.nudBpmSVN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudBpmSVN.Location = new System.Drawing.Point(3, 16);
            this.nudBpmSVN.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudBpmSVN.Name = "nudBpmSVN";
            this.nudBpmSVN.Size = new System.Drawing.Size(74, 20);
            this.nudBpmSVN.TabIndex = 0;
            this.nudBpmSVN.ValueChanged += new System.EventHandler(this.nudBpmSVN_ValueChanged);
            // 
            // gbAcmSVN
            // 
            this.gbAcmSVN.Controls.Add(this.nudAcmSVN);
            this.gbAcmSVN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAcmSVN.Location = new System.Drawing.Point(195, 3);
            this.gbAcmSVN.Name = "gbAcmSVN";
            this.gbAcmSVN.Size = new System.Drawing.Size(80, 41);
            this.gbAcmSVN.TabIndex = 3;
            this.gbAcmSVN.TabStop = false;
            this.gbAcmSVN.Text = "ACM SVN";
            // 
            // nudAcmSVN
            // 
            this.nudAcmSVN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudAcmSVN.Location = new System.Drawing.Point(3, 16);
            this.nudAcmSVN.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudAcmSVN.Name = "nudAcmSVN";
            this.nudAcmSVN.Size = new System.Drawing.Size(74, 20);
            this.nudAcmSVN.TabIndex = 0;
            this.nudAcmSVN.ValueChanged += new System.EventHandler(this.nudAcmSVN_ValueChanged);
            // 
            // gbIbbSets
            // 
            this.gbIbbSets.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.gbIbbSets, 5);
            this.gbIbbSets.Controls.Add(this.tableLayoutPanel2);
            this.gbIbbSets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbIbbSets.Location = new System.Drawing.Point(3, 50);
            this.gbIbbSets.Name = "gbIbbSets";
            this.gbIbbSets.Size = new System.Drawing.Size(618, 421);
            this.gbIbbSets.TabIndex = 5;
            this.gbIbbSets.TabStop = false;
            this.gbIbbSets.Text = "IBB Sets";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tlpIBBSetsSub1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tlpIBBSetsSub2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tlpIbbSeg, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.gbIbbHashAlg, 0, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(612, 402);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tlpIBBSetsSub1
            // 
            this.tlpIBBSetsSub1.ColumnCount = 7;
            this.tlpIBBSetsSub1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpIBBSetsSub1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.tlpIBBSetsSub1.Controls.Add(this.label1, 0, 0);
            this.tlpIBBSetsSub1.Controls.Add(this.nudIbbNumberOfSets, 1, 0);
            this.tlpIBBSetsSub1.Controls.Add(this.label2, 3, 0);
            this.tlpIBBSetsSub1.Controls.Add(this.cmbIbbDisplayCurrentSet, 4, 0);
            this.tlpIBBSetsSub1.Controls.Add(this.cbIbbIncludeInBpm, 5, 0);
            this.tlpIBBSetsSub1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIBBSetsSub1.Location = new System.Drawing.Point(0, 0);
            this.tlpIBBSetsSub1.Margin = new System.Windows.Forms.Padding(0);
            this.tlpIBBSetsSub1.Name = "tlpIBBSetsSub1";
            this.tlpIBBSetsSub1.RowCount = 2;
            this.tlpIBBSetsSub1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpIBBSetsSub1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpIBBSetsSub1.Size = new System.Drawing.Size(612, 30);
            this.tlpIBBSetsSub1.TabIndex = 0;
            this.tlpIBBSetsSub1.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpIBBSetsSub1_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Sets:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudIbbNumberOfSets
            // 
            this.nudIbbNumberOfSets.Location = new System.Drawing.Point(104, 3);
            this.nudIbbNumberOfSets.Name = "nudIbbNumberOfSets";
            this.nudIbbNumberOfSets.Size = new System.Drawing.Size(44, 20);
            this.nudIbbNumberOfSets.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(174, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 29);
            this.label2.TabIndex = 2;
            this.label2.Text = "Display/Edit Set:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIbbDisplayCurrentSet
            // 
            this.cmbIbbDisplayCurrentSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIbbDisplayCurrentSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIbbDisplayCurrentSet.FormattingEnabled = true;
            this.cmbIbbDisplayCurrentSet.Location = new System.Drawing.Point(275, 3);
            this.cmbIbbDisplayCurrentSet.Name = "cmbIbbDisplayCurrentSet";
            this.cmbIbbDisplayCurrentSet.Size = new System.Drawing.Size(150, 21);
            this.cmbIbbDisplayCurrentSet.TabIndex = 3;
            this.cmbIbbDisplayCurrentSet.SelectedIndexChanged += new System.EventHandler(this.cmbIbbDisplayCurrentSet_SelectedIndexChanged);
            // 
            // cbIbbIncludeInBpm
            // 
            this.cbIbbIncludeInBpm.AutoSize = true;
            this.cbIbbIncludeInBpm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbIbbIncludeInBpm.Location = new System.Drawing.Point(431, 3);
            this.cbIbbIncludeInBpm.Name = "cbIbbIncludeInBpm";
            this.cbIbbIncludeInBpm.Size = new System.Drawing.Size(112, 23);
            this.cbIbbIncludeInBpm.TabIndex = 4;
            this.cbIbbIncludeInBpm.Text = "Include in BPM";
            this.cbIbbIncludeInBpm.UseVisualStyleBackColor = true;
            this.cbIbbIncludeInBpm.CheckedChanged += new System.EventHandler(this.cbIbbIncludeInBpm_CheckedChanged);
            // 
            // tlpIBBSetsSub2
            // 
            this.tlpIBBSetsSub2.AutoSize = true;
            this.tlpIBBSetsSub2.ColumnCount = 4;
            this.tlpIBBSetsSub2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIBBSetsSub2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 294F));
            this.tlpIBBSetsSub2.Controls.Add(this.lblIbbPbetValue, 0, 0);
            this.tlpIBBSetsSub2.Controls.Add(this.lblIbbMchBar, 0, 1);
            this.tlpIBBSetsSub2.Controls.Add(this.nudIbbPbetValue, 1, 0);
            this.tlpIBBSetsSub2.Controls.Add(this.label5, 2, 0);
            this.tlpIBBSetsSub2.Controls.Add(this.nudhIbbMchBar, 1, 1);
            this.tlpIBBSetsSub2.Controls.Add(this.btnIbbFlags, 3, 0);
            this.tlpIBBSetsSub2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIBBSetsSub2.Location = new System.Drawing.Point(0, 30);
            this.tlpIBBSetsSub2.Margin = new System.Windows.Forms.Padding(0);
            this.tlpIBBSetsSub2.Name = "tlpIBBSetsSub2";
            this.tlpIBBSetsSub2.RowCount = 2;
            this.tlpIBBSetsSub2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpIBBSetsSub2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpIBBSetsSub2.Size = new System.Drawing.Size(612, 55);
            this.tlpIBBSetsSub2.TabIndex = 1;
            // 
            // lblIbbPbetValue
            // 
            this.lblIbbPbetValue.AutoSize = true;
            this.lblIbbPbetValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIbbPbetValue.Location = new System.Drawing.Point(3, 0);
            this.lblIbbPbetValue.Name = "lblIbbPbetValue";
            this.lblIbbPbetValue.Size = new System.Drawing.Size(75, 29);
            this.lblIbbPbetValue.TabIndex = 0;
            this.lblIbbPbetValue.Text = "PBET Value:";
            this.lblIbbPbetValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIbbMchBar
            // 
            this.lblIbbMchBar.AutoSize = true;
            this.lblIbbMchBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIbbMchBar.Location = new System.Drawing.Point(3, 29);
            this.lblIbbMchBar.Name = "lblIbbMchBar";
            this.lblIbbMchBar.Size = new System.Drawing.Size(75, 26);
            this.lblIbbMchBar.TabIndex = 1;
            this.lblIbbMchBar.Text = "MCH BAR:";
            this.lblIbbMchBar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudIbbPbetValue
            // 
            this.nudIbbPbetValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudIbbPbetValue.Location = new System.Drawing.Point(84, 3);
            this.nudIbbPbetValue.Name = "nudIbbPbetValue";
            this.nudIbbPbetValue.Size = new System.Drawing.Size(120, 20);
            this.nudIbbPbetValue.TabIndex = 2;
            this.nudIbbPbetValue.ValueChanged += new System.EventHandler(this.nudIbbPbetValue_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(210, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 29);
            this.label5.TabIndex = 3;
            this.label5.Text = "Seconds (0 to disable)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudhIbbMchBar
            // 
            this.nudhIbbMchBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhIbbMchBar.Hexadecimal = true;
            this.nudhIbbMchBar.Location = new System.Drawing.Point(84, 32);
            this.nudhIbbMchBar.Name = "nudhIbbMchBar";
            this.nudhIbbMchBar.Size = new System.Drawing.Size(120, 20);
            this.nudhIbbMchBar.TabIndex = 8;
            this.nudhIbbMchBar.ValueChanged += new System.EventHandler(this.nudhIbbMchBar_ValueChanged);
            // 
            // btnIbbFlags
            // 
            this.btnIbbFlags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIbbFlags.Location = new System.Drawing.Point(527, 3);
            this.btnIbbFlags.Margin = new System.Windows.Forms.Padding(3, 3, 8, 3);
            this.btnIbbFlags.Name = "btnIbbFlags";
            this.btnIbbFlags.Size = new System.Drawing.Size(101, 23);
            this.btnIbbFlags.TabIndex = 5;
            this.btnIbbFlags.Text = "Set IBB Flags";
            this.btnIbbFlags.UseVisualStyleBackColor = true;
            this.btnIbbFlags.Click += new System.EventHandler(this.btnIbbFlags_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cbIbbEnableDmaProtection, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gbIbbDmaProtection, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblIbbEnableDmaProtection, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 85);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(612, 122);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // cbIbbEnableDmaProtection
            // 
            this.cbIbbEnableDmaProtection.AutoSize = true;
            this.cbIbbEnableDmaProtection.Location = new System.Drawing.Point(3, 3);
            this.cbIbbEnableDmaProtection.Name = "cbIbbEnableDmaProtection";
            this.cbIbbEnableDmaProtection.Size = new System.Drawing.Size(18, 17);
            this.cbIbbEnableDmaProtection.TabIndex = 0;
            this.cbIbbEnableDmaProtection.UseVisualStyleBackColor = true;
            this.cbIbbEnableDmaProtection.CheckedChanged += new System.EventHandler(this.cbIbbEnableDmaProtection_CheckedChanged);
            // 
            // gbIbbDmaProtection
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.gbIbbDmaProtection, 3);
            this.gbIbbDmaProtection.Controls.Add(this.tableLayoutPanel4);
            this.gbIbbDmaProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbIbbDmaProtection.Location = new System.Drawing.Point(3, 26);
            this.gbIbbDmaProtection.Name = "gbIbbDmaProtection";
            this.gbIbbDmaProtection.Size = new System.Drawing.Size(606, 93);
            this.gbIbbDmaProtection.TabIndex = 1;
            this.gbIbbDmaProtection.TabStop = false;
            this.gbIbbDmaProtection.Text = "DMA Protection";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.cbIbbCalculateFromIbbSet, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label6, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label7, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.label8, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label9, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.label10, 4, 2);
            this.tableLayoutPanel4.Controls.Add(this.nudhIbbVtdBar, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.nudhIbbDmaBase0, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.nudhIbbDmaLimit0, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.nudhIbbDmaBase1, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.nudhIbbDmaLimit1, 5, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(600, 74);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // cbIbbCalculateFromIbbSet
            // 
            this.cbIbbCalculateFromIbbSet.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.cbIbbCalculateFromIbbSet, 3);
            this.cbIbbCalculateFromIbbSet.Location = new System.Drawing.Point(3, 3);
            this.cbIbbCalculateFromIbbSet.Name = "cbIbbCalculateFromIbbSet";
            this.cbIbbCalculateFromIbbSet.Size = new System.Drawing.Size(151, 19);
            this.cbIbbCalculateFromIbbSet.TabIndex = 0;
            this.cbIbbCalculateFromIbbSet.Text = "Calculate from IBB Set";
            this.cbIbbCalculateFromIbbSet.UseVisualStyleBackColor = true;
            this.cbIbbCalculateFromIbbSet.CheckedChanged += new System.EventHandler(this.cbIbbCalculateFromIbbSet_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(23, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 26);
            this.label6.TabIndex = 1;
            this.label6.Text = "Base:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(23, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 26);
            this.label7.TabIndex = 2;
            this.label7.Text = "Limit:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(187, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 26);
            this.label8.TabIndex = 5;
            this.label8.Text = "VT-d BAR:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(187, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 26);
            this.label9.TabIndex = 9;
            this.label9.Text = "Base:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(187, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 26);
            this.label10.TabIndex = 10;
            this.label10.Text = "Limit:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudhIbbVtdBar
            // 
            this.nudhIbbVtdBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhIbbVtdBar.Hexadecimal = true;
            this.nudhIbbVtdBar.Location = new System.Drawing.Point(255, 3);
            this.nudhIbbVtdBar.Name = "nudhIbbVtdBar";
            this.nudhIbbVtdBar.Size = new System.Drawing.Size(94, 20);
            this.nudhIbbVtdBar.TabIndex = 11;
            this.nudhIbbVtdBar.ValueChanged += new System.EventHandler(this.nudhIbbVtdBar_ValueChanged);
            // 
            // nudhIbbDmaBase0
            // 
            this.nudhIbbDmaBase0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhIbbDmaBase0.Hexadecimal = true;
            this.nudhIbbDmaBase0.Location = new System.Drawing.Point(67, 29);
            this.nudhIbbDmaBase0.Name = "nudhIbbDmaBase0";
            this.nudhIbbDmaBase0.Size = new System.Drawing.Size(94, 20);
            this.nudhIbbDmaBase0.TabIndex = 12;
            this.nudhIbbDmaBase0.ValueChanged += new System.EventHandler(this.nudhIbbDmaBase0_ValueChanged);
            // 
            // nudhIbbDmaLimit0
            // 
            this.nudhIbbDmaLimit0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhIbbDmaLimit0.Hexadecimal = true;
            this.nudhIbbDmaLimit0.Location = new System.Drawing.Point(67, 55);
            this.nudhIbbDmaLimit0.Name = "nudhIbbDmaLimit0";
            this.nudhIbbDmaLimit0.Size = new System.Drawing.Size(94, 20);
            this.nudhIbbDmaLimit0.TabIndex = 13;
            this.nudhIbbDmaLimit0.ValueChanged += new System.EventHandler(this.nudhIbbDmaLimit0_ValueChanged);
            // 
            // nudhIbbDmaBase1
            // 
            this.nudhIbbDmaBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhIbbDmaBase1.Hexadecimal = true;
            this.nudhIbbDmaBase1.Location = new System.Drawing.Point(255, 29);
            this.nudhIbbDmaBase1.Name = "nudhIbbDmaBase1";
            this.nudhIbbDmaBase1.Size = new System.Drawing.Size(94, 20);
            this.nudhIbbDmaBase1.TabIndex = 14;
            this.nudhIbbDmaBase1.ValueChanged += new System.EventHandler(this.nudhIbbDmaBase1_ValueChanged);
            // 
            // nudhIbbDmaLimit1
            // 
            this.nudhIbbDmaLimit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhIbbDmaLimit1.Hexadecimal = true;
            this.nudhIbbDmaLimit1.Location = new System.Drawing.Point(255, 55);
            this.nudhIbbDmaLimit1.Name = "nudhIbbDmaLimit1";
            this.nudhIbbDmaLimit1.Size = new System.Drawing.Size(94, 20);
            this.nudhIbbDmaLimit1.TabIndex = 15;
            this.nudhIbbDmaLimit1.ValueChanged += new System.EventHandler(this.nudhIbbDmaLimit1_ValueChanged);
            // 
            // lblIbbEnableDmaProtection
            // 
            this.lblIbbEnableDmaProtection.AutoSize = true;
            this.lblIbbEnableDmaProtection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIbbEnableDmaProtection.Location = new System.Drawing.Point(24, 0);
            this.lblIbbEnableDmaProtection.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lblIbbEnableDmaProtection.Name = "lblIbbEnableDmaProtection";
            this.lblIbbEnableDmaProtection.Size = new System.Drawing.Size(134, 20);
            this.lblIbbEnableDmaProtection.TabIndex = 2;
            this.lblIbbEnableDmaProtection.Text = "Enable DMA Protection";
            this.lblIbbEnableDmaProtection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIbbEnableDmaProtection.Click += new System.EventHandler(this.lblIbbEnableDmaProtection_Click);
            // 
            // tlpIbbSeg
            // 
            this.tlpIbbSeg.ColumnCount = 5;
            this.tlpIbbSeg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIbbSeg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpIbbSeg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpIbbSeg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIbbSeg.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpIbbSeg.Controls.Add(this.lblIbbEntryPoint, 0, 0);
            this.tlpIbbSeg.Controls.Add(this.lblIbbSegmentsSource, 0, 1);
            this.tlpIbbSeg.Controls.Add(this.cmbIbbSegmentsSource, 1, 1);
            this.tlpIbbSeg.Controls.Add(this.lblIbbGuid, 3, 1);
            this.tlpIbbSeg.Controls.Add(this.nudhIbbEntryPoint, 1, 0);
            this.tlpIbbSeg.Controls.Add(this.tbIbbGuid, 4, 1);
            this.tlpIbbSeg.Controls.Add(this.btnConfigManualIbb, 4, 0);
            this.tlpIbbSeg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpIbbSeg.Location = new System.Drawing.Point(0, 207);
            this.tlpIbbSeg.Margin = new System.Windows.Forms.Padding(0);
            this.tlpIbbSeg.Name = "tlpIbbSeg";
            this.tlpIbbSeg.RowCount = 3;
            this.tlpIbbSeg.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpIbbSeg.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpIbbSeg.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpIbbSeg.Size = new System.Drawing.Size(612, 55);
            this.tlpIbbSeg.TabIndex = 4;
            // 
            // lblIbbEntryPoint
            // 
            this.lblIbbEntryPoint.AutoSize = true;
            this.lblIbbEntryPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIbbEntryPoint.Location = new System.Drawing.Point(3, 0);
            this.lblIbbEntryPoint.Name = "lblIbbEntryPoint";
            this.lblIbbEntryPoint.Size = new System.Drawing.Size(130, 29);
            this.lblIbbEntryPoint.TabIndex = 0;
            this.lblIbbEntryPoint.Text = "IBB Entry Point:";
            this.lblIbbEntryPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIbbSegmentsSource
            // 
            this.lblIbbSegmentsSource.AutoSize = true;
            this.lblIbbSegmentsSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIbbSegmentsSource.Location = new System.Drawing.Point(3, 29);
            this.lblIbbSegmentsSource.Name = "lblIbbSegmentsSource";
            this.lblIbbSegmentsSource.Size = new System.Drawing.Size(130, 29);
            this.lblIbbSegmentsSource.TabIndex = 2;
            this.lblIbbSegmentsSource.Text = "IBB Segments Source:";
            this.lblIbbSegmentsSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIbbSegmentsSource
            // 
            this.cmbIbbSegmentsSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIbbSegmentsSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIbbSegmentsSource.FormattingEnabled = true;
            this.cmbIbbSegmentsSource.Location = new System.Drawing.Point(139, 32);
            this.cmbIbbSegmentsSource.Name = "cmbIbbSegmentsSource";
            this.cmbIbbSegmentsSource.Size = new System.Drawing.Size(94, 21);
            this.cmbIbbSegmentsSource.TabIndex = 3;
            this.cmbIbbSegmentsSource.SelectedIndexChanged += new System.EventHandler(this.cmbIbbSegmentsSource_SelectedIndexChanged);
            // 
            // lblIbbGuid
            // 
            this.lblIbbGuid.AutoSize = true;
            this.lblIbbGuid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIbbGuid.Location = new System.Drawing.Point(259, 29);
            this.lblIbbGuid.Name = "lblIbbGuid";
            this.lblIbbGuid.Size = new System.Drawing.Size(40, 29);
            this.lblIbbGuid.TabIndex = 4;
            this.lblIbbGuid.Text = "GUID:";
            this.lblIbbGuid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudhIbbEntryPoint
            // 
            this.nudhIbbEntryPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudhIbbEntryPoint.Hexadecimal = true;
            this.nudhIbbEntryPoint.Location = new System.Drawing.Point(139, 3);
            this.nudhIbbEntryPoint.Name = "nudhIbbEntryPoint";
            this.nudhIbbEntryPoint.Size = new System.Drawing.Size(94, 20);
            this.nudhIbbEntryPoint.TabIndex = 6;
            this.nudhIbbEntryPoint.ValueChanged += new System.EventHandler(this.nudhIbbEntryPoint_ValueChanged);
            // 
            // tbIbbGuid
            // 
            this.tbIbbGuid.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbIbbGuid.Location = new System.Drawing.Point(305, 32);
            this.tbIbbGuid.Name = "tbIbbGuid";
            this.tbIbbGuid.Size = new System.Drawing.Size(310, 20);
            this.tbIbbGuid.TabIndex = 7;
            this.tbIbbGuid.Validated += new System.EventHandler(this.tbIbbGuid_Validated);
            // 
            // btnConfigManualIbb
            // 
            this.btnConfigManualIbb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConfigManualIbb.Location = new System.Drawing.Point(305, 3);
            this.btnConfigManualIbb.Name = "btnConfigManualIbb";
            this.btnConfigManualIbb.Size = new System.Drawing.Size(120, 23);
            this.btnConfigManualIbb.TabIndex = 8;
            this.btnConfigManualIbb.Text = "Configure Manual IBB";
            this.btnConfigManualIbb.UseVisualStyleBackColor = true;
            this.btnConfigManualIbb.Click += new System.EventHandler(this.btnConfigManualIbb_Click);
            // 
            // gbIbbHashAlg
            // 
            this.gbIbbHashAlg.Controls.Add(this.tableLayoutPanel5);
            this.gbIbbHashAlg.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIbbHashAlg.Location = new System.Drawing.Point(3, 265);
            this.gbIbbHashAlg.Name = "gbIbbHashAlg";
            this.gbIbbHashAlg.Size = new System.Drawing.Size(606, 134);
            this.gbIbbHashAlg.TabIndex = 3;
            this.gbIbbHashAlg.TabStop = false;
            this.gbIbbHashAlg.Text = "IBB Hash Alg";
            this.gbIbbHashAlg.Enter += new System.EventHandler(this.gbIbbHashAlg_Enter);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.cmbIbbHashAlgMeasured, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmbIbbHashAlgNotMeasured, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblPostIbbHash, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.label12, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label13, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label14, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.label15, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.cmbIbbPostHashSource, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.btnIbbPostHashBrowse, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.tbIbbPostHashFilename, 2, 4);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(600, 107);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // cmbIbbHashAlgMeasured
            // 
            this.cmbIbbHashAlgMeasured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIbbHashAlgMeasured.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIbbHashAlgMeasured.FormattingEnabled = true;
            this.cmbIbbHashAlgMeasured.Location = new System.Drawing.Point(3, 3);
            this.cmbIbbHashAlgMeasured.Name = "cmbIbbHashAlgMeasured";
            this.cmbIbbHashAlgMeasured.Size = new System.Drawing.Size(102, 21);
            this.cmbIbbHashAlgMeasured.TabIndex = 0;
            this.cmbIbbHashAlgMeasured.SelectedIndexChanged += new System.EventHandler(this.cmbIbbHashAlgMeasured_SelectedIndexChanged);
            // 
            // cmbIbbHashAlgNotMeasured
            // 
            this.cmbIbbHashAlgNotMeasured.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbIbbHashAlgNotMeasured.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIbbHashAlgNotMeasured.FormattingEnabled = true;
            this.cmbIbbHashAlgNotMeasured.Location = new System.Drawing.Point(3, 30);
            this.cmbIbbHashAlgNotMeasured.Name = "cmbIbbHashAlgNotMeasured";
            this.cmbIbbHashAlgNotMeasured.Size = new System.Drawing.Size(102, 21);
            this.cmbIbbHashAlgNotMeasured.TabIndex = 1;
            this.cmbIbbHashAlgNotMeasured.SelectedIndexChanged += new System.EventHandler(this.cmbIbbHashAlgNotMeasured_SelectedIndexChanged);
            // 
            // lblPostIbbHash
            // 
            this.lblPostIbbHash.AutoSize = true;
            this.lblPostIbbHash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPostIbbHash.Location = new System.Drawing.Point(3, 79);
            this.lblPostIbbHash.Name = "lblPostIbbHash";
            this.lblPostIbbHash.Size = new System.Drawing.Size(102, 31);
            this.lblPostIbbHash.TabIndex = 2;
            this.lblPostIbbHash.Text = "Post IBB Hash:";
            this.lblPostIbbHash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.tableLayoutPanel5.SetColumnSpan(this.label12, 2);
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Location = new System.Drawing.Point(111, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(405, 27);
            this.label12.TabIndex = 3;
            this.label12.Text = "IBB segments measured by ACM";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.tableLayoutPanel5.SetColumnSpan(this.label13, 2);
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(111, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(405, 27);
            this.label13.TabIndex = 4;
            this.label13.Text = "IBB segments not measured by ACM";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(111, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 15);
            this.label14.TabIndex = 5;
            this.label14.Text = "Source:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(197, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(319, 15);
            this.label15.TabIndex = 6;
            this.label15.Text = "Filename:";
            // 
            // cmbIbbPostHashSource
            // 
            this.cmbIbbPostHashSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIbbPostHashSource.FormattingEnabled = true;
            this.cmbIbbPostHashSource.Location = new System.Drawing.Point(111, 82);
            this.cmbIbbPostHashSource.Name = "cmbIbbPostHashSource";
            this.cmbIbbPostHashSource.Size = new System.Drawing.Size(80, 21);
            this.cmbIbbPostHashSource.TabIndex = 7;
            this.cmbIbbPostHashSource.SelectedIndexChanged += new System.EventHandler(this.cmbIbbPostHashSource_SelectedIndexChanged);
            // 
            // btnIbbPostHashBrowse
            // 
            this.btnIbbPostHashBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIbbPostHashBrowse.Location = new System.Drawing.Point(522, 82);
            this.btnIbbPostHashBrowse.Name = "btnIbbPostHashBrowse";
            this.btnIbbPostHashBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnIbbPostHashBrowse.TabIndex = 8;
            this.btnIbbPostHashBrowse.Text = "Browse";
            this.btnIbbPostHashBrowse.UseVisualStyleBackColor = true;
            this.btnIbbPostHashBrowse.Click += new System.EventHandler(this.btnIbbPostHashBrowse_Click);
            // 
            // tbIbbPostHashFilename
            // 
            this.tbIbbPostHashFilename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIbbPostHashFilename.Location = new System.Drawing.Point(197, 82);
            this.tbIbbPostHashFilename.Name = "tbIbbPostHashFilename";
            this.tbIbbPostHashFilename.Size = new System.Drawing.Size(319, 20);
            this.tbIbbPostHashFilename.TabIndex = 9;
            this.tbIbbPostHashFilename.TextChanged += new System.EventHandler(this.tbIbbPostHashFilename_TextChanged);
            // 
            // gbAdditionalNemPages
            // 
            this.gbAdditionalNemPages.Controls.Add(this.nudAdditionalNemPages);
            this.gbAdditionalNemPages.Location = new System.Drawing.Point(281, 3);
            this.gbAdditionalNemPages.Name = "gbAdditionalNemPages";
            this.gbAdditionalNemPages.Size = new System.Drawing.Size(150, 40);
            this.gbAdditionalNemPages.TabIndex = 4;
            this.gbAdditionalNemPages.TabStop = false;
            this.gbAdditionalNemPages.Text = "Additional NEM Pages";
            // 
            // nudAdditionalNemPages
            // 
            this.nudAdditionalNemPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudAdditionalNemPages.Location = new System.Drawing.Point(3, 16);
            this.nudAdditionalNemPages.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudAdditionalNemPages.Name = "nudAdditionalNemPages";
            this.nudAdditionalNemPages.Size = new System.Drawing.Size(144, 20);
            this.nudAdditionalNemPages.TabIndex = 0;
            this.nudAdditionalNemPages.ValueChanged += new System.EventHandler(this.nudAdditionalNemPages_ValueChanged);
            // 
            // BPMScreen1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BPMScreen1";
            this.Size = new System.Drawing.Size(624, 729);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbObb.ResumeLayout(false);
            this.gbObb.PerformLayout();
            this.tlpObbText.ResumeLayout(false);
            this.tlpObbText.PerformLayout();
            this.tlpObbAddDel.ResumeLayout(false);
            this.tlpObbAddDel.PerformLayout();
            this.tlpObbHash.ResumeLayout(false);
            this.tlpObbHash.PerformLayout();
            this.gbBPMRevision.ResumeLayout(false);
            this.tblBpmRevision.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudBpmRevision)).EndInit();
            this.gbBPMSVN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudBpmSVN)).EndInit();
            this.gbAcmSVN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAcmSVN)).EndInit();
            this.gbIbbSets.ResumeLayout(false);
            this.gbIbbSets.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tlpIBBSetsSub1.ResumeLayout(false);
            this.tlpIBBSetsSub1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIbbNumberOfSets)).EndInit();
            this.tlpIBBSetsSub2.ResumeLayout(false);
            this.tlpIBBSetsSub2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIbbPbetValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbMchBar)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbIbbDmaProtection.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbVtdBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaBase0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaLimit0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbDmaLimit1)).EndInit();
            this.tlpIbbSeg.ResumeLayout(false);
            this.tlpIbbSeg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudhIbbEntryPoint)).EndInit();
            this.gbIbbHashAlg.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.gbAdditionalNemPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudAdditionalNemPages)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
