// Stand-in for the DevExpress WinForms controls that the plug-ins use, each built on the nearest
// WinForms control and doing that control's work.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    /// <summary>
    /// An item of the status bar, shown as a button.
    /// </summary>
    public class BarItem
    {
        internal readonly ToolStripButton Button = new ToolStripButton();

        public string Caption { get { return Button.Text; } set { Button.Text = value; } }
        public string Name { get { return Button.Name; } set { Button.Name = value; } }
        public Image Glyph { get { return Button.Image; } set { Button.Image = value; } }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public BarItemVisibility Visibility { get { return Button.Visible ? BarItemVisibility.Always : BarItemVisibility.Never; } set { Button.Visible = value == BarItemVisibility.Always; } }
    }

    /// <summary>
    /// A bar item that toggles when clicked.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        public BarCheckItem()
        {
            Button.CheckOnClick = true;
        }

        public bool Checked { get { return Button.Checked; } set { Button.Checked = value; } }
    }

    public class BarItemLink
    {
        public BarItem Item { get; internal set; }
    }

    /// <summary>
    /// The links of a bar, kept in step with the buttons it shows.
    /// </summary>
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        readonly ToolStrip bar;

        internal BarItemLinkCollection(ToolStrip bar)
        {
            this.bar = bar;
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            BarItemLink link = new BarItemLink { Item = item };
            Insert(index, link);
            return link;
        }

        protected override void InsertItem(int index, BarItemLink link)
        {
            base.InsertItem(index, link);
            bar.Items.Insert(index, link.Item.Button);
        }

        protected override void RemoveItem(int index)
        {
            bar.Items.Remove(this[index].Item.Button);
            base.RemoveItem(index);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
        }

        public BarItemLinkCollection ItemLinks { get; }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public class XtraForm : Form
    {
    }

    public class LabelControl : Label
    {
    }

    public class TextEdit : TextBox
    {
    }

    public class CheckEdit : CheckBox
    {
    }

    public class SimpleButton : Button
    {
        public object StyleController { get; set; }
    }

    public static class XtraInputBox
    {
        /// <summary>
        /// The text typed, or null on Cancel.
        /// </summary>
        public static string Show(string prompt, string title, string defaultResponse)
        {
            using (XtraForm form = new XtraForm { Text = title, ClientSize = new Size(500, 130), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                TextEdit text = new TextEdit { Text = defaultResponse, Location = new Point(10, 60), Width = 480 };
                SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(330, 95) };
                SimpleButton cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(415, 95) };
                form.Controls.AddRange(new Control[] { new LabelControl { Text = prompt, Location = new Point(10, 10), Size = new Size(480, 45) }, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }
    }

    public class TokenEditToken
    {
        public TokenEditToken(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override bool Equals(object obj) => obj is TokenEditToken t && t.Value == Value;
        public override int GetHashCode() => Value?.GetHashCode() ?? 0;
    }

    public class TokenEditProperties : ISupportInitialize
    {
        public List<TokenEditToken> Tokens { get; } = new List<TokenEditToken>();
        public List<string> Separators { get; } = new List<string>();
        public char EditValueSeparatorChar { get; set; } = ',';

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TokenEditValidateTokenEventArgs : EventArgs
    {
        public TokenEditValidateTokenEventArgs(string description)
        {
            Description = description;
        }

        public string Description { get; }
        public bool IsValid { get; set; }
    }

    public delegate void TokenEditValidateTokenEventHandler(object sender, TokenEditValidateTokenEventArgs e);

    /// <summary>
    /// Names separated by EditValueSeparatorChar. A typed name that is not a token yet becomes one when
    /// ValidateToken accepts it, and is dropped when it refuses it.
    /// </summary>
    public class TokenEdit : TextBox
    {
        public TokenEdit()
        {
            Multiline = true;
        }

        public TokenEditProperties Properties { get; } = new TokenEditProperties();
        public object StyleController { get; set; }
        public event TokenEditValidateTokenEventHandler ValidateToken;

        /// <summary>
        /// The names joined by EditValueSeparatorChar; null when there are none.
        /// </summary>
        public object EditValue { get { return Text == "" ? null : Text; } set { Text = Convert.ToString(value); } }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            Text = string.Join(Properties.EditValueSeparatorChar.ToString(), Text.Split(Properties.Separators.Concat(new[] { Properties.EditValueSeparatorChar.ToString() }).ToArray(), StringSplitOptions.None).Where(Accept));
        }

        bool Accept(string name)
        {
            TokenEditToken token = new TokenEditToken(name);
            if (Properties.Tokens.Contains(token))
                return true;
            TokenEditValidateTokenEventArgs args = new TokenEditValidateTokenEventArgs(name);
            ValidateToken?.Invoke(this, args);
            if (args.IsValid)
                Properties.Tokens.Add(token);
            return args.IsValid;
        }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem
    {
        UseParentOptions,
        AutoSize,
        CustomSize
    }

    public class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
    }

    public class SimpleLabelItem : BaseLayoutItem
    {
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>
    /// Places each item of Root: its caption as a label, then its control beside it.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (BaseLayoutItem item in Root.Items)
            {
                LayoutControlItem withControl = item as LayoutControlItem;
                int captionWidth = item.TextVisible && item.Text != null ? item.TextSize.Width + (withControl?.TextToControlDistance ?? 0) : 0;
                if (captionWidth > 0)
                    Controls.Add(new Label { Text = item.Text, Font = item.AppearanceItemCaption.Font ?? Font, Location = item.Location, Size = new Size(captionWidth, item.TextSize.Height) });
                if (withControl?.Control != null)
                    withControl.Control.Bounds = new Rectangle(item.Location.X + captionWidth, item.Location.Y, item.Size.Width - captionWidth, item.Size.Height);
            }
        }
    }
}
