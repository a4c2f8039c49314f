/*
 * Shows item barcode variant rows in a DevExpress grid, either one page at a time or all at once,
 * and gives checked rows new EAN-13 barcodes built from a prefix the user types. Load binds page
 * 1, builds the columns and switches to list mode when every record fits on one page. After that,
 * the pager buttons, the refresh button and the page size box all rebind through BindGrid, which
 * also redraws the pager. For each checked row, btnGuncelle_Click runs three steps in a fixed
 * order: createEan13 picks the next free barcode and leaves its 12-digit body in the hamBarcode
 * field, KullanilanBarkodaKaydet writes both values to UsedBarcodes, and then a stored procedure
 * assigns the barcode to the row. The UsedBarcodes insert must come before the next row's
 * createEan13 call, because that call continues from the newest body recorded for the prefix.
 */
using BrabeNor.Class;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LandeRia.Business.View;
using ZenTiger;

namespace BrabeNor
{
    public partial class frmUrunBarkodVaryantlı : DevExpress.XtraEditors.XtraForm
    {
        OrtakClass ortak = new OrtakClass();
        /// <summary>
        /// Rows per page for BindGrid, and the divisor in PopulatePager's page count. Load replaces
        /// this default with the number in txtVerisayısı, and later edits of that box replace it
        /// again.
        /// </summary>
        int PageSize = 250;
        string ext = "";
        /// <summary>
        /// Field names that HideColumns hides. A name that is not among the grid's columns is
        /// skipped.
        /// </summary>
        List<string> hiddenColumns = new List<string> { "NAME2", "NAME3", "NAME4", "MARKCODE", "PRICE", "VAT", "CURCODE", "CAPIBLOCK_MODIFIEDDATE", "PTYPE", "BEGDATE", "ENDDATE", "INCVAT", "PRIORITY", "PAYPLANREF", "DESCR" , "URUNBIRIMLOG", "BIRIMLOG" };
        string Urunler;
        string strDefaultPrinter;
        /// <summary>
        /// Load creates this only after the first BindGrid call, so BindGrid must use a
        /// null-conditional call on it.
        /// </summary>
        private RefreshHelper helper;
        /// <summary>
        /// PopulatePager sets this to the page it last drew. Refresh and page size changes rebind
        /// this page.
        /// </summary>
        private int aktifSayfa;
        /// <summary>
        /// True in list mode, where the whole list is bound and the pager is hidden. False in page
        /// mode.
        /// </summary>
        private bool all;
        private bool mod;
        private int clientIdUrun;
        /// <summary>
        /// Body of the barcode that createEan13 returned last. btnGuncelle_Click passes it to
        /// KullanilanBarkodaKaydet right after that call.
        /// </summary>
        private long hamBarcode;
        private bool initYapildi;
        /// <summary>
        /// createEan13's first branch sets this when a candidate is already in use and clears it on
        /// the next pass after stepping forward. It is therefore false whenever that method
        /// returns.
        /// </summary>
        private bool barkodVar = false;

        /// <summary>
        /// Connection string read once, when the form is constructed. Every direct SQL call in this
        /// form uses it.
        /// </summary>
        string constr2 = MELVEREX.BaseRepository.conStr;

