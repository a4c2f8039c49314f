using DevExpress.XtraReports.UI;

namespace RalleNex.Report.AltDetay
{
    /// <summary>
    /// Built-in variant label: product code and name, variant code and name, price and
    /// currency of each selected row.
    /// </summary>
    public class rprBarkodVaryant : XtraReport
    {
        private DetailBand Detail;

        public rprBarkodVaryant()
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
            EtiketAlani.Olustur("V_CODE"),
            EtiketAlani.Olustur("V_NAME"),
            EtiketAlani.Olustur("PRICE"),
            EtiketAlani.Olustur("CURCODE")
            });
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
