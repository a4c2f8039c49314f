using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace RalleNex.Report
{
    /// <summary>
    /// Built-in dispatch-note label: note number and date, customer code and title, address,
    /// district and city of each selected note, and the parcel label of the AMOUNT parameter
    /// ("1/3" ... "3 KOLI"), which frmUrunler sets on designs saved from this report.
    /// </summary>
    public class rprBarkodIrsaliye : XtraReport
    {
        private DetailBand Detail;
        private XRLabel lblKoli;
        private Parameter AMOUNT;

        public rprBarkodIrsaliye()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.lblKoli = new XRLabel();
            this.AMOUNT = new Parameter();
            this.lblKoli.Name = "lblKoli";
            this.lblKoli.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Parameters.AMOUNT]"));
            this.Detail.Name = "Detail";
            this.Detail.Controls.AddRange(new XRControl[] {
            EtiketAlani.Olustur("FICHENO"),
            EtiketAlani.Olustur("DATE_"),
            EtiketAlani.Olustur("CODE"),
            EtiketAlani.Olustur("DEFINITION_"),
            EtiketAlani.Olustur("ADDR1"),
            EtiketAlani.Olustur("TOWN"),
            EtiketAlani.Olustur("CITY"),
            this.lblKoli
            });
            this.AMOUNT.Name = "AMOUNT";
            this.AMOUNT.Description = "AMOUNT";
            this.AMOUNT.Type = typeof(string);
            this.Parameters.Add(this.AMOUNT);
            this.Bands.AddRange(new Band[] { this.Detail });
        }
    }
}
