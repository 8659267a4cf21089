/*
 * A reusable row of caption, file-name box and Browse button laid out in a three-column table.
 * Every change of the text raises FileChanged, whether it is typed, set in code or browsed. A
 * browsed file is stored relative to the working directory from the application settings.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// A label, a file name and a Browse button. A browsed file is kept relative to the working directory.
    /// </summary>
    public class BrowseForFile : UserControl
    {
        private readonly Label label = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly TextBox tbFilename = new TextBox { Dock = DockStyle.Fill };
        private readonly Button btnBrowse = new Button { Text = "Browse", AutoSize = true };

        public event EventHandler FileChanged;

        public BrowseForFile()
        {
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3, RowCount = 1, Margin = new Padding(0) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            // The middle column takes all the width the two auto-sized columns leave, so the text
            // box stretches with the control.
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.Controls.Add(label, 0, 0);
            layout.Controls.Add(tbFilename, 1, 0);
            layout.Controls.Add(btnBrowse, 2, 0);
            Controls.Add(layout);

            tbFilename.TextChanged += (s, e) => FileChanged?.Invoke(this, EventArgs.Empty);
            btnBrowse.Click += btnBrowse_Click;
        }

        public string lblFName
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public string bffFilename
        {
            get { return tbFilename.Text; }
            set { tbFilename.Text = value; }
        }

        public string FileFilters { get; set; }

        public bool UseSaveFileDialog { get; set; }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // UseSaveFileDialog picks a save dialog seeded with the name part of the current
            // entry; otherwise an open dialog is used, and both use FileFilters.
            string file = UseSaveFileDialog ? Utilities.ChooseFileForSave(this, FileFilters, Path.GetFileName(bffFilename)) : Utilities.BrowseForFile(this, FileFilters);
            if (file != null)
            {
                // A null result leaves the entry as it was; otherwise this assignment raises
                // FileChanged through TextChanged.
                bffFilename = Utilities.GetRelativePath(Global.ApplicationSettings.WorkingDirectory, file);
            }
        }
    }
}
