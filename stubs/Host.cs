// Stand-in for the host CAD program: its start, workspace, main window, command line and plug-in
// loading. It plays the host's part for the plug-ins and no more.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.Delegates;
using AldaVio.Enums;
using AldaVio.Interfaces;
using AldaVio.ProjectFile.DAL;
using AldaVio.SettingsForm;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using VectorDraw.Professional.vdObjects;

namespace AldaVio
{
    static class Program
    {
        /// <summary>
        /// AldaVio.exe PROJECT_FOLDER PLUGIN.dll...
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Workspace(args.FirstOrDefault(), args.Skip(1)).MainForm);
        }
    }

    public class Identity
    {
    }

    public class ProjectLocation
    {
        public string ProjectPath { get; set; }
    }

    public class Workspace : IWorkspace
    {
        readonly string[] pluginFiles;
        readonly List<IPluginCore> plugins = new List<IPluginCore>();
        readonly Dictionary<string, vdInsert> pointers = new Dictionary<string, vdInsert>();

        public event QueryNextNumberDelegate QueryNextCableNumber;
        public event AfterLinkPointersDelegate ActiveDrawingAfterLinkPointer;

        public MainForm MainForm { get; }
        /// <summary>
        /// Null while no project is open.
        /// </summary>
        public ProjectLocation CurrentProjectLocation { get; }
        /// <summary>
        /// The project database: the project folder, one tab-separated file a table.
        /// </summary>
        public string CurrentProjectConnection => CurrentProjectLocation?.ProjectPath;
        public Utilities Utilities { get; }

        public Workspace(string projectPath, IEnumerable<string> pluginFiles)
        {
            if (projectPath != null)
                CurrentProjectLocation = new ProjectLocation { ProjectPath = Path.GetFullPath(projectPath) };
            this.pluginFiles = pluginFiles.Select(Path.GetFullPath).ToArray();
            Utilities = new Utilities(this);
            MainForm = new MainForm(this);
            Execute("LOAD");
        }

        /// <summary>
        /// Runs one line typed at the command line.
        /// </summary>
        public void Execute(string line)
        {
            string[] a = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (a.FirstOrDefault()?.ToUpper())
            {
                case "LOAD":
                    if (plugins.Count > 0)
                        break;
                    foreach (Type t in pluginFiles.SelectMany(f => Assembly.LoadFrom(f).GetTypes()).Where(t => typeof(IPluginCore).IsAssignableFrom(t)))
                    {
                        IPluginCore p = (IPluginCore)Activator.CreateInstance(t);
                        if (p.HasPermissionToRun(this, new Identity()))
                        {
                            p.Load(this);
                            plugins.Add(p);
                        }
                    }
                    break;
                case "UNLOAD":
                    plugins.ForEach(p => p.Unload(this));
                    plugins.Clear();
                    break;
                case "SETTINGS":
                    using (SettingsDialog d = new SettingsDialog(this))
                        d.ShowDialog(MainForm);
                    break;
                case "CABLE":
                    Cables c = new Cables { SRCSys = a[1], SRCLoc = a[2], SRCPin = a[3], DestSys = a[4], DestLoc = a[5], DestPin = a[6], SignalType = a[7] };
                    QueryNextNumberEventArgs e = new QueryNextNumberEventArgs { AddedCable = c, CableError = a.Length > 8 ? (CableErrors)Enum.Parse(typeof(CableErrors), a[8]) : CableErrors.None };
                    QueryNextCableNumber?.Invoke(this, e);
                    MainForm.CommandLine.AppendHistory($"CableNo: {c.CableNo}, CableMask: {c.CableMask}, Handled: {e.Handled}");
                    break;
                case "LINK":
                    LinkPointersEventArgs l = new LinkPointersEventArgs { SrcDocument = Document(a[1]), SrcPointer = Pointer(a[1], a[2]), DestDocument = a[3] == "-" ? null : Document(a[3]), DestPointer = Pointer(a[3], a[4]) };
                    ActiveDrawingAfterLinkPointer?.Invoke(this, l);
                    foreach (vdInsert p in new[] { l.SrcPointer, l.DestPointer })
                        MainForm.CommandLine.AppendHistory($"{p.Block.Name}: NICKNAME {Utilities.SafeGetAttributeValueFromTagString(p, "NICKNAME")}, DES {Utilities.SafeGetAttributeValueFromTagString(p, "DES")}");
                    break;
                default:
                    MainForm.CommandLine.AppendHistory("Unknown command: " + line);
                    break;
            }
        }

        vdDocument Document(string drawing)
        {
            return new vdDocument { FileName = Path.Combine(CurrentProjectConnection ?? "", drawing) };
        }

        /// <summary>
        /// One insert a drawing and block name, kept for later links.
        /// </summary>
        vdInsert Pointer(string drawing, string block)
        {
            string key = drawing + "/" + block;
            if (!pointers.ContainsKey(key))
                pointers[key] = new vdInsert { Block = new vdBlock { Name = block } };
            return pointers[key];
        }
    }

    public static class Commands
    {
        public static bool IsActiveProject(Workspace ws, bool showMessage)
        {
            if (ws.CurrentProjectLocation == null && showMessage)
                ws.MainForm.CommandLine.AppendHistory("No project is open");
            return ws.CurrentProjectLocation != null;
        }
    }

    public class Utilities
    {
        readonly Workspace ws;

        public Utilities(Workspace ws)
        {
            this.ws = ws;
        }

        /// <summary>
        /// The SignalTypes row of that name, or null.
        /// </summary>
        public SignalTypes GetSignalTypeByName(string name)
        {
            SignalTypesCollection c = new SignalTypesCollection(ws.CurrentProjectConnection);
            c.Query.Where(c.Query.SignalType == name);
            return c.Query.Load() ? c[0] : null;
        }

        public void SafeSetAttributeValue(vdInsert insert, string tag, string value)
        {
            insert.Attributes[tag] = value;
        }

        /// <summary>
        /// The attribute's value, or null when the insert has no attribute of that tag.
        /// </summary>
        public string SafeGetAttributeValueFromTagString(vdInsert insert, string tag)
        {
            return insert.Attributes.TryGetValue(tag, out string value) ? value : null;
        }
    }

    public class MainForm : Form
    {
        public RibbonStatusBar ribbonStatusBar1 = new RibbonStatusBar();

        public CommandLine CommandLine { get; }
        public CommandLine TheCommandLine => CommandLine;

        public MainForm(Workspace ws)
        {
            Text = "AldaVio - " + (ws.CurrentProjectConnection ?? "no project");
            Size = new Size(900, 600);
            CommandLine = new CommandLine(ws) { Dock = DockStyle.Bottom };
            Controls.Add(CommandLine);
            Controls.Add(ribbonStatusBar1);
            ribbonStatusBar1.ItemLinks.Insert(0, new BarItem { Caption = "Ready" });
            ribbonStatusBar1.ItemLinks.Insert(1, new BarItem { Caption = ws.CurrentProjectConnection ?? "No project" });
        }

        public void ShowWaitForm()
        {
            UseWaitCursor = true;
        }

        public void HideWaitForm()
        {
            UseWaitCursor = false;
        }
    }

    public class CommandLine : UserControl
    {
        public readonly TextBox History = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        readonly TextBox input = new TextBox { Dock = DockStyle.Bottom };

        public CommandLine(Workspace ws)
        {
            Height = 180;
            Controls.Add(History);
            Controls.Add(input);
            input.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                string line = input.Text;
                input.Clear();
                AppendHistory("> " + line);
                try
                {
                    ws.Execute(line);
                }
                catch (Exception ex)
                {
                    AppendHistory(ex.Message);
                }
            };
        }

        public void AppendHistory(string text)
        {
            History.AppendText(text + Environment.NewLine);
        }
    }
}
