using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// Tools -> Embed Firmware; MainScreen hides its menu item.
    /// </summary>
    public class EmbedFirmware : Form
    {
        /// <summary>
        /// Only the title is set; the form has no controls.
        /// </summary>
        public EmbedFirmware()
        {
            Text = "Embed Firmware";
        }
    }
}
