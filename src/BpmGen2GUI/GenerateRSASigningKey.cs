/*
 * Asks for an RSA key size and two output paths, then uses BouncyCastle to generate a key pair and
 * write the private and public keys as PEM text to those paths. The Generate button stays disabled
 * until both path boxes hold text. Typing in either box, or using a Browse dialog, re-checks that
 * through CheckGenerateButtonState. If a name has no folder, the user can accept the application's
 * working directory for it. The form closes with OK only after both files are written.
 */
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BpmGen2GUI
{
	public class GenerateRSASigningKey : Form
	{
		private System.ComponentModel.IContainer components;

		private ComboBox comboBoxKeySize;

		private Label label1;

		private Label label2;

		private Label label3;

		private TextBox textPrivateKeyFileName;

		private TextBox textPublicKeyFileName;

		private Button buttonBrowsePrivateKeyFile;

		private Button buttonBrowsePublicKeyFile;

		private Button buttonCancel;

		private Button buttonGenerate;

		public GenerateRSASigningKey()
		{
			this.InitializeComponent();
		}

		private void GenerateRSAKey_Load(object sender, EventArgs e)
		{
			// Enter triggers Generate and Esc triggers Cancel; Generate starts disabled because
			// both path boxes are empty when the form opens.
			base.CancelButton = this.buttonCancel;
			base.AcceptButton = this.buttonGenerate;
			this.comboBoxKeySize.SelectedItem = "2048";
			this.buttonGenerate.Enabled = false;
		}

		private void buttonGenerate_Click(object sender, EventArgs e)
		{
			// The finally block resets the wait cursor, so it is restored on the early return and
			// on any exception from key generation or file writing.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				string privateKeyFileName = this.textPrivateKeyFileName.Text;
				string publicKeyFileName = this.textPublicKeyFileName.Text;
				new sm2cpp.Class1();
				string privateKeyDirectory = Path.GetDirectoryName(this.textPrivateKeyFileName.Text);
				string publicKeyDirectory = Path.GetDirectoryName(this.textPublicKeyFileName.Text);
				// Path.GetDirectoryName returns an empty string for a bare name such as "Key.pem",
				// so this branch catches names typed without a folder.
				if (string.IsNullOrEmpty(privateKeyDirectory) || string.IsNullOrEmpty(publicKeyDirectory))
				{
					if (MessageBox.Show("There is no folder specified. Do you wish to use the working directory: '" + Global.ApplicationSettings.WorkingDirectory + "'? Select YES to use the working directory or NO to select a custom folder.", "Empty Folder", MessageBoxButtons.YesNo) == DialogResult.No)
					{
						// Answering No returns before DialogResult is set, so the form stays open
						// and the user can enter a full path.
						return;
					}
					if (string.IsNullOrEmpty(privateKeyDirectory))
					{
						// Only a path that lacks a folder is rebased: "Key.pem" becomes the
						// working directory joined with "Key.pem", while a full path in the other
						// box is kept as typed.
						privateKeyFileName = Path.Combine(Global.ApplicationSettings.WorkingDirectory, privateKeyFileName);
					}
					if (string.IsNullOrEmpty(publicKeyDirectory))
					{
						publicKeyFileName = Path.Combine(Global.ApplicationSettings.WorkingDirectory, publicKeyFileName);
					}
				}
				int keySize = 0;
				// The combo box Text is parsed rather than SelectedItem, so a typed value is used
				// too; text that is not a number leaves keySize at 0.
				int.TryParse(this.comboBoxKeySize.Text, out keySize);
				X509Name subject = new X509Name("CN=Client Cert, C=NL");
				RsaKeyPairGenerator rsaKeyPairGenerator = new RsaKeyPairGenerator();
				rsaKeyPairGenerator.Init(new KeyGenerationParameters(new SecureRandom(), keySize));
				AsymmetricCipherKeyPair asymmetricCipherKeyPair = rsaKeyPairGenerator.GenerateKeyPair();
				// The certification request carries the fixed subject built above and is signed
				// with the new private key using SHA-1 with RSA.
				Pkcs10CertificationRequest pkcs10CertificationRequest = new Pkcs10CertificationRequest("SHA1WITHRSA", subject, asymmetricCipherKeyPair.Public, null, asymmetricCipherKeyPair.Private);
				PemWriter requestWriter = new PemWriter(new StringWriter(new StringBuilder()));
				requestWriter.WriteObject(pkcs10CertificationRequest);
				requestWriter.Writer.Flush();
				StringBuilder privateKeyPem = new StringBuilder();
				PemWriter privateKeyWriter = new PemWriter(new StringWriter(privateKeyPem));
				// Each key is serialized into its own StringBuilder, so the private and public PEM
				// blocks end up in separate files.
				privateKeyWriter.WriteObject(asymmetricCipherKeyPair.Private);
				requestWriter.Writer.Flush();
				// File.WriteAllText creates or overwrites the target; the private key is written
				// before the public key is serialized, so a failure at this point leaves no public
				// key file.
				File.WriteAllText(privateKeyFileName, privateKeyPem.ToString());
				StringBuilder publicKeyPem = new StringBuilder();
				PemWriter publicKeyWriter = new PemWriter(new StringWriter(publicKeyPem));
				publicKeyWriter.WriteObject(asymmetricCipherKeyPair.Public);
				requestWriter.Writer.Flush();
				File.WriteAllText(publicKeyFileName, publicKeyPem.ToString());
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			// This line is reached only when both files were written without an exception; setting
			// DialogResult closes the modal form and reports success to the caller.
			base.DialogResult = DialogResult.OK;
		}

		private void buttonBrowsePrivateKeyFile_Click(object sender, EventArgs e)
		{
			this.SelectPemFile("PrivateKey.pem", this.textPrivateKeyFileName);
		}

		private void buttonBrowsePublicKeyFile_Click(object sender, EventArgs e)
		{
			this.SelectPemFile("PublicKey.pem", this.textPublicKeyFileName);
		}

		/// <summary>
		/// Generate is enabled only while both path boxes are non-empty; this does not check that
		/// the paths are usable.
		/// </summary>
		private void CheckGenerateButtonState()
		{
			if (!string.IsNullOrEmpty(this.textPrivateKeyFileName.Text) && !string.IsNullOrEmpty(this.textPublicKeyFileName.Text))
			{
				this.buttonGenerate.Enabled = true;
			}
			else
			{
				this.buttonGenerate.Enabled = false;
			}
		}

		/// <summary>
		/// A SaveFileDialog is used so that a file that does not exist yet can be chosen;
		/// cancelling it keeps the box's current text, and the button state is re-checked either
		/// way.
		/// </summary>
		private void SelectPemFile(string fileName, TextBox textBox)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = fileName;
			saveFileDialog.Filter = "*.pem|*.pem";
			saveFileDialog.InitialDirectory = Global.ApplicationSettings.WorkingDirectory;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				textBox.Text = saveFileDialog.FileName;
			}
			this.CheckGenerateButtonState();
		}

		private void textPrivateKeyFileName_TextChanged(object sender, EventArgs e)
		{
			this.CheckGenerateButtonState();
		}

		private void textPublicKeyFileName_TextChanged(object sender, EventArgs e)
		{
			this.CheckGenerateButtonState();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.comboBoxKeySize = new ComboBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.textPrivateKeyFileName = new TextBox();
			this.textPublicKeyFileName = new TextBox();
			this.buttonBrowsePrivateKeyFile = new Button();
			this.buttonBrowsePublicKeyFile = new Button();
			this.buttonCancel = new Button();
			this.buttonGenerate = new Button();
			base.SuspendLayout();
			this.comboBoxKeySize.FormattingEnabled = true;
			this.comboBoxKeySize.Items.AddRange(new object[]
			{
				"1024",
				"2048",
				"3072"
			});
			this.comboBoxKeySize.Location = new System.Drawing.Point(163, 5);
			this.comboBoxKeySize.Margin = new Padding(3, 2, 3, 2);
			this.comboBoxKeySize.Name = "comboBoxKeySize";
			this.comboBoxKeySize.Size = new System.Drawing.Size(121, 24);
			this.comboBoxKeySize.TabIndex = 0;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Key Size:";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(145, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "Private Key Filename:";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(139, 17);
			this.label3.TabIndex = 3;
			this.label3.Text = "Public Key Filename:";
			this.textPrivateKeyFileName.Location = new System.Drawing.Point(163, 39);
			this.textPrivateKeyFileName.Margin = new Padding(3, 2, 3, 2);
			this.textPrivateKeyFileName.Name = "textPrivateKeyFileName";
			this.textPrivateKeyFileName.Size = new System.Drawing.Size(359, 22);
			this.textPrivateKeyFileName.TabIndex = 4;
			this.textPrivateKeyFileName.TextChanged += new EventHandler(this.textPrivateKeyFileName_TextChanged);
			this.textPublicKeyFileName.Location = new System.Drawing.Point(163, 71);
			this.textPublicKeyFileName.Margin = new Padding(3, 2, 3, 2);
			this.textPublicKeyFileName.Name = "textPublicKeyFileName";
			this.textPublicKeyFileName.Size = new System.Drawing.Size(359, 22);
			this.textPublicKeyFileName.TabIndex = 5;
			this.textPublicKeyFileName.TextChanged += new EventHandler(this.textPublicKeyFileName_TextChanged);
			this.buttonBrowsePrivateKeyFile.Location = new System.Drawing.Point(528, 36);
			this.buttonBrowsePrivateKeyFile.Margin = new Padding(3, 2, 3, 2);
			this.buttonBrowsePrivateKeyFile.Name = "buttonBrowsePrivateKeyFile";
			this.buttonBrowsePrivateKeyFile.Size = new System.Drawing.Size(100, 28);
			this.buttonBrowsePrivateKeyFile.TabIndex = 6;
			this.buttonBrowsePrivateKeyFile.Text = "Browse";
			this.buttonBrowsePrivateKeyFile.UseVisualStyleBackColor = true;
			this.buttonBrowsePrivateKeyFile.Click += new EventHandler(this.buttonBrowsePrivateKeyFile_Click);
			this.buttonBrowsePublicKeyFile.Location = new System.Drawing.Point(528, 69);
			this.buttonBrowsePublicKeyFile.Margin = new Padding(3, 2, 3, 2);
			this.buttonBrowsePublicKeyFile.Name = "buttonBrowsePublicKeyFile";
			this.buttonBrowsePublicKeyFile.Size = new System.Drawing.Size(100, 28);
			this.buttonBrowsePublicKeyFile.TabIndex = 7;
			this.buttonBrowsePublicKeyFile.Text = "Browse";
			this.buttonBrowsePublicKeyFile.UseVisualStyleBackColor = true;
			this.buttonBrowsePublicKeyFile.Click += new EventHandler(this.buttonBrowsePublicKeyFile_Click);
			this.buttonCancel.Location = new System.Drawing.Point(528, 123);
			this.buttonCancel.Margin = new Padding(3, 2, 3, 2);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 28);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonGenerate.Location = new System.Drawing.Point(421, 123);
			this.buttonGenerate.Margin = new Padding(3, 2, 3, 2);
			this.buttonGenerate.Name = "buttonGenerate";
			this.buttonGenerate.Size = new System.Drawing.Size(100, 28);
			this.buttonGenerate.TabIndex = 9;
			this.buttonGenerate.Text = "Generate";
			this.buttonGenerate.UseVisualStyleBackColor = true;
			this.buttonGenerate.Click += new EventHandler(this.buttonGenerate_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(640, 166);
			base.Controls.Add(this.buttonGenerate);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonBrowsePublicKeyFile);
			base.Controls.Add(this.buttonBrowsePrivateKeyFile);
			base.Controls.Add(this.textPublicKeyFileName);
			base.Controls.Add(this.textPrivateKeyFileName);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.comboBoxKeySize);
			base.Margin = new Padding(3, 2, 3, 2);
			base.Name = "GenerateRSASigningKey";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Generate RSA Signing Key";
			base.Load += new EventHandler(this.GenerateRSAKey_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
