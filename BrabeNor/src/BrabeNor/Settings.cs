/*
 * Exposes a version string and the application settings, and hooks the DevExpress report designer:
 * report_DesignerLoaded subscribes DesignerHost_LoadComplete, which, once the host finishes
 * loading, names the report's data source after its DataSet, sets the designer file name and marks
 * the report unchanged.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace BrabeNor
{
    public class Settings
    {
        public static string surumBilgisi = "v.1.0.10";
        public static RalleNex.Properties.Settings Default => RalleNex.Properties.Settings.Default;
        public void report_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            e.DesignerHost.LoadComplete += new EventHandler(DesignerHost_LoadComplete);
        }
        public void DesignerHost_LoadComplete(object sender, EventArgs e)
        {
            XRDesignPanel dp = ((IDesignerHost)sender).GetService
            (typeof(XRDesignPanel))
            as XRDesignPanel;
            XtraReport report = dp.Report;

            // Throws if DataSource is not a DataSet.
            TypeDescriptor.GetProperties(report.DataSource)["Name"].SetValue(report.DataSource, ((System.Data.DataSet)report.DataSource).DataSetName);
            dp.FileName = "BarkodTasarımı";
            dp.ReportState = ReportState.None;
        }
    }
}
