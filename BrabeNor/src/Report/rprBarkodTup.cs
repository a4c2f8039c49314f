using DevExpress.XtraReports.UI;
using RalleNex.Report;

namespace BrabeNor.Report
{
    /// <summary>
    /// Built-in cylinder label: card ID, serial number, stock name, owner, working pressure,
    /// weight and the last and next test dates of each cylinder card.
    /// </summary>
    public class rprBarkodTup : XtraReport
    {
        private DetailBand Detail;

        public rprBarkodTup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.Detail.Name = "Detail";
            this.Detail.Controls.AddRange(new XRControl[] {
            EtiketAlani.Olustur("ID"),
            EtiketAlani.Olustur("SERI_NO"),
            EtiketAlani.Olustur("TUP_STOK_ADI"),
            EtiketAlani.Olustur("TUP_SAHIBI"),
            EtiketAlani.Olustur("ISLETME_BASINCI"),
            EtiketAlani.Olustur("TUP_AGIRLIK"),
            EtiketAlani.Olustur("SON_TEST_TARIHI"),
            EtiketAlani.Olustur("GELECEK_TEST_TARIHI")
            });
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
