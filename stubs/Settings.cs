// Stand-in for the host's settings form: the registered panels and the dialog that shows them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AldaVio.Interfaces;

namespace AldaVio.SettingsForm
{
    public class SettingsPanelItem
    {
        public SettingsPanelItem(Type controlType, string caption, string category, Image image)
        {
            ControlType = controlType;
            Caption = caption;
            Category = category;
            Image = image;
        }

        /// <summary>
        /// An ISettingsControlPanel control, created when the panel is first shown.
        /// </summary>
        public Type ControlType { get; }
        public string Caption { get; }
        public string Category { get; }
        public Image Image { get; }
    }

    public static class SettingsPanelItemsContainer
    {
        public static List<SettingsPanelItem> SettingsPanelItems { get; } = new List<SettingsPanelItem>();
    }

    /// <summary>
    /// Lists the panels by category and caption. OK saves every panel shown; Defaults restores the one
    /// shown and reads it again.
    /// </summary>
    public class SettingsDialog : Form
    {
        readonly Workspace ws;
        readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 300 };
        readonly Panel page = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        readonly Dictionary<SettingsPanelItem, Control> shown = new Dictionary<SettingsPanelItem, Control>();
        SettingsPanelItem current;

        public SettingsDialog(Workspace ws)
        {
            this.ws = ws;
            Text = "Settings";
            Size = new Size(1100, 600);
            foreach (var category in SettingsPanelItemsContainer.SettingsPanelItems.GroupBy(i => i.Category))
                tree.Nodes.Add(new TreeNode(category.Key, category.Select(i => new TreeNode(i.Caption) { Tag = i }).ToArray()));
            tree.ExpandAll();
            tree.AfterSelect += (s, e) => { if (e.Node.Tag != null) ShowPanel((SettingsPanelItem)e.Node.Tag); };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button defaults = new Button { Text = "Defaults" };
            ok.Click += (s, e) => { foreach (ISettingsControlPanel p in shown.Values) p.SaveSettings(ws); };
            defaults.Click += (s, e) =>
            {
                if (current == null)
                    return;
                ((ISettingsControlPanel)shown[current]).RestoreDefaults(ws);
                shown[current].Dispose();
                shown.Remove(current);
                ShowPanel(current);
            };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok, defaults });
            Controls.AddRange(new Control[] { page, tree, buttons });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public Control ShowPanel(SettingsPanelItem item)
        {
            if (!shown.ContainsKey(item))
            {
                Control panel = (Control)Activator.CreateInstance(item.ControlType);
                ((ISettingsControlPanel)panel).GetSettings(ws);
                shown[item] = panel;
            }
            current = item;
            page.Controls.Clear();
            page.Controls.Add(shown[item]);
            return shown[item];
        }
    }
}
