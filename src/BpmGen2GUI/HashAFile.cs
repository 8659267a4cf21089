/*
 * A tool dialog that reads a whole file, hashes it with the TPM hash algorithm chosen in the combo
 * box and shows the digest as text from Utilities.BinaryDataToString. The algorithm index, file
 * path and last digest are loaded from the application settings when the form is built. They are
 * written back and saved only after a hash succeeds.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// Tools -> Hash a file: the digest of a file in hex; the choices are kept in the settings.
    /// </summary>
    public class HashAFile : Form
    {
        private readonly ComboBox cmbAlgorithm = new ComboBox { Name = "cmbAlgorithm", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly TextBox tbFileToHash = new TextBox { Name = "tbFileToHash", Width = 380 };
        private readonly Button btnBrowse = new Button { Name = "btnBrowse", Text = "Browse" };
        private readonly Button btnHash = new Button { Name = "btnHash", Text = "Hash" };
        private readonly TextBox tbHash = new TextBox { Name = "tbHash", Width = 560, ReadOnly = true };

        public HashAFile()
        {
            Text = "Hash a File";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel layout = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Padding = new Padding(8) };
            layout.Controls.Add(new Label { Text = "Algorithm:", AutoSize = true }, 0, 0);
            layout.Controls.Add(cmbAlgorithm, 1, 0);
            layout.Controls.Add(new Label { Text = "File to hash:", AutoSize = true }, 0, 1);
            layout.Controls.Add(tbFileToHash, 1, 1);
            layout.Controls.Add(btnBrowse, 2, 1);
            layout.Controls.Add(btnHash, 1, 2);
            layout.Controls.Add(new Label { Text = "Hash:", AutoSize = true }, 0, 3);
            layout.Controls.Add(tbHash, 1, 3);
            layout.SetColumnSpan(tbHash, 2);
            Controls.Add(layout);

            cmbAlgorithm.Items.AddRange(HashAlgorithm.SupportedHashAlgorithms);
            // The stored index is clamped to the last item, so a saved 7 with the five supported
            // algorithms selects index 4.
            cmbAlgorithm.SelectedIndex = Math.Min(Global.ApplicationSettings.HashAFile_Algorithm, cmbAlgorithm.Items.Count - 1);
            tbFileToHash.Text = Global.ApplicationSettings.HashAFile_FileToHash;
            tbHash.Text = Global.ApplicationSettings.HashAFile_Hash;

            btnBrowse.Click += (s, e) =>
            {
                // The chosen path goes into the box as returned, not made relative as in
                // BrowseForFile; hashing resolves relative paths anyway.
                string file = Utilities.BrowseForFile(this, "All Files (*.*)|*.*");
                if (file != null)
                {
                    tbFileToHash.Text = file;
                }
            };
            btnHash.Click += btnHash_Click;
        }

        /// <summary>
        /// Form.CenterToScreen is protected; this hiding member makes it callable from outside the
        /// form.
        /// </summary>
        public new void CenterToScreen()
        {
            base.CenterToScreen();
        }

        private void btnHash_Click(object sender, EventArgs e)
        {
            try
            {
                HashAlgorithm algorithm = (HashAlgorithm)cmbAlgorithm.SelectedItem;
                // A relative entry is resolved to an absolute path before the file is read.
                tbHash.Text = Utilities.BinaryDataToString(algorithm.ComputeHash(File.ReadAllBytes(Utilities.GetAbsolutePathFromRelativePath(tbFileToHash.Text))));

                // Settings are updated only after the digest is computed, so a file that can't be
                // read or hashed leaves the stored choices unchanged.
                Global.ApplicationSettings.HashAFile_Algorithm = cmbAlgorithm.SelectedIndex;
                Global.ApplicationSettings.HashAFile_FileToHash = tbFileToHash.Text;
                Global.ApplicationSettings.HashAFile_Hash = tbHash.Text;
                Global.ApplicationSettings.Save();
            }
            catch (Exception ex)
            {
                // Any failure, from reading, hashing or saving the settings, is shown in a message
                // instead of escaping the click handler.
                Utilities.DisplayErrorMessage(this, "Unable to hash the file: " + ex.Message);
            }
        }
    }
}
