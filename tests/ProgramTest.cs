using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BpmGen2GUI.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BpmGen2GUI.Tests
{
    /// <summary>
    /// Runs the program's classes with a fresh working directory and user settings that are never saved over the user's own.
    /// </summary>
    public abstract class ProgramTest
    {
        protected ProgramTest()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "BpmGen2GUI.Tests.settings"));
            WorkingDirectory = Path.Combine(Path.GetTempPath(), "BpmGen2GUI.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkingDirectory);
            Settings.Default.WorkingDirectory = WorkingDirectory;
        }

        protected string WorkingDirectory { get; }

        protected string PathOf(string name)
        {
            return Path.Combine(WorkingDirectory, name);
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        protected static void Click(Control root, string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(root, name), new object[] { EventArgs.Empty });
        }
    }
}
