using DevExpress.XtraReports.UI;

namespace RalleNex.Report
{
    /// <summary>
    /// Built-in product label (products and purchased items): code, name, barcode, price and
    /// currency of each selected row.
    /// </summary>
    public class rprBarkodUrun : XtraReport
    {
        private DetailBand Detail;

        public rprBarkodUrun()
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
            EtiketAlani.Olustur("BARCODE"),
            EtiketAlani.Olustur("PRICE"),
            EtiketAlani.Olustur("CURCODE")
            });
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
