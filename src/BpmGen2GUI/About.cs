/*
 * A fixed-size About dialog, centred on its owner, that sizes itself to a top-down panel holding
 * the program name in bold, the version from ProductInfo.VERSION and an OK button.
 */
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// Help -> About: the program's name and version.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            Text = "About " + MainScreen.APP_NAME;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // The OK result closes the form when it is shown with ShowDialog, and AcceptButton
            // below lets Enter press it.
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(16) };
            panel.Controls.Add(new Label { Text = MainScreen.APP_NAME, AutoSize = true, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) });
            panel.Controls.Add(new Label { Text = "Version " + ProductInfo.VERSION, AutoSize = true });
            panel.Controls.Add(btnOk);
            Controls.Add(panel);
            AcceptButton = btnOk;
        }
    }
}
