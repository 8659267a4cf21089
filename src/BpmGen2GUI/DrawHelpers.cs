using System.Drawing;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// Draws item e.Index of an owner-drawn combo box: bold for the recommended item,
    /// greyed for a not supported one, italic for a not recommended one.
    /// </summary>
    public static class DrawHelpers
    {
        public static void DrawBold(DrawItemEventArgs e, ComboBox comboBox)
        {
            using (Font font = new Font(e.Font, FontStyle.Bold))
            {
                Draw(e, comboBox, font, e.ForeColor);
            }
        }

        public static void DrawNormal(DrawItemEventArgs e, ComboBox comboBox)
        {
            Draw(e, comboBox, e.Font, e.ForeColor);
        }

        public static void DrawNs(DrawItemEventArgs e, ComboBox comboBox)
        {
            Draw(e, comboBox, e.Font, SystemColors.GrayText);
        }

        public static void DrawNr(DrawItemEventArgs e, ComboBox comboBox)
        {
            using (Font font = new Font(e.Font, FontStyle.Italic))
            {
                Draw(e, comboBox, font, e.ForeColor);
            }
        }

        private static void Draw(DrawItemEventArgs e, ComboBox comboBox, Font font, Color color)
        {
            using (Brush brush = new SolidBrush(color))
            {
                e.Graphics.DrawString(comboBox.GetItemText(comboBox.Items[e.Index]), font, brush, e.Bounds);
            }
        }
    }
}
