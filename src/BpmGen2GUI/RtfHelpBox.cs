/*
 * A resizable dialog that shows an RTF file read-only in a rich text box filling the form, with an
 * OK button docked below.
 */
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// Shows a help file (RTF) read-only with an OK button.
    /// </summary>
    public class RtfHelpBox : Form
    {
        public RtfHelpBox(string title, string rtfPath)
        {
            Text = title;
            Width = 520;
            Height = 360;
            MinimizeBox = false;

            RichTextBox rtbHelp = new RichTextBox { Name = "rtbHelp", Dock = DockStyle.Fill, ReadOnly = true };
            // The file is read in the constructor, so a missing or non-RTF file makes construction
            // throw.
            rtbHelp.LoadFile(rtfPath, RichTextBoxStreamType.RichText);
            Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(rtbHelp);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
