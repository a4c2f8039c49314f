// Stand-in for DevExpress WinForms editors (DevExpress.XtraEditors and its Controls and Repository
// namespaces): forms, labels, buttons, text boxes, group boxes and check lists built on plain
// Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public ImageLayout BackgroundImageLayoutStore { get { return BackgroundImageLayout; } set { BackgroundImageLayout = value; } }
        public Image BackgroundImageStore { get { return BackgroundImage; } set { BackgroundImage = value; } }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(a =>
            {
                Gorunum.Uygula(this, a);
                if (a.TextOptions.HAlignment == HorzAlignment.Center)
                    TextAlign = ContentAlignment.MiddleCenter;
                else if (a.TextOptions.HAlignment == HorzAlignment.Far)
                    TextAlign = ContentAlignment.MiddleRight;
            });
        }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// Default and Horizontal size an undocked label to its text; None and Vertical, and docking,
        /// keep the set size.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; BoyutAyarla(); }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            BoyutAyarla();
        }

        void BoyutAyarla()
        {
            AutoSize = (autoSizeMode == LabelAutoSizeMode.Default || autoSizeMode == LabelAutoSizeMode.Horizontal) && Dock == DockStyle.None;
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
            Appearance = new AppearanceObject(a => Gorunum.Uygula(this, a));
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public AppearanceObject Appearance { get; }
        public SimpleButtonImageOptions ImageOptions { get; }
    }

    public class SimpleButtonImageOptions
    {
        readonly SimpleButton buton;

        internal SimpleButtonImageOptions(SimpleButton buton)
        {
            this.buton = buton;
        }

        public Image Image { get { return buton.Image; } set { buton.Image = value; } }

        /// <summary>Kept as given; plain Windows Forms cannot draw SVG.</summary>
        public SvgImage SvgImage { get; set; }

        public void Reset()
        {
            buton.Image = null;
            SvgImage = null;
        }
    }

    /// <summary>
    /// A text box whose EditValue is its text. Every text change is parsed (ParseEditValue), offered
    /// to EditValueChanging (which may cancel it and so restore the old text) and then reported by
    /// EditValueChanged.
    /// </summary>
    public class TextEdit : TextBox
    {
        object editValue;
        bool geriAliniyor;

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
        }

        public RepositoryItemTextEdit Properties { get; }

        public event ConvertEditValueEventHandler ParseEditValue;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set { Text = Convert.ToString(value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (geriAliniyor)
                return;
            if (Properties.Baslatiliyor)
            {
                editValue = Text;
                return;
            }
            ConvertEditValueEventArgs parse = new ConvertEditValueEventArgs(Text);
            ParseEditValue?.Invoke(this, parse);
            ChangingEventArgs changing = new ChangingEventArgs(parse.Handled ? parse.Value : Text);
            EditValueChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                geriAliniyor = true;
                Text = Convert.ToString(editValue);
                geriAliniyor = false;
                return;
            }
            editValue = changing.NewValue;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A framed panel with its Text as a caption strip on top, which ShowCaption can hide.</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        bool showCaption = true;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BaslikAyarla();
        }

        public bool ShowCaption
        {
            get { return showCaption; }
            set { showCaption = value; BaslikAyarla(); }
        }

        void BaslikAyarla()
        {
            Padding = new Padding(2, showCaption ? Font.Height + 8 : 2, 2, 2);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            BaslikAyarla();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (showCaption)
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 8, Padding.Top), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(false);
        }
    }

    public delegate void ListBoxFindItemDelegate(ListBoxFindItemArgs e);

    /// <summary>A check list that ticks on one click, fed from a DataSource through DisplayMember and ValueMember.</summary>
    public class CheckedListBoxControl : CheckedListBox
    {
        bool uygulaniyor;

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
        }

        /// <summary>Raised after an item's check state has changed, so CheckedIndices already shows it.</summary>
        public new event Controls.ItemCheckEventHandler ItemCheck;

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (uygulaniyor)
                return;
            uygulaniyor = true;
            SetItemCheckState(e.Index, e.NewValue);
            uygulaniyor = false;
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }

        public int ItemCount { get { return Items.Count; } }

        /// <summary>The item's ValueMember value (the item itself without one).</summary>
        public object GetItemValue(int index)
        {
            return FilterItemOnProperty(Items[index], ValueMember);
        }

        /// <summary>The index of the first item from startIndex (upwards when upDown) that the predicate marks found, or -1.</summary>
        public int FindItem(int startIndex, bool upDown, ListBoxFindItemDelegate predicate)
        {
            for (int i = startIndex; i >= 0 && i < Items.Count; i += upDown ? 1 : -1)
            {
                ListBoxFindItemArgs args = new ListBoxFindItemArgs(GetItemValue(i));
                predicate(args);
                if (args.IsFound)
                    return i;
            }
            return -1;
        }
    }

    static class Gorunum
    {
        internal static void Uygula(Control kontrol, AppearanceObject a)
        {
            if (a.Font != null)
                kontrol.Font = a.Font;
            if (!a.ForeColor.IsEmpty)
                kontrol.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty)
                kontrol.BackColor = a.BackColor;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Value starts as the typed text; a handler that sets Handled supplies the value instead.</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }
        public CheckState State { get; }
    }

    public class ListBoxFindItemArgs : EventArgs
    {
        public ListBoxFindItemArgs(object itemValue)
        {
            ItemValue = itemValue;
        }

        public object ItemValue { get; }
        public bool IsFound { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Editor settings; in a grid column its DisplayFormat formats the cells' text. Between BeginInit
    /// and EndInit the owning TextEdit takes text changes without raising its events.
    /// </summary>
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        internal bool Baslatiliyor { get; private set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public void BeginInit()
        {
            Baslatiliyor = true;
        }

        public void EndInit()
        {
            Baslatiliyor = false;
        }
    }
}
