/*
 * Builds a customer label report with a single detail band whose controls come from
 * EtiketAlani.Olustur, one per column name, and print once for each data row.
 */
using DevExpress.XtraReports.UI;

namespace RalleNex.Report.MusteriBarkod
{
    /// <summary>
    /// Built-in customer label: code, title, address, district, city and telephone of each
    /// selected customer.
    /// </summary>
    public class rprBarkodMusteriler : XtraReport
    {
        private DetailBand Detail;

        public rprBarkodMusteriler()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.Detail.Name = "Detail";
            this.Detail.Controls.AddRange(new XRControl[] {
            EtiketAlani.Olustur("CODE"),
            EtiketAlani.Olustur("DEFINITION_"),
            EtiketAlani.Olustur("ADDR1"),
            EtiketAlani.Olustur("ADDR2"),
            EtiketAlani.Olustur("TOWN"),
            EtiketAlani.Olustur("CITY"),
            EtiketAlani.Olustur("TELNRS1")
            });
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
