using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaVio;
using AldaVio.HelperClasses;
using AldaVio.SettingsForm;
using DevExpress.XtraBars;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the host stand-in with both plug-ins on a fresh copy of the sample project, with a
    /// per-user folder of its own, and answers its modal dialogs from a timer.
    /// </summary>
    static class TestHost
    {
        public static Workspace Start(bool openProject = true)
        {
            string project = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(project);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../stubs/SampleProject")))
                File.Copy(file, Path.Combine(project, Path.GetFileName(file)));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(project, "user"));
            // the panels of earlier tests' hosts go, as in a new host process
            SettingsPanelItemsContainer.SettingsPanelItems.Clear();
            return new Workspace(openProject ? project : null, new[] { typeof(AldaVio.JFNumbers.MyPlugin).Assembly.Location, typeof(NickNamePointerPlugin.MyPlugin).Assembly.Location });
        }

        /// <summary>
        /// Runs a command and gives the last n lines of the history.
        /// </summary>
        public static string Run(this Workspace ws, string command, int n = 1)
        {
            ws.Execute(command);
            return string.Join("\n", ws.MainForm.CommandLine.History.Lines.Where(l => l != "").Reverse().Take(n).Reverse());
        }

        public static BarCheckItem CheckItem(this Workspace ws, int index) => (BarCheckItem)ws.MainForm.ribbonStatusBar1.ItemLinks[index].Item;

        public static IniFile Ini(this Workspace ws, string name) => new IniFile(Path.Combine(ws.CurrentProjectConnection, name));

        public static IniFile GlobalIni()
        {
            string folder = Path.Combine(Paths.GetAppDataDir(), "Plugins\\Nick Named Pointers");
            Directory.CreateDirectory(folder);
            return new IniFile(Path.Combine(folder, "nnpo.ini"));
        }

        /// <summary>
        /// Answers the modal dialogs that come up, in turn; one more than given is cancelled. Dispose
        /// stops answering.
        /// </summary>
        public static Timer Answer(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                (queue.Count > 0 ? queue.Dequeue() : Press("Cancel"))(dialog);
            };
            timer.Start();
            return timer;
        }

        public static Action<Form> Press(string button) => f => f.All<Button>().Single(b => b.Text == button).PerformClick();

        public static Action<Form> Type(string text, string button = "OK") => f => { f.All<TextBox>()[0].Text = text; Press(button)(f); };

        /// <summary>
        /// Shows the settings panel of that caption in the settings dialog.
        /// </summary>
        public static Control Panel(this Form dialog, string caption) => ((SettingsDialog)dialog).ShowPanel(SettingsPanelItemsContainer.SettingsPanelItems.Single(i => i.Caption == caption));

        public static T[] All<T>(this Control control) => control.Controls.Cast<Control>().SelectMany(c => c.All<Control>().Prepend(c)).OfType<T>().ToArray();
    }
}
