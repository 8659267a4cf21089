namespace BpmGen2GUI
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class SignatureControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblKMSignature = new System.Windows.Forms.TableLayoutPanel();
            this.gpExternalSigning = new System.Windows.Forms.GroupBox();
            this.tblExternalSigning = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbDataFileContent = new System.Windows.Forms.ComboBox();
            this.lblDataFileContext = new System.Windows.Forms.Label();
            this.bffBatchFile = new BpmGen2GUI.BrowseForFile();
            this.bffDataFile = new BpmGen2GUI.BrowseForFile();
            this.bffSignatureFile = new BpmGen2GUI.BrowseForFile();
            this.gpPublicKey = new System.Windows.Forms.GroupBox();
            this.bffPublicKey = new BpmGen2GUI.BrowseForFile();
            this.gpPrivateKey = new System.Windows.Forms.GroupBox();
            this.bffPrivateKey = new BpmGen2GUI.BrowseForFile();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gpKMSignatureSource = new System.Windows.Forms.GroupBox();
            this.cmbSignatureSource = new System.Windows.Forms.ComboBox();
            this.gpKMSignatureKeyType = new System.Windows.Forms.GroupBox();
            this.cmbSignatureKeyType = new System.Windows.Forms.ComboBox();
            this.gpKMSignatureScheme = new System.Windows.Forms.GroupBox();
            this.cmbSignatureScheme = new System.Windows.Forms.ComboBox();
            this.gpKMSignatureKeySize = new System.Windows.Forms.GroupBox();
            this.cmbSignatureKeySize = new System.Windows.Forms.ComboBox();
            this.gpKMSignatureHashAlg = new System.Windows.Forms.GroupBox();
            this.cmbSignatureHashAlg = new System.Windows.Forms.ComboBox();
            this.tblKMSignature.SuspendLayout();
            this.gpExternalSigning.SuspendLayout();
            this.tblExternalSigning.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gpPublicKey.SuspendLayout();
            this.gpPrivateKey.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gpKMSignatureSource.SuspendLayout();
            this.gpKMSignatureKeyType.SuspendLayout();
            this.gpKMSignatureScheme.SuspendLayout();
            this.gpKMSignatureKeySize.SuspendLayout();
            this.gpKMSignatureHashAlg.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblKMSignature
            // 
            this.tblKMSignature.ColumnCount = 1;
            this.tblKMSignature.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblKMSignature.Controls.Add(this.gpExternalSigning, 0, 3);
            this.tblKMSignature.Controls.Add(this.gpPublicKey, 0, 1);
            this.tblKMSignature.Controls.Add(this.gpPrivateKey, 0, 2);
            this.tblKMSignature.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tblKMSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblKMSignature.Location = new System.Drawing.Point(0, 0);
            this.tblKMSignature.Name = "tblKMSignature";
            this.tblKMSignature.RowCount = 4;
            this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tblKMSignature.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblKMSignature.Size = new System.Drawing.Size(563, 316);
            this.tblKMSignature.TabIndex = 0;
            // 
            // gpExternalSigning
            // 
            this.gpExternalSigning.Controls.Add(this.tblExternalSigning);
            this.gpExternalSigning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpExternalSigning.Location = new System.Drawing.Point(3, 161);
            this.gpExternalSigning.Name = "gpExternalSigning";
            this.gpExternalSigning.Size = new System.Drawing.Size(557, 152);
            this.gpExternalSigning.TabIndex = 8;
            this.gpExternalSigning.TabStop = false;
            this.gpExternalSigning.Text = "External Signing";
            // 
            // tblExternalSigning
            // 
            this.tblExternalSigning.ColumnCount = 2;
            this.tblExternalSigning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblExternalSigning.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblExternalSigning.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tblExternalSigning.Controls.Add(this.bffBatchFile, 0, 0);
            this.tblExternalSigning.Controls.Add(this.bffDataFile, 0, 1);
            this.tblExternalSigning.Controls.Add(this.bffSignatureFile, 0, 2);
            this.tblExternalSigning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblExternalSigning.Location = new System.Drawing.Point(3, 16);
            this.tblExternalSigning.Name = "tblExternalSigning";
            this.tblExternalSigning.RowCount = 4;
            this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblExternalSigning.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblExternalSigning.Size = new System.Drawing.Size(551, 133);
            this.tblExternalSigning.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.cmbDataFileContent, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblDataFileContext, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 105);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(269, 25);
            this.tableLayoutPanel3.TabIndex = 10;
            // 
            // cmbDataFileContent
            // 
            this.cmbDataFileContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataFileContent.FormattingEnabled = true;
            this.cmbDataFileContent.Location = new System.Drawing.Point(94, 3);
            this.cmbDataFileContent.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cmbDataFileContent.Name = "cmbDataFileContent";
            this.cmbDataFileContent.Size = new System.Drawing.Size(121, 21);
            this.cmbDataFileContent.TabIndex = 9;
            // 
            // lblDataFileContext
            // 
            this.lblDataFileContext.AutoSize = true;
            this.lblDataFileContext.Location = new System.Drawing.Point(0, 6);
            this.lblDataFileContext.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
            this.lblDataFileContext.Name = "lblDataFileContext";
            this.lblDataFileContext.Size = new System.Drawing.Size(91, 13);
            this.lblDataFileContext.TabIndex = 10;
            this.lblDataFileContext.Text = "Data File Context:";
            // 
            // bffBatchFile
            // 
            this.bffBatchFile.bffFilename = "filename path";
            this.tblExternalSigning.SetColumnSpan(this.bffBatchFile, 2);
            this.bffBatchFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bffBatchFile.FileFilters = "BAT Files(*.bat)|*.bat|All Files (.*)|*.*";
            this.bffBatchFile.lblFName = "Batch File";
            this.bffBatchFile.Location = new System.Drawing.Point(0, 0);
            this.bffBatchFile.Margin = new System.Windows.Forms.Padding(0);
            this.bffBatchFile.MinimumSize = new System.Drawing.Size(0, 29);
            this.bffBatchFile.Name = "bffBatchFile";
            this.bffBatchFile.Size = new System.Drawing.Size(551, 34);
            this.bffBatchFile.TabIndex = 0;
            this.bffBatchFile.UseSaveFileDialog = false;
            this.bffBatchFile.FileChanged += new System.EventHandler(this.bffBatchFile_FileChanged);
            // 
            // bffDataFile
            // 
            this.bffDataFile.bffFilename = "filename path";
            this.tblExternalSigning.SetColumnSpan(this.bffDataFile, 2);
            this.bffDataFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bffDataFile.FileFilters = "DAT Files(*.dat)|*.dat|BIN Files(*.bin)|*.bin|All Files (.*)|*.*";
            this.bffDataFile.lblFName = "Data File";
            this.bffDataFile.Location = new System.Drawing.Point(0, 34);
            this.bffDataFile.Margin = new System.Windows.Forms.Padding(0);
            this.bffDataFile.MinimumSize = new System.Drawing.Size(0, 29);
            this.bffDataFile.Name = "bffDataFile";
            this.bffDataFile.Size = new System.Drawing.Size(551, 34);
            this.bffDataFile.TabIndex = 1;
            this.bffDataFile.UseSaveFileDialog = true;
            this.bffDataFile.FileChanged += new System.EventHandler(this.bffDataFile_FileChanged);
            // 
            // bffSignatureFile
            // 
            this.bffSignatureFile.bffFilename = "filename path";
            this.tblExternalSigning.SetColumnSpan(this.bffSignatureFile, 2);
            this.bffSignatureFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bffSignatureFile.FileFilters = "SIG Files(*.sig)|*.sig|BIN Files(*.bin)|*.bin|All Files (.*)|*.*";
            this.bffSignatureFile.lblFName = "Signature File";
            this.bffSignatureFile.Location = new System.Drawing.Point(0, 68);
            this.bffSignatureFile.Margin = new System.Windows.Forms.Padding(0);
            this.bffSignatureFile.MinimumSize = new System.Drawing.Size(0, 29);
            this.bffSignatureFile.Name = "bffSignatureFile";
            this.bffSignatureFile.Size = new System.Drawing.Size(551, 34);
            this.bffSignatureFile.TabIndex = 2;
            this.bffSignatureFile.UseSaveFileDialog = true;
            this.bffSignatureFile.FileChanged += new System.EventHandler(this.bffSignatureFile_FileChanged);
            // 
            // gpPublicKey
            // 
            this.gpPublicKey.Controls.Add(this.bffPublicKey);
            this.gpPublicKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpPublicKey.Location = new System.Drawing.Point(3, 53);
            this.gpPublicKey.MinimumSize = new System.Drawing.Size(0, 48);
            this.gpPublicKey.Name = "gpPublicKey";
            this.gpPublicKey.Size = new System.Drawing.Size(557, 48);
            this.gpPublicKey.TabIndex = 6;
            this.gpPublicKey.TabStop = false;
            this.gpPublicKey.Text = "Public Key";
            // 
            // bffPublicKey
            // 
            this.bffPublicKey.bffFilename = "filename path";
            this.bffPublicKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bffPublicKey.FileFilters = "PEM Files(*.pem)|*.pem|All Files (.*)|*.*";
            this.bffPublicKey.lblFName = "Filename";
            this.bffPublicKey.Location = new System.Drawing.Point(3, 16);
            this.bffPublicKey.Name = "bffPublicKey";
            this.bffPublicKey.Size = new System.Drawing.Size(551, 29);
            this.bffPublicKey.TabIndex = 0;
            this.bffPublicKey.UseSaveFileDialog = false;
            this.bffPublicKey.FileChanged += new System.EventHandler(this.bffPublicKey_FileChanged);
            // 
            // gpPrivateKey
            // 
            this.gpPrivateKey.Controls.Add(this.bffPrivateKey);
            this.gpPrivateKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpPrivateKey.Location = new System.Drawing.Point(3, 107);
            this.gpPrivateKey.MinimumSize = new System.Drawing.Size(0, 48);
            this.gpPrivateKey.Name = "gpPrivateKey";
            this.gpPrivateKey.Size = new System.Drawing.Size(557, 48);
            this.gpPrivateKey.TabIndex = 7;
            this.gpPrivateKey.TabStop = false;
            this.gpPrivateKey.Text = "Private Key";
            // 
            // bffPrivateKey
            // 
            this.bffPrivateKey.bffFilename = "filename path";
            this.bffPrivateKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bffPrivateKey.FileFilters = "PEM Files(*.pem)|*.pem|All Files (.*)|*.*";
            this.bffPrivateKey.lblFName = "Filename";
            this.bffPrivateKey.Location = new System.Drawing.Point(3, 16);
            this.bffPrivateKey.Name = "bffPrivateKey";
            this.bffPrivateKey.Size = new System.Drawing.Size(551, 29);
            this.bffPrivateKey.TabIndex = 0;
            this.bffPrivateKey.UseSaveFileDialog = false;
            this.bffPrivateKey.FileChanged += new System.EventHandler(this.bffPrivateKey_FileChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.27594F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.2793F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.27595F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.01944F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.14937F));
            this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureSource, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureKeyType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureScheme, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureKeySize, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.gpKMSignatureHashAlg, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(563, 50);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gpKMSignatureSource
            // 
            this.gpKMSignatureSource.Controls.Add(this.cmbSignatureSource);
            this.gpKMSignatureSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpKMSignatureSource.Location = new System.Drawing.Point(3, 3);
            this.gpKMSignatureSource.Name = "gpKMSignatureSource";
            this.gpKMSignatureSource.Size = new System.Drawing.Size(113, 44);
            this.gpKMSignatureSource.TabIndex = 0;
            this.gpKMSignatureSource.TabStop = false;
            this.gpKMSignatureSource.Text = "Source";
            // 
            // cmbSignatureSource
            // 
            this.cmbSignatureSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSignatureSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignatureSource.FormattingEnabled = true;
            this.cmbSignatureSource.Location = new System.Drawing.Point(3, 16);
            this.cmbSignatureSource.Name = "cmbSignatureSource";
            this.cmbSignatureSource.Size = new System.Drawing.Size(107, 21);
            this.cmbSignatureSource.TabIndex = 1;
            this.cmbSignatureSource.SelectedIndexChanged += new System.EventHandler(this.cmbSignatureSource_SelectedIndexChanged);
            // 
            // gpKMSignatureKeyType
            // 
            this.gpKMSignatureKeyType.Controls.Add(this.cmbSignatureKeyType);
            this.gpKMSignatureKeyType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpKMSignatureKeyType.Location = new System.Drawing.Point(122, 3);
            this.gpKMSignatureKeyType.Name = "gpKMSignatureKeyType";
            this.gpKMSignatureKeyType.Size = new System.Drawing.Size(113, 44);
            this.gpKMSignatureKeyType.TabIndex = 2;
            this.gpKMSignatureKeyType.TabStop = false;
            this.gpKMSignatureKeyType.Text = "Key Type";
            // 
            // cmbSignatureKeyType
            // 
            this.cmbSignatureKeyType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSignatureKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignatureKeyType.FormattingEnabled = true;
            this.cmbSignatureKeyType.Location = new System.Drawing.Point(3, 16);
            this.cmbSignatureKeyType.Name = "cmbSignatureKeyType";
            this.cmbSignatureKeyType.Size = new System.Drawing.Size(107, 21);
            this.cmbSignatureKeyType.TabIndex = 3;
            this.cmbSignatureKeyType.SelectedIndexChanged += new System.EventHandler(this.cmbSignatureKeyType_SelectedIndexChanged);
            // 
            // gpKMSignatureScheme
            // 
            this.gpKMSignatureScheme.Controls.Add(this.cmbSignatureScheme);
            this.gpKMSignatureScheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpKMSignatureScheme.Location = new System.Drawing.Point(241, 3);
            this.gpKMSignatureScheme.Name = "gpKMSignatureScheme";
            this.gpKMSignatureScheme.Size = new System.Drawing.Size(113, 44);
            this.gpKMSignatureScheme.TabIndex = 3;
            this.gpKMSignatureScheme.TabStop = false;
            this.gpKMSignatureScheme.Text = "Scheme";
            // 
            // cmbSignatureScheme
            // 
            this.cmbSignatureScheme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSignatureScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignatureScheme.FormattingEnabled = true;
            this.cmbSignatureScheme.Location = new System.Drawing.Point(3, 16);
            this.cmbSignatureScheme.Name = "cmbSignatureScheme";
            this.cmbSignatureScheme.Size = new System.Drawing.Size(107, 21);
            this.cmbSignatureScheme.TabIndex = 4;
            this.cmbSignatureScheme.SelectedIndexChanged += new System.EventHandler(this.cmbSignatureScheme_SelectedIndexChanged);
            // 
            // gpKMSignatureKeySize
            // 
            this.gpKMSignatureKeySize.Controls.Add(this.cmbSignatureKeySize);
            this.gpKMSignatureKeySize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpKMSignatureKeySize.Location = new System.Drawing.Point(360, 3);
            this.gpKMSignatureKeySize.Name = "gpKMSignatureKeySize";
            this.gpKMSignatureKeySize.Size = new System.Drawing.Size(89, 44);
            this.gpKMSignatureKeySize.TabIndex = 4;
            this.gpKMSignatureKeySize.TabStop = false;
            this.gpKMSignatureKeySize.Text = "Key Size";
            // 
            // cmbSignatureKeySize
            // 
            this.cmbSignatureKeySize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSignatureKeySize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignatureKeySize.FormattingEnabled = true;
            this.cmbSignatureKeySize.Location = new System.Drawing.Point(3, 16);
            this.cmbSignatureKeySize.Name = "cmbSignatureKeySize";
            this.cmbSignatureKeySize.Size = new System.Drawing.Size(83, 21);
            this.cmbSignatureKeySize.TabIndex = 5;
            this.cmbSignatureKeySize.SelectedIndexChanged += new System.EventHandler(this.cmbSignatureKeySize_SelectedIndexChanged);
            // 
            // gpKMSignatureHashAlg
            // 
            this.gpKMSignatureHashAlg.Controls.Add(this.cmbSignatureHashAlg);
            this.gpKMSignatureHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpKMSignatureHashAlg.Location = new System.Drawing.Point(455, 3);
            this.gpKMSignatureHashAlg.Name = "gpKMSignatureHashAlg";
            this.gpKMSignatureHashAlg.Size = new System.Drawing.Size(105, 44);
            this.gpKMSignatureHashAlg.TabIndex = 1;
            this.gpKMSignatureHashAlg.TabStop = false;
            this.gpKMSignatureHashAlg.Text = "Hash Alg";
            // 
            // cmbSignatureHashAlg
            // 
            this.cmbSignatureHashAlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSignatureHashAlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignatureHashAlg.FormattingEnabled = true;
            this.cmbSignatureHashAlg.Location = new System.Drawing.Point(3, 16);
            this.cmbSignatureHashAlg.Name = "cmbSignatureHashAlg";
            this.cmbSignatureHashAlg.Size = new System.Drawing.Size(99, 21);
            this.cmbSignatureHashAlg.TabIndex = 2;
            this.cmbSignatureHashAlg.SelectedIndexChanged += new System.EventHandler(this.cmbSignatureHashAlg_SelectedIndexChanged);
            // 
            // SignatureControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblKMSignature);
            this.Name = "SignatureControl";
            this.Size = new System.Drawing.Size(563, 316);
            this.tblKMSignature.ResumeLayout(false);
            this.gpExternalSigning.ResumeLayout(false);
            this.tblExternalSigning.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gpPublicKey.ResumeLayout(false);
            this.gpPrivateKey.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gpKMSignatureSource.ResumeLayout(false);
            this.gpKMSignatureKeyType.ResumeLayout(false);
            this.gpKMSignatureScheme.ResumeLayout(false);
            this.gpKMSignatureKeySize.ResumeLayout(false);
            this.gpKMSignatureHashAlg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblKMSignature;
        private System.Windows.Forms.GroupBox gpPublicKey;
        private BrowseForFile bffPublicKey;
        private System.Windows.Forms.GroupBox gpPrivateKey;
        private BrowseForFile bffPrivateKey;
        private System.Windows.Forms.GroupBox gpExternalSigning;
        private System.Windows.Forms.TableLayoutPanel tblExternalSigning;
        private BrowseForFile bffBatchFile;
        private BrowseForFile bffDataFile;
        private BrowseForFile bffSignatureFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gpKMSignatureKeySize;
        private System.Windows.Forms.ComboBox cmbSignatureKeySize;
        private System.Windows.Forms.GroupBox gpKMSignatureScheme;
        private System.Windows.Forms.ComboBox cmbSignatureScheme;
        private System.Windows.Forms.GroupBox gpKMSignatureKeyType;
        private System.Windows.Forms.ComboBox cmbSignatureKeyType;
        private System.Windows.Forms.GroupBox gpKMSignatureHashAlg;
        private System.Windows.Forms.ComboBox cmbSignatureHashAlg;
        private System.Windows.Forms.GroupBox gpKMSignatureSource;
        private System.Windows.Forms.ComboBox cmbSignatureSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ComboBox cmbDataFileContent;
        private System.Windows.Forms.Label lblDataFileContext;
    }
}
