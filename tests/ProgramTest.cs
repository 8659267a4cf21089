/*
 * Base class for the UI tests. Its constructor points user settings and the working directory at
 * fresh temporary folders, and its helpers find controls by name, raise their click handlers and
 * answer the modal dialogs that a call opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            // xUnit makes a new instance for every test, so each test gets its own GUID-named
            // directory, and Settings.Default points the program at it.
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
            // Searches all descendants and takes the first match; an unknown name throws
            // IndexOutOfRangeException.
            return (T)root.Controls.Find(name, true)[0];
        }

        protected static void Click(Control root, string name)
        {
            // Reflection calls the protected OnClick, which raises Click on any control type, not
            // only buttons.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(root, name), new object[] { EventArgs.Empty });
        }

        // Answers the modal dialogs that the program opens next, one answer each in turn, as a person at the screen would; gives their titles.
        protected static List<string> AnswerDialogs(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            List<string> titles = new List<string>();
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps firing
            // while a modal dialog's loop blocks the caller.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // The Tag marks a dialog as already answered, so a dialog still open at the next
                // tick is not answered twice.
                if (dialog == null || dialog.Tag == (object)titles)
                    return;
                dialog.Tag = titles;
                titles.Add(dialog.Text);
                queue.Dequeue()(dialog);
                // The timer stops once every answer is used, so later dialogs are left alone.
                if (queue.Count == 0)
                    timer.Stop();
            };
            timer.Start();
            return titles;
        }

        protected static IEnumerable<Control> AllControls(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        protected static void Press(Form dialog, string button)
        {
            AllControls(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
        }
    }
}