        public frmUrunBarkodVaryantlı()
        {
            InitializeComponent();

            // Gray hint text. The Enter and Leave handlers below swap it with the user's input.
            txtYeniBarkod.Text = "Barkodunuzun başlangıç hanesini giriniz...";
            txtYeniBarkod.ForeColor = Color.Gray;

            txtYeniBarkod.Enter += (s, e) =>
            {
                // Enter clears only on an exact match with the placeholder, so the four copies of
                // this string must stay identical.
                if (txtYeniBarkod.Text == "Barkodunuzun başlangıç hanesini giriniz...")
                {
                    txtYeniBarkod.Text = "";
                    txtYeniBarkod.ForeColor = Color.Black;
                }
            };

            // Puts the hint back when the box is left empty or holds only whitespace.
            // btnGuncelle_Click then reads this as no prefix.
            txtYeniBarkod.Leave += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtYeniBarkod.Text))
                {
                    txtYeniBarkod.Text = "Barkodunuzun başlangıç hanesini giriniz...";
                    txtYeniBarkod.ForeColor = Color.Gray;
                }
            };
        }

        private void frmUrunBarkodVaryantlı_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues the setup on the UI thread's message loop, so the work runs after
            // Load returns, with the wait form shown around it.
            BeginInvoke(new Action(() =>
            {
                splashScreenManager1.ShowWaitForm();
                Urunler = "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_ITEMS";
                // Page 1 is bound before the page size box is read, so the first page uses the
                // default of 250. This call also fills lblKayitSayisi with the total that is
                // tested further down.
                BindGrid(1);
                gridView1.OptionsView.ColumnAutoWidth = false;
                gridControl1.ForceInitialize();

                // Columns are built from the bound list. The read-only, hiding and width steps
                // below act on these columns, so they must come after this call.
                gridView1.PopulateColumns();

                if (txtVerisayısı.Text == null || txtVerisayısı.Text == "")
                {
                    txtVerisayısı.Text = "250";
                }
                PageSize = Convert.ToInt32(txtVerisayısı.Text);

                gridView1.OptionsFind.AlwaysVisible = true;
                // The hashSet is static on RefreshHelper, so it is cleared here to start with no
                // selected ids. secyaz reads the ids from it.
                helper = new RefreshHelper(gridView1, "ROW_ID");
                RefreshHelper.hashSet.Clear();

                TR tr = new TR();
                tr.TRUrunler(gridView1);

                // The total from BindGrid decides the mode. With 180 records and a page size of
                // 250, the form goes to list mode and loads everything. With 900 records it stays
                // on paged view.
                if (int.Parse(lblKayitSayisi.Text) <= PageSize)
                {
                    ListeMod();
                    datafill();
                    SayfaListeMod.Text = "Liste Modu";
                    SayfaListeMod.Image = RalleNex.Properties.Resources.list;
                }

                // Every column except BARCODE is marked read-only.
                foreach (GridColumn column in gridView1.Columns)
                {
                    if (column.FieldName == "BARCODE")
                    {
                        column.OptionsColumn.ReadOnly = false;
                    }
                    else
                    {
                        column.OptionsColumn.ReadOnly = true;
                    }
                }

                // Fills the last-given-barcode label from UsedBarcodes.
                sonVerilenBarcode();

                HideColumns();
                DefaultLayout();

                splashScreenManager1.CloseWaitForm();
            }));
        }

        /// <summary>
        /// The column indexer returns null for a name the grid lacks, and the null check skips such
        /// names.
        /// </summary>
        private void HideColumns()
        {
            foreach (var columnName in hiddenColumns)
            {
                if (gridView1.Columns[columnName] != null)
                {
                    gridView1.Columns[columnName].Visible = false;

                }
            }
        }

        /// <summary>
        /// NAME and BARCODE get 180 pixels and every other column, hidden ones included, gets 80.
        /// </summary>
        private void DefaultLayout()
        {
            List<string> acColumns = new List<string> { "NAME", "BARCODE" };

            foreach (GridColumn column in gridView1.Columns)
            {
                if (acColumns.Contains(column.FieldName))
                {
                    column.Width = 180;
                }
                else
                {
                    column.Width = 80;
                }
            }
        }

        /// <summary>
        /// Page mode rebinds the current page, together with its count and pager. List mode reloads
        /// the full list without touching the count label or the pager.
        /// </summary>
        private void btnYenile_Click(object sender, EventArgs e)
        {
            if (all == false)
            {
                BindGrid(aktifSayfa);
            }
            else
            {
                List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE_VARIANT> list = new BllViewUrunBarkodVaryantlı().BarkodluUrunlerTopluListe(RalleNex.Properties.Settings.Default.client).ToList();
                gridControl1.DataSource = list;
            }
        }


        /// <summary>
        /// Toggles the mode, and the button text names the mode that is now active. Going from page
        /// to list, ListeMod sets all to true, which queues datafill below. Going from list to
        /// page, the pager is shown again and the refresh rebinds aktifSayfa. PerformClick runs at
        /// once, before the queued datafill.
        /// </summary>
        private void SayfaListeMod_Click(object sender, EventArgs e)
        {
            if (all == false)
            {
                ListeMod();
            }
            else if (all == true)
            {
                all = false;

                SayfaListeMod.Text = "Sayfa Modu";
                SayfaListeMod.Image = RalleNex.Properties.Resources.file;

                flowLayoutPanel1.Visible = true;
                txtVerisayısı.Enabled = true;
            }

            if (all == true)
            {
                BeginInvoke(new Action(() =>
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
        /// Fires on every edit of the box. Text beyond the range of int makes Convert.ToInt32 throw
        /// an OverflowException.
        /// </summary>
        private void txtVerisayısı_EditValueChanged(object sender, EventArgs e)
        {

            if (txtVerisayısı.Text == null || txtVerisayısı.Text == "")
            {
                return;
            }
            // Zero or below empties the grid and keeps PageSize at 1. A positive size rebinds the
            // current page.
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
            // Allows digits and control keys such as Backspace.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Gets one page of PageSize rows for the configured client, then the total count, then
        /// redraws the pager. Load and the mode switch read the count from lblKayitSayisi, so it
        /// has to be written here.
        /// </summary>
        void BindGrid(int pageIndex)
        {
            List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE_VARIANT> list = new LandeRia.Business.View.BllViewUrunBarkodVaryantlı().BarkodluUrunlerTopluSayfa(PageSize, pageIndex, RalleNex.Properties.Settings.Default.client).ToList();
            gridControl1.DataSource = list;

            int recordCount = new LandeRia.Business.View.BllViewUrunBarkodVaryantlı().barkodTopluCount(RalleNex.Properties.Settings.Default.client);
            lblKayitSayisi.Text = recordCount.ToString();
            this.PopulatePager(recordCount, pageIndex);
            init();

            // helper is null during the first bind from Load, so this step is skipped there.
            helper?.LoadSelectionViewInfo(typeof(MELVEREX.Model.BRC_001_01_ITEM_BARCODE));
        }

        void search(string searchData)
        {
            new LandeRia.Business.View.BllViewUrunBarkodVaryantlı().itemAra(searchData, RalleNex.Properties.Settings.Default.client);
        }

        /// <summary>
        /// Builds the pager buttons for up to five page numbers around currentPage, clamped to the
        /// page count. Example with 1000 records and 100 per page (10 pages), on page 7: endIndex
        /// is 7 + 2 = 9 and startIndex is 9 - 4 = 5. The buttons are İlk, &lt;&lt;, 5 to 9,
        /// &gt;&gt; and Son. On page 1, endIndex is 5 and there is no İlk or &lt;&lt;.
        /// </summary>
        private void PopulatePager(int recordCount, int currentPage)
        {
            List<Page> pages = new List<Page>();
            int startIndex, endIndex;
            int pagerSpan = 5;

            //Calculate the Start and End Index of pages to be displayed.
            double dblPageCount = (double)((decimal)recordCount / Convert.ToDecimal(PageSize));
            int pageCount = (int)Math.Ceiling(dblPageCount);
            // For currentPage above 1, currentPage + 4 < 5 cannot hold, so this gives 1. The value
            // is recomputed at the end anyway.
            startIndex = currentPage > 1 && currentPage + pagerSpan - 1 < pagerSpan ? currentPage : 1;
            endIndex = pageCount > pagerSpan ? pagerSpan : pageCount;
            // pagerSpan % 2 is 1, so this tests currentPage > 1. Page 2 ends at 5, later pages end
            // two past the current one, and page 1 ends at 5.
            if (currentPage > pagerSpan % 2)
            {
                if (currentPage == 2)
                    endIndex = 5;
                else
                    endIndex = currentPage + 2;
            }
            else
            {
                endIndex = (pagerSpan - currentPage) + 1;
            }

            if (endIndex - (pagerSpan - 1) > startIndex)
            {
                startIndex = endIndex - (pagerSpan - 1);
            }

            if (endIndex > pageCount)
            {
                endIndex = pageCount;
            }

            // Start is four before the end, but never below 1. Example: on page 10 of 10, the end
            // is first 12, is clamped to 10, and the start becomes 6.
            startIndex = ((endIndex - pagerSpan) + 1) > 0 ? (endIndex - pagerSpan) + 1 : 1;

            if (currentPage != 1)
            {
                pages.Add(new Page { Text = "İlk", Value = "1" });
                pages.Add(new Page { Text = "<<", Value = (currentPage - 1).ToString() });
            }
            for (int i = startIndex; i <= endIndex; i++)
            {
                pages.Add(new Page { Text = i.ToString(), Value = i.ToString(), Selected = i == currentPage });
            }

            // No >> or Son when the current page is the last number shown, for example page 10 of
            // 10.
            if (currentPage != endIndex)
            {
                pages.Add(new Page { Text = ">>", Value = (currentPage + 1).ToString() });
                pages.Add(new Page { Text = "Son", Value = pageCount.ToString() });
            }

            //Clear existing Pager Buttons
            flowLayoutPanel1.Controls.Clear();

            //Loop and add Buttons for Pager.
            int count = 0;
            foreach (Page page in pages)
            {
                Button btnPage = new Button();
                btnPage.Location = new Point(38 * count, 5);
                btnPage.Size = new Size(45, 30);
                // The button's Name holds the target page number, which Page_Click parses. The
                // current page's button is disabled.
                btnPage.Name = page.Value;
                btnPage.Text = page.Text;
                btnPage.Enabled = !page.Selected;
                btnPage.Font = new Font("Corbel", 12);
                btnPage.Click += new EventHandler(Page_Click);
                this.flowLayoutPanel1.Controls.Add(btnPage);
                count++;
            }
            // The page is recorded here rather than in BindGrid, so aktifSayfa follows whatever
            // PopulatePager last drew.
            this.aktifSayfa = currentPage;
        }
        private void Page_Click(object sender, EventArgs e)
        {
            Button btnPager = sender as Button;
            // İlk carries "1" and Son carries the page count, so every pager button resolves to a
            // page number.
            BindGrid(int.Parse(btnPager.Name));
        }
        /// <summary>
        /// Turns the ids in the static hashSet into longs and asks the business layer for the rows
        /// with those ids for the configured client.
        /// </summary>
        public List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE_VARIANT> secyaz()
        {
            List<long> listSelect = new List<long>();
            foreach (var selected in RefreshHelper.hashSet)
            {
                listSelect.Add(Convert.ToInt64(selected.Id));
            }
            return new LandeRia.Business.View.BllViewUrunBarkodVaryantlı().UrunIdBarkod(listSelect, RalleNex.Properties.Settings.Default.client);
        }
        private void report_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            e.DesignerHost.LoadComplete += DesignerHost_LoadComplete;
        }
        /// <summary>
        /// Runs once the designer host has finished loading. It names the design panel and resets
        /// its ReportState to None.
        /// </summary>
        void DesignerHost_LoadComplete(object sender, EventArgs e)
        {
            XRDesignPanel panel = (XRDesignPanel)((System.ComponentModel.Design.IDesignerHost)sender).GetService(typeof(XRDesignPanel));
            panel.FileName = "BarkodTasarımı";
            panel.ReportState = ReportState.None;
        }

        private void init()
        {
            // BindGrid calls this on every page; the handler is attached once.
            if (initYapildi) return;
            initYapildi = true;
            // Maps PTYPE values "1" and "2" to their labels and shows any other non-null value as
            // Bilinmeyen. A null value keeps the grid's default text. HideColumns hides PTYPE, so
            // these labels only appear if that column is made visible.
            gridView1.CustomColumnDisplayText += (object sender, CustomColumnDisplayTextEventArgs e) =>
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

        private void frmUrunBarkodVaryantlı_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
            Close();


            MemoryC.clear();
        }


        private void btnTasarla_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns false unless the text has exactly 13 characters and each one parses as a digit,
        /// then compares the last digit with the weighted sum of the first 12. Example: for
        /// 8690000000012, the digits in even places add to 17 and the digits in odd places add to 7
        /// × 3 = 21. The sum 38 gives a check digit of 2, which matches.
        /// </summary>
        bool IsValidEAN13(string barcode)
        {
            if (barcode.Length != 13)
                return false;

            int[] digits = new int[13];

            // Barkodu rakamlara ayır
            for (int i = 0; i < 13; i++)
            {
                if (!int.TryParse(barcode[i].ToString(), out digits[i]))
                    return false;
            }

            // EAN checksum hesaplama: tek indexler x1, çift indexler x3 (C#'da 0-tabanlı indeksleme var, bu yüzden ters kullanılıyor)
            int sum = 0;
            for (int i = 0; i < 12; i += 2)
            {
                sum += digits[i]; // Tek pozisyonlar
            }
            for (int i = 1; i < 12; i += 2)
            {
                sum += digits[i] * 3; // Çift pozisyonlar
            }

            // The outer % 10 turns a sum that ends in 0 into a check digit of 0 rather than 10.
            int checksum = (10 - (sum % 10)) % 10;

            // Kontrol et
            return digits[12] == checksum;
        }

        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        { 
                
        }

        /// <summary>
        /// Prefix "869" pads to 869000000000. The even places add to 17 and the odd places add to 6
        /// × 3 = 18, so the sum is 35 and the result is 8690000000005. PadRight leaves a prefix of
        /// 12 or more characters unchanged, and any non-digit character makes int.Parse throw.
        /// </summary>
        string GenerateEAN13Barcode(string prefix)
        {
            string barcode = prefix.PadRight(12, '0'); // Başlangıç barkodunu 12 haneye tamamla
            int[] digits = barcode.Select(c => int.Parse(c.ToString())).ToArray();
            int checksum = CalculateEAN13Checksum(digits);
            return barcode + checksum.ToString();
        }

        /// <summary>
        /// Weights follow the position from the left. The result is the EAN-13 check digit only
        /// when exactly the 12 body digits are passed in.
        /// </summary>
        int CalculateEAN13Checksum(int[] digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                // EAN-13 ağırlıklı toplama: tek indeksli rakamlar 3, diğerleri 1 ile çarpılır
                if (i % 2 == 0)
                    sum += digits[i];
                else
                    sum += digits[i] * 3;
            }

            int checkDigit = (10 - (sum % 10)) % 10;
            return checkDigit;
        }

        /// <summary>
        /// Reads the largest 12-character body from the firm's LG_..._UNITBARCODE table. An empty
        /// table gives DBNull, and the method then returns 0.
        /// </summary>
        int GetMaxBarcodeFromDatabase()
        {
            int maxBarcode = 0;
            using (SqlConnection sqlConnection = new SqlConnection(constr2))
            {
                sqlConnection.Open();
                SqlCommand command = new SqlCommand("SELECT MAX(CAST(SUBSTRING(BARCODE, 1, 12) AS bigint)) FROM LG_" + BaseRepository.firmaConfig.FirmaNo + "_UNITBARCODE", sqlConnection);
                object result = command.ExecuteScalar();
                if (result != DBNull.Value)
                {
                    maxBarcode = Convert.ToInt32(result);
                }
            }
            return maxBarcode;
        }
        /// <summary>
        /// Starts one past maxBarcode and keeps stepping while any row's 12-character body equals
        /// the candidate. The same command is reused with a new parameter value for each query.
        /// </summary>
        int FindNextEmptyBarcode(int maxBarcode)
        {
            int newBarcode = maxBarcode + 1;
            // Veritabanındaki en büyük barkod değerine göre sıradan bir barkod bulma işlemi
            using (SqlConnection sqlConnection = new SqlConnection(constr2))
            {
                sqlConnection.Open();
                SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM LG_" + BaseRepository.firmaConfig.FirmaNo + "_UNITBARCODE WHERE CAST(SUBSTRING(BARCODE, 1, 12) AS bigint) = @Barcode", sqlConnection);
                command.Parameters.AddWithValue("@Barcode", newBarcode);
                int count = (int)command.ExecuteScalar();
                while (count > 0)
                {
                    newBarcode++;
                    command.Parameters["@Barcode"].Value = newBarcode;
                    count = (int)command.ExecuteScalar();
                }
            }
            return newBarcode;
        }
        /// <summary>
        /// The row with the highest ID in UsedBarcodes counts as the last barcode given. An empty
        /// table leaves the label blank and returns an empty string.
        /// </summary>
        private string sonVerilenBarcode()
        {
            string barcode = "";

            using (SqlConnection sqlConnection = new SqlConnection(constr2))
            {
                sqlConnection.Open();

                SqlCommand selectCommand = new SqlCommand("SELECT TOP 1 * FROM UsedBarcodes order by ID DESC ", sqlConnection);
                SqlDataReader reader = selectCommand.ExecuteReader();

                if (reader.Read())
                {
                    barcode = reader["Barcode"].ToString();
                }

            }

            lblSonVerilenBarkod.Text = barcode;

            return barcode;
        }
        /// <summary>
        /// Returns the next 13-digit barcode for the prefix that is neither in the unit barcode
        /// list nor the last one recorded. If UsedBarcodes has no body that starts with the prefix,
        /// the search starts fresh from the prefix. Otherwise it continues from the newest such
        /// body plus one. The unit barcode list is loaded again on every call.
        /// </summary>
        private string createEan13(string yeniBarkod,GridView gridView)
        {
            List<LG_001_UNITBARCODE> barkodlar = new BllViewUnitBarcode().TumBarkodlar(-1);

            long lastBarcode = -1;
            long lastHamBarcode = -1;

            using (SqlConnection sqlConnection = new SqlConnection(constr2))
            {
                sqlConnection.Open();

                // The LIKE prefix match works on bodies because KullanilanBarkodaKaydet stores
                // them as 12-digit text with leading zeros.
                SqlCommand selectCommand = new SqlCommand("SELECT TOP 1 * FROM UsedBarcodes WHERE HamBarcode LIKE @HamBarcode + '%' order by ID DESC ", sqlConnection);
                selectCommand.Parameters.AddWithValue("@HamBarcode", yeniBarkod);
                SqlDataReader reader = selectCommand.ExecuteReader();

                if (reader.Read())
                {
                    lastBarcode = long.Parse(reader["Barcode"].ToString() ?? "-1");
                    lastHamBarcode = long.Parse(reader["HamBarcode"].ToString() ?? "-1");
                }
                
            }

            if (lastHamBarcode == -1)
            {
                string bar;
                if (yeniBarkod.Length < 13)
                {
                    bar = yeniBarkod + "000000000000";
                }
                else
                {
                    bar = yeniBarkod;
                }

                // Only the first 11 characters are kept and a 1 is appended, so a fresh sequence
                // starts at a body ending in 1. Example: prefix "869" becomes "869000000000000000"
                // and the start body is 869000000001. The digits are read back from the text of
                // this long, printed as 12 digits so that a leading zero stays.
                long baslangicBarkod = long.Parse(bar.Substring(0, 11) + "1");
                while (true)
                {


                    // Only true on a pass that follows a collision. It moves the candidate body
                    // forward by one.
                    if (barkodVar)
                    {
                        baslangicBarkod += 1;
                        barkodVar = false;
                    }

                    // Digits in odd places, 1 to 11, get weight 3 and digits in even places get
                    // weight 1. For 869000000001 the sums are 7 and 17, and 7 × 3 + 17 = 38.
                    List<int> ciftHaneler = new List<int> { 1, 3, 5, 7, 9, 11 }; 
                    List<int> tekHaneler = new List<int> { 0, 2, 4, 6, 8, 10 }; 

                    int toplamCift = 0;
                    int toplamTek = 0;

                    for (int i = 0; i < ciftHaneler.Count; i++)
                    {
                        char characterAtIndex = baslangicBarkod.ToString("D12").ElementAt(ciftHaneler[i]);
                        int d = int.Parse(characterAtIndex.ToString());
                        toplamCift += d;
                    }

                    for (int i = 0; i < tekHaneler.Count; i++)
                    {
                        char characterAtIndex = baslangicBarkod.ToString("D12").ElementAt(tekHaneler[i]);
                        int d = int.Parse(characterAtIndex.ToString());
                        toplamTek += d;
                    }


                    int toplam = (toplamCift * 3) + toplamTek;

                    // Rounding up to the next multiple of 10 and subtracting gives a check digit
                    // from 0 to 9. A sum of 38 rounds to 40 and gives 2, and a sum of 40 gives 0.
                    double nearestMultipleOf10 = Math.Ceiling(toplam / 10.0) * 10;
                    int kontrol = (int)nearestMultipleOf10 - toplam;


                    // Set on every pass, so when the method returns it holds the body of the
                    // returned barcode.
                    hamBarcode = baslangicBarkod;


                    string yeni = baslangicBarkod.ToString("D12") + kontrol.ToString();
                    // Linear string comparison against every existing unit barcode, repeated for
                    // each candidate.
                    foreach (LG_001_UNITBARCODE brcd in barkodlar)
                    {
                        if (yeni == brcd.BARCODE.ToString())
                        {
                            barkodVar = true;
                            break;
                        }
                    }

                    if (!barkodVar)
                    {
                        return yeni;
                    }

                }

                
            }
            else
            {
                // Each pass tries the next body after the last one recorded for this prefix, using
                // the same weighting as the first branch.
                while (true)
                {
                    lastHamBarcode = lastHamBarcode + 1;
                    // D12 keeps leading zeros, so positions 0 to 11 line up with the EAN body
                    // digits.
                    string soldaki = lastHamBarcode.ToString("D12").Substring(0, 12);



                    List<int> ciftHaneler = new List<int> { 1, 3, 5, 7, 9, 11 };
                    List<int> tekHaneler = new List<int> { 0, 2, 4, 6, 8, 10 };

                    int toplamCift = 0;
                    int toplamTek = 0;

                    for (int i = 0; i < ciftHaneler.Count; i++)
                    {
                        char characterAtIndex = soldaki.ElementAt(ciftHaneler[i]);
                        int d = int.Parse(characterAtIndex.ToString());


                        toplamCift += d;


                    }

                    for (int i = 0; i < tekHaneler.Count; i++)
                    {
                        char characterAtIndex = soldaki.ElementAt(tekHaneler[i]);
                        int d = int.Parse(characterAtIndex.ToString());

                        toplamTek += d;
                    }



                    int toplam = (toplamCift * 3) + toplamTek;

                    double nearestMultipleOf10 = Math.Ceiling(toplam / 10.0) * 10;

                    int kontrol = (int)nearestMultipleOf10 - toplam;



                    hamBarcode = long.Parse(soldaki);
                    string yeni = soldaki + kontrol.ToString();


                    // A candidate equal to the last recorded barcode is passed over even if the
                    // unit barcode list does not contain it.
                    if (lastBarcode.ToString() != yeni)
                    {
                        bool barkodMevcut = false;
                        foreach (LG_001_UNITBARCODE brcd in barkodlar)
                        {
                            if (yeni == brcd.BARCODE.ToString())
                            {
                                barkodMevcut = true;
                                break;
                            }
                        }

                        if (!barkodMevcut)
                        {
                            return yeni;
                        }
                    }
                }
            }


        }
    
        /// <summary>
        /// Assigns one generated barcode to each checked row and commits each row on its own
        /// connection.
        /// </summary>
        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            // The placeholder that Leave puts back means no prefix was entered.
            string yeniBarkod = txtYeniBarkod.Text == "Barkodunuzun başlangıç hanesini giriniz..." ? "" : txtYeniBarkod.Text.Trim();

            if (yeniBarkod.Length <= 0)
            {
                MessageBox.Show("Geçersiz barkod değeri. Başlangıç barkod değeri girilmelidir.", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                txtYeniBarkod.Focus();
                return;
            }

            if (!string.IsNullOrEmpty(yeniBarkod))
            {
                try
                {

                    GridView gridActive = gridView1;
                    // With checkbox row selection, these are the handles of the checked rows.
                    foreach (int row in gridActive.GetSelectedRows())
                    {
                        // A row with no LOGICALREF sends -1 as @ID to the procedure.
                        int logicalref = gridActive.GetRowCellValue(row, "LOGICALREF") != null ? int.Parse(gridActive.GetRowCellValue(row, "LOGICALREF").ToString()) : -1;

                        // An empty cell here makes int.Parse throw. The catch below then stops the
                        // loop, and rows already handled keep their barcodes.
                        int itemLogicalref = int.Parse(gridActive.GetRowCellValue(row, "ITEM_LOGICALREF").ToString());
                        int usLogicalref = int.Parse(gridActive.GetRowCellValue(row, "US_LOGICALREF").ToString());
                        int iuLogicalref = int.Parse(gridActive.GetRowCellValue(row, "IU_LOGICALREF").ToString());
                        int variantRef = int.Parse(gridActive.GetRowCellValue(row, "VARIANTREF").ToString());

                        // Sets hamBarcode, which the next line records. Because this row's body is
                        // saved before the next row is handled, the next call continues from it.
                        string Ean13Barcode = createEan13(yeniBarkod,gridActive);


                        // The barcode is recorded as used before the procedure runs, so it stays
                        // recorded even if the assignment then fails.
                        KullanilanBarkodaKaydet(Ean13Barcode, hamBarcode);



                        using (SqlConnection sqlConnection = new SqlConnection(constr2))
                        {
                            sqlConnection.Open();
                            SqlCommand command = new SqlCommand("BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_ITEMS_BARCODE_ASSIGNMENT", sqlConnection);
                            command.CommandType = CommandType.StoredProcedure;
                            command.Parameters.AddWithValue("@ID", logicalref);
                            command.Parameters.AddWithValue("@CARDREF", itemLogicalref);
                            command.Parameters.AddWithValue("@VARIANTREF", variantRef);
                            command.Parameters.AddWithValue("@UNITLINEREF", usLogicalref);
                            command.Parameters.AddWithValue("@ITMUNITAREF", iuLogicalref);
                            command.Parameters.AddWithValue("@BARCODE", Ean13Barcode);
                            command.ExecuteNonQuery();
                        }


                    }

                    // Runs once after all rows, to show the newest barcode and reload the grid
                    // with the assigned values.
                    sonVerilenBarcode();

                    btnYenile.PerformClick();

                    MessageBox.Show("Barkod Güncelleme Başarılı", "RalleNex", MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    // Any exception from a row ends the remaining rows and shows this message
                    // only.
                    MessageBox.Show("hataya düştü.");
                }
            }
            else
            {
                MessageBox.Show("Geçersiz barkod değeri", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Writes the barcode and its body as a row in UsedBarcodes. The body is stored as 12-digit
        /// text so that createEan13's prefix match finds it. Returns the body it was given.
        /// </summary>
        private long KullanilanBarkodaKaydet(string ean13Barcode, long hamBarkod)
        {
            using (SqlConnection sqlConnection = new SqlConnection(constr2))
            {
                sqlConnection.Open();

                SqlCommand addCommand = new SqlCommand("INSERT INTO UsedBarcodes (Barcode, HamBarcode) VALUES (@Barcode, @HamBarcode)", sqlConnection);
                addCommand.Parameters.AddWithValue("@Barcode", ean13Barcode);
                addCommand.Parameters.AddWithValue("@HamBarcode", hamBarkod.ToString("D12"));
                addCommand.ExecuteNonQuery();
            }
            return hamBarkod;
        }

        /// <summary>
        /// The dynamic argument is converted to int at run time. Only stored values that parse as
        /// int are read, so longer barcodes are left out of the comparison. The first free value is
        /// inserted with no HamBarcode and then returned.
        /// </summary>
        int FindNextEmptyBarcode(dynamic lastBarcode)
        {
            int barcode = lastBarcode;
            using (SqlConnection sqlConnection = new SqlConnection(constr2))
            {
                sqlConnection.Open();

                SqlCommand selectCommand = new SqlCommand("SELECT Barcode FROM UsedBarcodes", sqlConnection);
                SqlDataReader reader = selectCommand.ExecuteReader();

                List<int> barcodes = new List<int>();

                while (reader.Read())
                {
                    int barcodex;
                    if (int.TryParse(reader["Barcode"].ToString(), out barcodex))
                    {
                        barcodes.Add(barcodex);
                    }
                }
                reader.Close();

                while (barcodes.Contains(barcode))
                {
                    barcode++;
                }
                SqlCommand addCommand = new SqlCommand("INSERT INTO UsedBarcodes (Barcode) VALUES (@Barcode)", sqlConnection);
                addCommand.Parameters.AddWithValue("@Barcode", barcode.ToString());
                addCommand.ExecuteNonQuery();
            }
            return barcode;
        }

        /// <summary>
        /// Binds the full list for the configured client without updating the count label or the
        /// pager.
        /// </summary>
        void datafill()
        {
            List<MELVEREX.Model.BRC_001_01_ITEM_BARCODE_VARIANT> list = new LandeRia.Business.View.BllViewUrunBarkodVaryantlı().BarkodluUrunlerTopluListe(RalleNex.Properties.Settings.Default.client).ToList();
            gridControl1.DataSource = list;
        }
        /// <summary>
        /// Changes only the mode flag and the controls. Callers load the data themselves.
        /// </summary>
        void ListeMod()
        {

            all = true;

            SayfaListeMod.Text = "Liste Modu";
            SayfaListeMod.Image = RalleNex.Properties.Resources.list;

            flowLayoutPanel1.Visible = false;
            txtVerisayısı.Enabled = false;
        }

    }
}
