using DevExpress.XtraReports.UI;

namespace RalleNex.Report
{
    /// <summary>
    /// Builds the bound labels of the built-in label reports: one XRLabel per record field,
    /// named after the field and showing its value for each data row.
    /// </summary>
    internal static class EtiketAlani
    {
        internal static XRLabel Olustur(string alan)
        {
            XRLabel etiket = new XRLabel();
            etiket.Name = "lbl" + alan;
            etiket.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[" + alan + "]"));
            return etiket;
        }
    }
}
