using DevExpress.XtraReports.UI;

namespace RalleNex.Report
{
    /// <summary>
    /// Built-in invoice label: invoice number and date, customer code and title, address, city
    /// and net total of each selected invoice.
    /// </summary>
    public class rprBarkodFaturalar : XtraReport
    {
        private DetailBand Detail;

        public rprBarkodFaturalar()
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
            EtiketAlani.Olustur("CITY"),
            EtiketAlani.Olustur("NETTOTAL")
            });
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
