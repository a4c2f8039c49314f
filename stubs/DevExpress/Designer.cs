// Stand-in for the DevExpress XtraReports end-user designer (ReportDesignTool and
// DevExpress.XtraReports.UserDesigner): a small modal form that lists the report's bound fields and
// saves the report's layout to the .repx file the user picks. As it opens, the report's
// DesignerLoaded event gets a designer host, whose LoadComplete follows and whose
// GetService(typeof(XRDesignPanel)) gives the form's panel.
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportState { None, Opened, Saved }

    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);

    public class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(IDesignerHost designerHost)
        {
            DesignerHost = designerHost;
        }

        public IDesignerHost DesignerHost { get; }
    }

    /// <summary>Shows the report's bands and their bound fields.</summary>
    public class XRDesignPanel : Panel
    {
        public XRDesignPanel(XtraReport report)
        {
            Report = report;
            ListBox alanlar = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (string satir in report.TasarimSatirlari())
                alanlar.Items.Add(satir);
            Controls.Add(alanlar);
        }

        public XtraReport Report { get; }
        public string FileName { get; set; } = "";
        public ReportState ReportState { get; set; } = ReportState.Opened;

        public void SaveReport(string fileName)
        {
            Report.SaveLayout(fileName);
            FileName = fileName;
            ReportState = ReportState.Saved;
        }
    }

    /// <summary>Ends the designer host's loading at once, which raises its LoadComplete.</summary>
    class TasarimYukleyici : DesignerLoader
    {
        IDesignerLoaderHost host;

        public override void BeginLoad(IDesignerLoaderHost host)
        {
            this.host = host;
            host.EndLoad(null, true, null);
        }

        public override void Dispose()
        {
            host = null;
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class ReportDesignTool
    {
        readonly XtraReport report;

        public ReportDesignTool(XtraReport report)
        {
            this.report = report;
        }

        public void ShowDesignerDialog()
        {
            using (DesignSurface yuzey = new DesignSurface())
            using (Form form = new Form { Text = "Rapor Tasarımı - " + report.Name, Width = 480, Height = 420, StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false })
            {
                XRDesignPanel panel = new XRDesignPanel(report) { Dock = DockStyle.Fill };
                Button kaydet = new Button { Text = "Kaydet", Dock = DockStyle.Bottom, Height = 30 };
                kaydet.Click += (s, e) =>
                {
                    using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Rapor tasarımı (*.repx)|*.repx", DefaultExt = "repx", FileName = panel.FileName })
                    {
                        if (dialog.ShowDialog(form) == DialogResult.OK)
                            panel.SaveReport(dialog.FileName);
                    }
                };
                form.Controls.Add(panel);
                form.Controls.Add(kaydet);
                IDesignerHost host = (IDesignerHost)yuzey.GetService(typeof(IDesignerHost));
                host.AddService(typeof(XRDesignPanel), panel);
                report.TasarimciYuklendi(new DesignerLoadedEventArgs(host));
                yuzey.BeginLoad(new TasarimYukleyici());
                form.ShowDialog();
            }
        }
    }
}
