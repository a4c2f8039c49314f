// Stand-in for DevExpress (DevExpress.Utils, DevExpress.Utils.Svg, DevExpress.Data): the appearance,
// format, picture and selection types the program uses, built on plain Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Font and colours of a control; each change is handed to the owning control.</summary>
    public class AppearanceObject
    {
        readonly Action<AppearanceObject> uygula;
        Font font;
        Color foreColor = Color.Empty, backColor = Color.Empty;

        internal AppearanceObject(Action<AppearanceObject> uygula)
        {
            this.uygula = uygula;
            TextOptions = new TextOptions(this);
        }

        public Font Font { get { return font; } set { font = value; Degisti(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Degisti(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Degisti(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; }

        internal void Degisti()
        {
            uygula(this);
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        readonly AppearanceObject sahip;
        HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject sahip)
        {
            this.sahip = sahip;
        }

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; sahip.Degisti(); } }
    }

    /// <summary>How a value is turned into display text.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        internal string Bicimle(object value)
        {
            if (value == null || value is DBNull)
                return "";
            IFormattable f = value as IFormattable;
            if (FormatType == FormatType.None || f == null || string.IsNullOrEmpty(FormatString))
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            return f.ToString(FormatString, CultureInfo.CurrentCulture);
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG picture; plain Windows Forms cannot draw one, so buttons only keep it.</summary>
    public class SvgImage
    {
    }
}

namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Action says whether the row ControllerRow was added or removed; Refresh means many rows changed.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
}
