/*
 * Runs MainScreen.Instance as the main form on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace BpmGen2GUI
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(MainScreen.Instance);
        }
    }
}
