using DevExpress.XtraReports.UI;

namespace RalleNex.Report
{
    /// <summary>
    /// Built-in order label: order number and date, customer code and title, address and city
    /// of each selected order.
    /// </summary>
    public class rprBarkodSiparisler : XtraReport
    {
        private DetailBand Detail;

        public rprBarkodSiparisler()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.Detail.Name = "Detail";
            this.Detail.Controls.AddRange(new XRControl[] {
            EtiketAlani.Olustur("FICHENO"),
            EtiketAlani.Olustur("DATE_"),
            EtiketAlani.Olustur("CODE"),
            EtiketAlani.Olustur("DEFINITION_"),
            EtiketAlani.Olustur("ADDR1"),
            EtiketAlani.Olustur("CITY")
            });
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
