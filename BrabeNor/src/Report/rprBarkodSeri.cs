using DevExpress.XtraReports.UI;

namespace RalleNex.Report
{
    /// <summary>
    /// Built-in serial/lot label: product code and name, serial/lot code, unit barcode and
    /// quantity of each selected line.
    /// </summary>
    public class rprBarkodSeri : XtraReport
    {
        private DetailBand Detail;

        public rprBarkodSeri()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.Detail.Name = "Detail";
            this.Detail.Controls.AddRange(new XRControl[] {
            EtiketAlani.Olustur("CODE"),
            EtiketAlani.Olustur("NAME"),
            EtiketAlani.Olustur("SL_CODE"),
            EtiketAlani.Olustur("UNIT_BARCODE"),
            EtiketAlani.Olustur("AMOUNT")
            });
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
