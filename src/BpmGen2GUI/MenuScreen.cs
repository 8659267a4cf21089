/*
 * A start panel of four equal buttons stacked top to bottom. Each button only forwards to
 * MainScreen, which creates a new Key Manifest or Boot Policy Manifest definition, or prompts to
 * open one with that type's filter string.
 */
using System;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    /// <summary>
    /// The start panel: create or open a Key Manifest or Boot Policy Manifest definition.
    /// </summary>
    public class MenuScreen : UserControl
    {
        public MenuScreen(MainScreen mainScreen)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(40) };
            panel.Controls.Add(CreateButton("New Key Manifest", (s, e) => mainScreen.OpenNewKMConfigurationFile()));
            panel.Controls.Add(CreateButton("New Boot Policy Manifest", (s, e) => mainScreen.OpenNewBPMConfigurationFile()));
            panel.Controls.Add(CreateButton("Open Key Manifest...", (s, e) => mainScreen.PromptToOpenConfigurationFile(KMConfigurationFile.WorkingFilterString, 1)));
            panel.Controls.Add(CreateButton("Open Boot Policy Manifest...", (s, e) => mainScreen.PromptToOpenConfigurationFile(BPMConfigurationFile.WorkingFilterString, 1)));
            Controls.Add(panel);
        }

        /// <summary>
        /// Gives every button the same 240 by 36 size and 6-pixel margin, and attaches its click
        /// handler.
        /// </summary>
        private static Button CreateButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, Width = 240, Height = 36, Margin = new Padding(6) };
            button.Click += click;
            return button;
        }
    }
}
