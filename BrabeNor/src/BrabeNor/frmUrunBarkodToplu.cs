/*
 * Lets the user pick product rows in a grid and give each one a new EAN-13 barcode built from a
 * typed prefix. Rows come from a business-layer view either one page at a time, with numbered
 * buttons built by PopulatePager, or as one full list; the all flag records which mode is active,
 * and the Yenile button reloads to match it. Checked rows are kept in RefreshHelper's static
 * hashSet, so a selection survives page changes, and secyaz turns that set back into product
 * records. For each product, createEan13 picks the next free code from the UsedBarcodes table,
 * KullanilanBarkodaKaydet logs it, and a stored procedure named from the firm and period numbers
 * writes it to the product.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebSocketSharp;
using BrabeNor.Class;
using ZenTiger;
using RalleNex.Properties;
using LandeRia.Business.View;

namespace BrabeNor
{
    public partial class frmUrunBarkodToplu : DevExpress.XtraEditors.XtraForm
    {

        private OrtakClass ortak = new OrtakClass();
        /// <summary>
        /// Rows per page. It starts at 250 and is later taken from txtVerisayısı; PopulatePager
        /// divides the record count by it.
        /// </summary>
        private int PageSize = 250;
        private string Urunler;
        private string ext = "";
        private string strDefaultPrinter;
        /// <summary>
        /// Selection tracker keyed on ROW_ID. It is created in Load only after the first BindGrid,
        /// so that first bind restores no selection.
        /// </summary>
        private RefreshHelper helper;
        /// <summary>
        /// The page last drawn by PopulatePager. Yenile and page-size changes rebind to it.
        /// </summary>
        private int aktifSayfa;
        /// <summary>
        /// True in list mode, where the whole result is bound and the pager is hidden; false in
        /// page mode.
        /// </summary>
        private bool all;
        private bool mod;
        private int clientIdUrun;
        /// <summary>
        /// Field names hidden once the columns are populated. Names missing from the bound model
        /// are skipped by HideColumns.
        /// </summary>
        private List<string> hiddenColumns = new List<string>
{
    "LOGICALREF", "NAME2", "NAME3", "NAME4", "MARKCODE", "PRICE", "VAT", "CURCODE", "CAPIBLOCK_MODIFIEDDATE",
    "PTYPE", "BEGDATE", "ENDDATE", "INCVAT", "PRIORITY", "PAYPLANREF", "DESCR", "UI_LOGICALREF",
    "US_LOGICALREF", "ITEM_LOGICALREF"
};
        /// <summary>
        /// Connection string for the UsedBarcodes queries and the barcode assignment procedure.
        /// </summary>
        string constr2 = MELVEREX.BaseRepository.conStr;
        /// <summary>
        /// The 12-digit base of the last code made by createEan13. btnGuncelle_Click reads it right
        /// after that call so it can log the base beside the code.
        /// </summary>
        private long hamBarcode;
        private bool initYapildi;
        /// <summary>
        /// Set by createEan13's first branch when a candidate is already taken. The next loop pass
        /// then steps the base up by one.
        /// </summary>
        private bool barkodVar;

        /// <summary>
        /// Shows a grey hint in txtYeniBarkod. Enter clears the box only while the hint is present,
        /// and Leave puts the hint back when the box is blank. btnGuncelle_Click treats that exact
        /// text as no prefix, so all three copies of the string must stay identical.
        /// </summary>
        public frmUrunBarkodToplu()
        {
            InitializeComponent();
            txtYeniBarkod.Text = "Barkodunuzun başlangıç hanesini giriniz...";
            txtYeniBarkod.ForeColor = Color.Gray;

            txtYeniBarkod.Enter += (s, e) =>
            {
                if (txtYeniBarkod.Text == "Barkodunuzun başlangıç hanesini giriniz...")
                {
                    txtYeniBarkod.Text = "";
                    txtYeniBarkod.ForeColor = Color.Black;
                }
            };

            txtYeniBarkod.Leave += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtYeniBarkod.Text))
                {
                    txtYeniBarkod.Text = "Barkodunuzun başlangıç hanesini giriniz...";
                    txtYeniBarkod.ForeColor = Color.Gray;
                }
            };
        }

        private void frmUrunBarkodToplu_Load(object sender, EventArgs e)
        {
            Class.FiyatUyarlama fiyatUyarlama = new Class.FiyatUyarlama();

            // The setup is queued with BeginInvoke, so it runs after the Load handler has
            // returned, on the UI thread.
            this.BeginInvoke(new Action(() =>
            {
                // When cbUyarlama is off, the client value is cleared. Every business-layer query
                // in this form is passed Settings.Default.client.
                if (Settings.Default.cbUyarlama)
                {
                    fiyatUyarlama.Client(Settings.Default.KullaniciBilgisi);
                }
                else
                {
                    Settings.Default.client = "";
                }


                splashScreenManager1.ShowWaitForm();
                Urunler = "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_ITEMS";

                // This first bind uses the initial PageSize of 250 and runs while helper is still
                // null.
                BindGrid(1);
                gridView1.OptionsView.ColumnAutoWidth = false;

                gridControl1.ForceInitialize();
                gridView1.PopulateColumns();
                if (txtVerisayısı.Text == null || txtVerisayısı.Text == "")
                {
                    txtVerisayısı.Text = "250";
                }
                PageSize = Convert.ToInt32(txtVerisayısı.Text);
                gridView1.OptionsFind.AlwaysVisible = true;

                // hashSet is static, so it is cleared here to drop any selection left from an
                // earlier opening of this form.
                helper = new RefreshHelper(gridView1, "ROW_ID");
                RefreshHelper.hashSet.Clear();

                Class.TR tr = new Class.TR();
                tr.TRUrunler(gridView1);

                // BindGrid has already written the total count to lblKayitSayisi. When every row
                // fits on one page, the form goes straight to list mode and loads the whole list.
                if (int.Parse(lblKayitSayisi.Text) <= PageSize)
                {
                    ListeMod();

                    datafill();

                    SayfaListeMod.Text = "Liste Modu";
                    SayfaListeMod.Image = Resources.list;
                }

                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView1.Columns)
                {
                    if (col.FieldName == "BARCODE")
                    {
                        col.OptionsColumn.ReadOnly = false; // "BARCODE" sütununu düzenlenebilir yap
                    }

                    else
                    {
                        col.OptionsColumn.ReadOnly = true; // Diğer tüm sütunları salt okunur yap
                    }
                }

                // Only the label side effect is used; the returned barcode is ignored.
                sonVerilenBarcode();

                HideColumns();
                // These widths hold because ColumnAutoWidth was turned off above.
                DefaultLayout();
                splashScreenManager1.CloseWaitForm();
            }));

        }
        private void HideColumns()
        {
            foreach (var colName in hiddenColumns)
            {
                if (gridView1.Columns[colName] != null)
                {
                    gridView1.Columns[colName].Visible = false;
                }
            }
        }

        private void DefaultLayout()
        {
            var wide = new List<string> { "NAME", "BARCODE" };
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView1.Columns)
            {
                if (wide.Contains(col.FieldName))
                {
                    col.Width = 180;        // Geniş kolon
                }
                else
                {
                    col.Width = 80;       // Dar kolon
                }
            }
        }

        /// <summary>
        /// In page mode this rebinds aktifSayfa. In list mode it fetches the full list, as datafill
        /// does. SayfaListeMod_Click and btnGuncelle_Click call it through PerformClick.
        /// </summary>
        private void btnYenile_Click(object sender, EventArgs e)
        {
            if (!all)
            {
                BindGrid(aktifSayfa); // Sayfalama modunda veriyi yeniden bağla
            }
            else
            {
                List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE> list = new LandeRia.Business.View.BllViewUrunBarkod().BarkodluUrunlerTopluListe(Settings.Default.client).ToList();
                gridControl1.DataSource = list; // Liste olarak bağla
            }
        }

        /// <summary>
        /// Toggles between page and list mode. When entering list mode, a datafill is queued behind
        /// a wait form, but the PerformClick at the end runs first and synchronously, so the full
        /// list is fetched there and fetched again when the queued call runs. When returning to
        /// page mode, PerformClick rebinds aktifSayfa.
        /// </summary>
        private void SayfaListeMod_Click(object sender, EventArgs e)
        {
            if (!all)
            {
                ListeMod();
            }

            else if (all)
            {
                all = false;
                SayfaListeMod.Text = "Sayfa Modu";
                SayfaListeMod.Image = Resources.file;
                flowLayoutPanel1.Visible = true;
                txtVerisayısı.Enabled = true;

            }

            // This is tested after the branch above, so it is true only when this click has just
            // entered list mode.
            if (all)
            {
                this.BeginInvoke(new Action(() =>
                {
                    splashScreenManager1.ShowWaitForm();

                    datafill();

                    splashScreenManager1.CloseWaitForm();
                }));
            }

            btnYenile.PerformClick();
        }

        private void gridView1_ColumnFilterChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on each change of the box's value, and every positive value rebinds the grid.
        /// aktifSayfa is kept, not reset to 1. Digits beyond the int range make Convert.ToInt32
        /// throw OverflowException.
        /// </summary>
        private void txtVerisayısı_EditValueChanged(object sender, EventArgs e)
        {
            if (txtVerisayısı.Text == null || txtVerisayısı.Text == "")
            {
                return;
            }

            // A zero or negative count keeps PageSize at 1 and the grid is emptied instead of
            // bound.
            if (Convert.ToInt32(txtVerisayısı.Text) <= 0)
            {
                if (txtVerisayısı.Text == null || txtVerisayısı.Text == "")
                {
                    txtVerisayısı.Text = "1";
                }
                PageSize = Math.Max(1, Convert.ToInt32(txtVerisayısı.Text));
                gridControl1.DataSource = "";
            }
            else if (Convert.ToInt32(txtVerisayısı.Text) > 0)
            {
                PageSize = Convert.ToInt32(txtVerisayısı.Text);
                BindGrid(aktifSayfa);
            }
        }
        private void txtVerisayısı_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Sadece rakam ve kontrol tuşu (backspace) kabul edilir.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                // Yalnızca sayılar kabul edilecek.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fetches one page of PageSize rows for pageIndex. A separate count query then fills the
        /// total label and sizes the pager, which also stores pageIndex in aktifSayfa.
        /// </summary>
        private void BindGrid(int pageIndex)
        {
            List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE> list = new LandeRia.Business.View.BllViewUrunBarkod().BarkodluUrunlerTopluSayfa(PageSize, pageIndex, Settings.Default.client).ToList();
            gridControl1.DataSource = list; // Liste olarak bağla
            int recordCount = new LandeRia.Business.View.BllViewUrunBarkod().barkodTopluCount(Settings.Default.client);
            lblKayitSayisi.Text = recordCount.ToString();
            PopulatePager(recordCount, pageIndex);
            init();

            // Verileri geri yükle (SelectionViewInfo'da kaydedilen verilere göre)
            helper?.LoadSelectionViewInfo(typeof(MELVEREX.Model.BRC_001_01_ITEM_BARCODE));
        }
        private void search(string searchData)
        {
            new LandeRia.Business.View.BllViewUrunBarkod().itemAra(searchData, Settings.Default.client);
        }

        /// <summary>
        /// Builds up to five numbered buttons around currentPage. İlk and &lt;&lt; are added when
        /// the current page is not page 1, and &gt;&gt; and Son when it is not the last number
        /// shown.
        /// </summary>
        private void PopulatePager(int recordCount, int currentPage)
        {
            List<Page> pages = new List<Page>();
            int startIndex, endIndex;
            int pagerSpan = 5;

            // Example: 1300 records at 250 per page give 6 pages. On page 4 the buttons are İlk,
            // <<, 2–6, >>, Son. On page 1 they are 1–5, >>, Son. On page 6 they are İlk, <<,
            // 2–6.
            int pageCount = (int)Math.Ceiling((decimal)recordCount / Convert.ToDecimal(PageSize));

            //Calculate the Start and End Index of pages to be displayed.
            startIndex = currentPage > 1 && currentPage + pagerSpan - 1 < pagerSpan ? currentPage : 1;
            // The first startIndex line always gives 1: for any currentPage above 1, currentPage +
            // 4 is not below 5. The real start is set further down.
            endIndex = pageCount > pagerSpan ? pagerSpan : pageCount;

            // pagerSpan % 2 is 1, so this splits page 1 from all later pages. Page 2 ends the
            // window at 5, page n from 3 up ends it at n + 2, and page 1 gives 5 - 1 + 1 = 5.
            if (currentPage > pagerSpan % 2)
            {
                if (currentPage == 2)
                {
                    endIndex = 5;
                }
                else
                {
                    endIndex = currentPage + 2;
                }
            }
            else
            {
                endIndex = pagerSpan - currentPage + 1;
            }

            // Pulls the start up so the window holds at most five numbers ending at endIndex.
            if (endIndex - (pagerSpan - 1) > startIndex)
            {
                startIndex = endIndex - (pagerSpan - 1);
            }

            // With zero records pageCount is 0 and endIndex is capped to 0, so no numbered buttons
            // are made. Because currentPage 1 differs from 0, >> and Son are still added, with Son
            // carrying the value 0.
            if (endIndex > pageCount)
            {
                endIndex = pageCount;
            }
            // This is recomputed from the capped end. The window is therefore the five pages
            // ending at endIndex, or it starts at 1 when fewer pages exist; for page 6 of 6 it
            // starts at 6 - 5 + 1 = 2.
            startIndex = endIndex - pagerSpan + 1 > 0 ? endIndex - pagerSpan + 1 : 1;

            //Add the First Page Button.
            if (currentPage != 1)
            {
                pages.Add(new Page { Text = "İlk", Value = "1" });

                //Add the Previous Button.
                pages.Add(new Page
                {
                    Text = "<<",
                    Value = (currentPage - 1).ToString()
                });
            }

            for (int i = startIndex; i <= endIndex; i++)
            {
                pages.Add(new Page
                {
                    Text = i.ToString(),
                    Value = i.ToString(),
                    Selected = i == currentPage
                });
            }

            //Add the Next Button.
            if (currentPage != endIndex)
            {
                pages.Add(new Page
                {
                    Text = ">>",
                    Value = (currentPage + 1).ToString()
                });

                //Add the Last Button.
                pages.Add(new Page
                {
                    Text = "Son",
                    Value = pageCount.ToString()
                });
            }

            // Removes the previous pager buttons before the new set is added.
            flowLayoutPanel1.Controls.Clear();

            //Create and display the Buttons.
            int index = 0;
            foreach (Page page in pages)
            {
                // Each button's Name holds its target page, which Page_Click parses, and the
                // current page's button is disabled. FlowLayoutPanel places its children itself,
                // so the Location set here does not decide where the button appears.
                Button btnPage = new Button();
                btnPage.Location = new System.Drawing.Point(38 * index, 5);
                btnPage.Size = new Size(45, 30);
                btnPage.Name = page.Value;
                btnPage.Text = page.Text;
                btnPage.Enabled = !page.Selected;
                btnPage.Font = new System.Drawing.Font("Corbel", 12F);
                btnPage.Click += new EventHandler(Page_Click);
                flowLayoutPanel1.Controls.Add(btnPage);
                index++;
            }
            aktifSayfa = currentPage;
        }

        /// <summary>
        /// İlk, &lt;&lt;, &gt;&gt;, Son and the number buttons all carry their target page in Name,
        /// so this one handler serves every button.
        /// </summary>
        private void Page_Click(object sender, EventArgs e)
        {
            Button btnPager = (sender as Button);
            BindGrid(int.Parse(btnPager.Name));
        }


        /// <summary>
        /// Ids come from the static hashSet, not from the grid, so rows checked on other pages are
        /// included. Each Id is converted to long before the product lookup.
        /// </summary>
        public List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE> secyaz()
        {
            List<long> ids = new List<long>();
            foreach (var rowInfo in RefreshHelper.hashSet)
            {
                ids.Add(Convert.ToInt64(rowInfo.Id));
            }

            // Satırların Id'lerini kullanarak ürünleri al
            return new LandeRia.Business.View.BllViewUrunBarkod().UrunIdBarkodToplu(ids, Settings.Default.client);
        }


        /// <summary>
        /// Hooks DesignerHost_LoadComplete once a report designer's host is available.
        /// </summary>
        private void report_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // Subscribe to the DesignPanelLoaded event to rename the design panel.
            e.DesignerHost.LoadComplete += DesignerHost_LoadComplete;
        }

        void DesignerHost_LoadComplete(object sender, EventArgs e)
        {
            // Rename the current design panel like this. 
            XRDesignPanel panel = ((IDesignerHost)sender).GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            panel.FileName = "BarkodTasarımı";

            // Manually clear the design panel state since setting a new file name does not reset this panel state.
            panel.ReportState = ReportState.None;
        }

        /// <summary>
        /// The handler only changes how PTYPE values are shown: "1" as Alış, "2" as Satış, anything
        /// else as Bilinmeyen. Null values keep their default text.
        /// </summary>
        private void init()
        {
            // BindGrid calls this on every page; the handler is attached once.
            if (initYapildi) return;
            initYapildi = true;
            gridView1.CustomColumnDisplayText += (sender, e) =>
            {
                if (e.Column.FieldName == "PTYPE" && e.Value != null)
                {
                    switch (e.Value.ToString())
                    {
                        case "1":
                            e.DisplayText = "Alış";
                            break;
                        case "2":
                            e.DisplayText = "Satış";
                            break;
                        default:
                            e.DisplayText = "Bilinmeyen";
                            break;
                    }
                }
            };

        }

        private void frmUrunBarkodToplu_FormClosed(object sender, FormClosedEventArgs e)
        {

            Dispose();
            Close();
            MemoryC.clear();
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Takes the UsedBarcodes row with the highest ID as the last code given and shows its
        /// Barcode in lblSonVerilenBarkod. An empty table leaves the label blank and returns an
        /// empty string.
        /// </summary>
        string sonVerilenBarcode()
        {
            string barcode = "";
            using (SqlConnection conn = new SqlConnection(constr2))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM UsedBarcodes order by ID DESC ", conn);
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    barcode = $"{reader["Barcode"]}";
                }

                lblSonVerilenBarkod.Text = barcode; // Gelen barkodu etikete yaz

                return barcode;
            }
        }

        /// <summary>
        /// Returns the next 13-digit code for the prefix yeniBarkod and leaves its 12-digit base in
        /// hamBarcode. It continues from the newest UsedBarcodes row whose HamBarcode begins with
        /// the prefix, or starts fresh from the prefix when no such row exists. Either way, any
        /// candidate already in the product barcode list is skipped.
        /// </summary>
        string createEan13(string yeniBarkod, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Loaded once per call. Each candidate is compared with these barcodes as text.
            var barkodlar = new BllViewUnitBarcode().TumBarkodlar(-1).ToList();

            long lastBarcode = -1;
            long lastHamBarcode = -1;
            using (SqlConnection conn = new SqlConnection(constr2))
            {
                conn.Open();
                // The prefix is passed as a parameter, so LIKE @Baslangic + '%' matches HamBarcode
                // values that begin with the typed characters. Ordering by ID DESC picks the most
                // recently logged one.
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM UsedBarcodes WHERE HamBarcode LIKE @Baslangic + '%' order by ID DESC ", conn);
                cmd.Parameters.AddWithValue("@Baslangic", yeniBarkod);
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // A NULL Barcode or HamBarcode reads as an empty string here, which long.Parse
                    // rejects with FormatException.
                    lastBarcode = long.Parse($"{reader["Barcode"]}" ?? "-1");
                    lastHamBarcode = long.Parse($"{reader["HamBarcode"]}" ?? "-1");
                }
            }

            // -1 means no logged code shares this prefix.
            if (lastHamBarcode == -1)
            {
                string bar;
                // Only the first 11 characters are kept, and a final 1 is appended. Example:
                // prefix 869 is padded to 869000000000000, its first 11 characters are
                // 86900000000, and the start is 869000000001. Any non-digit character makes
                // long.Parse throw.
                if (yeniBarkod.Length < 13)
                {
                    bar = yeniBarkod + "000000000000";
                }
                else
                {
                    bar = yeniBarkod;
                }

                long baslangicBarkod = long.Parse(bar.Substring(0, 11) + "1");

                string yeni;
                bool tekrar;
                do
                {
                    // barkodVar is set only when the previous candidate was taken. It steps the
                    // base by one and is then reset, so it is false again whenever the loop ends.
                    if (barkodVar == true)
                    {
                        baslangicBarkod = baslangicBarkod + 1;
                        barkodVar = false;
                    }
                    // The indexes are 0-based. Odd indexes are the 2nd, 4th and so on up to the
                    // 12th digit, which EAN-13 weights by 3; even indexes are weighted by 1.
                    var ciftHaneler = new List<int> { 1, 3, 5, 7, 9, 11 };
                    var tekHaneler = new List<int> { 0, 2, 4, 6, 8, 10 };

                    int toplamCift = 0, toplamTek = 0;

                    // Paralel işlem: Çift sayılardaki toplama
                    Parallel.For(0, ciftHaneler.Count, i =>
                    {
                        // Iterations may run on different threads, so partial sums are added with
                        // Interlocked.Add. The totals equal those of a plain loop.
                        int haneDegeri = int.Parse(baslangicBarkod.ToString("D12").ElementAt(ciftHaneler[i]).ToString());
                        Interlocked.Add(ref toplamCift, haneDegeri);
                    });

                    // Paralel işlem: Tek sayılardaki toplama
                    Parallel.For(0, tekHaneler.Count, i =>
                    {
                        int haneDegeri = int.Parse(baslangicBarkod.ToString("D12").ElementAt(tekHaneler[i]).ToString());
                        Interlocked.Add(ref toplamTek, haneDegeri);
                    });



                    // 4. Çift sayılardaki toplamı 3 ile çarp, tek sayılardaki toplama ekle
                    int toplam = (toplamCift * 3) + toplamTek;

                    // 5. Bu toplama yakın en yakın 10'un katı olan sayıyı ekle
                    double nearestMultipleOf10 = Math.Ceiling(toplam / 10.0) * 10;
                    // Worked for 869000000001: the odd-index digits 6,0,0,0,0,1 sum to 7, times 3
                    // gives 21; the even-index digits 8,9,0,0,0,0 sum to 17. The total 38 rounds
                    // up to 40, so fark is 2 and the code is 8690000000012. A total that is
                    // already a multiple of 10 gives 0.
                    int fark = (int)nearestMultipleOf10 - toplam;

                    // D12 pads with leading zeros, so the base is always at least 12 digits before
                    // the check digit is appended.
                    hamBarcode = baslangicBarkod;
                    yeni = baslangicBarkod.ToString("D12") + fark.ToString();

                    tekrar = false;
                    // A match with an existing barcode sets barkodVar and tekrar, so the loop
                    // tries the next base.
                    foreach (var item in barkodlar)
                    {
                        if (yeni == item.BARCODE.ToString())
                        {
                            barkodVar = true;
                            tekrar = true;
                            break;
                        }
                    }
                } while (tekrar);


                return yeni;
            }
            else
            {

                // Son ham barkodu 1 arttır
                string bar;
                string yeni;
                bool tekrar;
                do
                {
                    // Continues from the logged base. For 869000000001 the next try is
                    // 869000000002, whose sums 8 times 3 plus 17 give 41, so the code becomes
                    // 8690000000029.
                    lastHamBarcode++;
                    // Substring keeps the first 12 characters. This changes the value only if it
                    // has grown past 12 digits.
                    bar = lastHamBarcode.ToString("D12").Substring(0, 12);

                    var ciftHaneler = new List<int> { 1, 3, 5, 7, 9, 11 };
                    var tekHaneler = new List<int> { 0, 2, 4, 6, 8, 10 };

                    int toplamCift = 0, toplamTek = 0;

                    // Paralel işlem: Çift sayılardaki toplama
                    Parallel.For(0, ciftHaneler.Count, i =>
                    {
                        int haneDegeri = int.Parse(bar.ElementAt(ciftHaneler[i]).ToString());
                        Interlocked.Add(ref toplamCift, haneDegeri);
                    });

                    // Paralel işlem: Tek sayılardaki toplama
                    Parallel.For(0, tekHaneler.Count, i =>
                    {
                        int haneDegeri = int.Parse(bar.ElementAt(tekHaneler[i]).ToString());
                        Interlocked.Add(ref toplamTek, haneDegeri);
                    });

                    // 4. Çift sayılardaki toplamı 3 ile çarp, tek sayılardaki toplama ekle
                    int toplam = (toplamCift * 3) + toplamTek;

                    // 5. Bu toplama yakın en yakın 10'un katı olan sayıyı ekle
                    double nearestMultipleOf10 = Math.Ceiling(toplam / 10.0) * 10;
                    int fark = (int)nearestMultipleOf10 - toplam;

                    hamBarcode = long.Parse(bar);
                    yeni = bar + fark.ToString();

                    // A candidate equal to the last logged Barcode, or to any existing product
                    // barcode, is rejected, and the loop increments again.
                    tekrar = true;
                    if (lastBarcode.ToString() != yeni)
                    {
                        tekrar = false;
                        foreach (var item in barkodlar)
                        {
                            if (yeni == item.BARCODE.ToString())
                            {
                                tekrar = true;
                                break;
                            }
                        }
                    }
                } while (tekrar);

                return yeni;
            }
        }

        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            // The placeholder that Leave puts back means no prefix was entered.
            string barkod = txtYeniBarkod.Text == "Barkodunuzun başlangıç hanesini giriniz..." ? "" : txtYeniBarkod.Text.Trim();

            // Trim turns an entry of only spaces into an empty string, so such an entry is stopped
            // here and focus returns to the box.
            if (barkod.Length <= 0)
            {
                MessageBox.Show("Geçersiz barkod değeri. Başlangıç barkod değeri girilmelidir.", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtYeniBarkod.Focus();
                return;
            }

            if (string.IsNullOrEmpty(barkod))
            {
                MessageBox.Show("Geçersiz barkod değeri", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Seçili satırlardaki ürünleri al
                List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE> urunList = secyaz();

                // Each product uses its own connections with no transaction. If one product fails,
                // the catch shows the error and the remaining products are skipped, while codes
                // already given stay logged and written.
                foreach (var findUrun in urunList)
                {
                    // A null LOGICALREF is sent to the procedure as -1. A null IU_LOGICALREF makes
                    // .Value throw InvalidOperationException, which ends the loop through the
                    // catch.
                    int ID = findUrun.LOGICALREF ?? -1;
                    int CARDREF = findUrun.ITEM_LOGICALREF;
                    int UNITLINEREF = findUrun.US_LOGICALREF;
                    int ITMUNITAREF = findUrun.IU_LOGICALREF.Value;


                    // ean13 al
                    string newEan13 = createEan13(barkod, gridView1);

                    // ean13 barkodu kullanılan barkodlara kaydet
                    KullanilanBarkodaKaydet(newEan13, hamBarcode);

                    // By this point createEan13 has set the hamBarcode field and
                    // KullanilanBarkodaKaydet has logged the code in UsedBarcodes. That logged row
                    // is what the next product's createEan13 call reads to continue the sequence.
                    // Without it, each call would start again from the same point.
                    using (SqlConnection conn = new SqlConnection(constr2))

                    {

                        conn.Open();

                        // The procedure name follows the same firm and period pattern as Urunler
                        // in Load.
                        SqlCommand cmd = new SqlCommand("BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_ITEMS_BARCODE_ASSIGNMENT", conn);
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.AddWithValue("@ID", ID);

                        cmd.Parameters.AddWithValue("@CARDREF", CARDREF);
                        cmd.Parameters.AddWithValue("@UNITLINEREF", UNITLINEREF);
                        cmd.Parameters.AddWithValue("@ITMUNITAREF", ITMUNITAREF);
                        cmd.Parameters.AddWithValue("@BARCODE", newEan13);
                        cmd.ExecuteNonQuery();
                    }
                }

                // Updates the last-given label from UsedBarcodes. Then it clears the grid
                // selection, calls temizle for the item type and reloads through Yenile, which
                // follows the current page or list mode.
                sonVerilenBarcode();

                //Barkod güncelleme işleminden sonra grid seçimi kapatıldı.
                gridView1.ClearSelection();
                RefreshHelper areaSelectedHelper = new RefreshHelper(gridView1, gridView1.PreviewFieldName);

                areaSelectedHelper.temizle(typeof(MELVEREX.Model.BRC_001_01_ITEM_BARCODE), true);

                btnYenile.PerformClick();
                MessageBox.Show("Barkod Güncelleme Başarılı", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// HamBarcode is stored as a zero-padded 12-digit string, so the prefix LIKE in createEan13
        /// compares leading digits, zeros included. The ham value is returned unchanged, and the
        /// caller ignores it.
        /// </summary>
        private long KullanilanBarkodaKaydet(string ean13Barcode, long hamBarkod)
        {
            using (SqlConnection conn = new SqlConnection(constr2))
            {
                conn.Open();

                // İşlem gören barkodu ekle
                SqlCommand cmd = new SqlCommand("INSERT INTO UsedBarcodes (Barcode, HamBarcode) VALUES (@Barcode, @HamBarcode)", conn);
                cmd.Parameters.AddWithValue("@Barcode", ean13Barcode);
                cmd.Parameters.AddWithValue("@HamBarcode", hamBarkod.ToString("D12"));
                cmd.ExecuteNonQuery();
            }
            return hamBarkod;
        }

        /// <summary>
        /// Binds every row for the current client at once. List mode uses this instead of BindGrid.
        /// </summary>
        private void datafill()
        {
            List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE> list = new LandeRia.Business.View.BllViewUrunBarkod().BarkodluUrunlerTopluListe(Settings.Default.client).ToList();
            gridControl1.DataSource = list; // Liste olarak bağla
        }

        /// <summary>
        /// Switches the form to list mode: it sets all, relabels the toggle, hides the pager and
        /// disables the page-size box. It loads no data itself.
        /// </summary>
        private void ListeMod()
        {
            all = true;
            SayfaListeMod.Text = "Liste Modu";
            SayfaListeMod.Image = Resources.list;
            flowLayoutPanel1.Visible = false;
            txtVerisayısı.Enabled = false;
        }

        /// <summary>
        /// Add and Remove are passed to the helper unchanged, and any other action, such as
        /// Refresh, is saved as an Add for e.ControllerRow. This relies on helper having been
        /// created in Load.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add || e.Action == System.ComponentModel.CollectionChangeAction.Remove)
            {
                helper.SaveSelectionViewInfo(e.Action, e.ControllerRow, typeof(MELVEREX.Model.BRC_001_01_ITEM_BARCODE));
            }
            else
            {
                helper.SaveSelectionViewInfo(System.ComponentModel.CollectionChangeAction.Add, e.ControllerRow, typeof(MELVEREX.Model.BRC_001_01_ITEM_BARCODE));
            }
        }
    }
}
