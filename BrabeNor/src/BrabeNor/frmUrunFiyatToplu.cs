/*
 * Loads item price records into a DevExpress grid and lets the user change their prices, either
 * one page at a time with a pager of buttons built in flowLayoutPanel1 or as one full list when
 * the all flag is set. In page mode BindGrid fetches the total count and one page of PageSize
 * rows, then PopulatePager draws the buttons and records aktifSayfa; list mode loads everything
 * through datafill. A price is changed either by editing the PRICE cell, which calls a stored
 * procedure with the row's LOGICALREF and new price, or by the Güncelle button, which applies an
 * amount or a percentage to every selected row and calls a procedure of the same name with eleven
 * values. Every data call passes the client setting, which Load empties unless the cbUyarlama
 * setting is on. After each save btnYenile.PerformClick reloads data for whichever mode is active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LandeRia.Business.View;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using MELVEREX.Model;
using BrabeNor.Class;
using ZenTiger;

namespace BrabeNor
{
    public partial class frmUrunFiyatToplu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the table name built in Load from the company and period numbers in
        /// BaseRepository.firmaConfig.
        /// </summary>
        private string Urunler;

        private string strDefaultPrinter;

        private RefreshHelper helper;
        private RefreshHelper prcHelper;

        /// <summary>
        /// True in list mode, where the whole list is bound and the pager and page-size box are
        /// turned off; btnYenile_Click and SayfaListeMod_Click branch on it.
        /// </summary>
        private bool all = false;
        private bool mod = false;

        private int clientIdUrun = 0;
        OrtakClass ortak = new OrtakClass();
        public frmUrunFiyatToplu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Page last drawn by PopulatePager; btnYenile_Click and txtVerisayısı_EditValueChanged
        /// rebind this page rather than page 1.
        /// </summary>
        int aktifSayfa = 1;
        /// <summary>
        /// Rows per page; Load replaces 250 with the number in txtVerisayısı. PopulatePager divides
        /// the record count by it, so it has to stay at 1 or more.
        /// </summary>
        int PageSize = 250;
        /// <summary>
        /// Field names that HideColumns hides after binding; a name not present among the grid
        /// columns is skipped.
        /// </summary>
        List<string> hiddenColumns = new List<string>
        {
            "ROW_ID", "LOGICALREF", "BIRIMSETLOG","BIRIMLOG","URUNBIRIMLOG"
        };
        string ext = "";
        /// <summary>
        /// Read once when the form is constructed; the PRICE cell edit opens its own SqlConnection
        /// with it.
        /// </summary>
        string constr2 = MELVEREX.BaseRepository.conStr;
        #region ac
        private void frmUrunFiyatToplu_Load(object sender, EventArgs e)
        {
            BrabeNor.Class.FiyatUyarlama fiyatUyarlama = new BrabeNor.Class.FiyatUyarlama();
            // The setup is posted with BeginInvoke, so it runs on the UI thread after the Load
            // event returns, wrapped between the wait form's show and close calls.
            this.BeginInvoke(new Action(() =>
            {
                // When the cbUyarlama setting is off the client setting is emptied, and that value
                // is what every BllViewUrunFiyat call below passes.
                if (RalleNex.Properties.Settings.Default.cbUyarlama)
                {
                    fiyatUyarlama.Client(RalleNex.Properties.Settings.Default.KullaniciBilgisi);
                }
                else
                {
                    RalleNex.Properties.Settings.Default.client = "";
                }
                splashScreenManager1.ShowWaitForm();
                Urunler = "BRC_"+ MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_ITEMS_PRICE";
                gridView1.OptionsView.ColumnAutoWidth = false;
                gridControl1.ForceInitialize();
                gridView1.PopulateColumns();
                // Assigning the text raises txtVerisayısı_EditValueChanged, which binds page
                // aktifSayfa (1 at this point) and fills lblToplamKayitSayisi before the count
                // check below reads it.
                if (txtVerisayısı.Text == null || txtVerisayısı.Text == "")
                {
                    txtVerisayısı.Text = "250";
                }
                PageSize = Convert.ToInt32(txtVerisayısı.Text);
                gridView1.OptionsFind.AlwaysVisible = true;
                // Clears the static set whose Id values secyaz turns into its Id list, so entries
                // from earlier use do not carry over into this form.
                RefreshHelper.hashSet.Clear();
                TR tr = new TR();
                tr.TRFiyat(gridView1);

                // When all records fit on one page the form starts in list mode and loads
                // everything; otherwise page 1 is shown. With PageSize 250, 180 records open as a
                // list and 600 records open on page 1 of 3.
                if (long.Parse(lblToplamKayitSayisi.Text) <= PageSize)
                {
                    ListeMod();
                    datafill();
                    // In list mode every record is on screen, so the on-page count equals the
                    // total.
                    lblSayfadakiKayitSayisi.Text = lblToplamKayitSayisi.Text;
                    SayfaListeMod.Text = "Liste Modu";
                    SayfaListeMod.Image = global::RalleNex.Properties.Resources.list;
                }
                else
                {
                    BindGrid(1);
                }
                // Runs after binding so it works on the columns of the bound list; HideColumns
                // must come after it, because DefaultLayout can give hidden columns a visible
                // index again.
                DefaultLayout();
                HideColumns();
                // Only the price cell can be edited; gridView1_CellValueChanged saves it.
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
                {
                    column.OptionsColumn.ReadOnly = column.FieldName != "PRICE";
                }

                // Both entry boxes stay off until rdrFiyat or rdrYuzde is checked, and their
                // handlers enable one of them.
                txtYeniFiyat.Enabled = false;
                txtYuzde.Enabled = false;
                splashScreenManager1.CloseWaitForm();
            }));
        }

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
        /// Sizes and orders the grid columns: 180 for NAME, 120 for the rest, then 60 for the short
        /// code fields, and puts the priorityFirst fields at the left in list order.
        /// </summary>
        private void DefaultLayout()
        {
            
            var nameColumn = gridView1.Columns.ColumnByFieldName("NAME");

            
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
            {
                if (column.FieldName != "NAME")
                    column.Width = 120;
            }

            if (nameColumn != null)
                nameColumn.Width = 180; 

            
            string[] smallCols = { "CURCODE", "PRIORITY", "INCVAT", "VAT", "CYPHCODE", "GRPCODE", "BRANCH", "CLTRADINGGRP", "PTYPE", "PAYPLANREF" };
            foreach (var colName in smallCols)
            {
                var col = gridView1.Columns.ColumnByFieldName(colName);
                if (col != null)
                    col.Width = 60;
            }

            
            var priorityFirst = new List<string>
            {
                "PRICE",        
                "CURCODE",        
                "PTYPE",          
                "VAT",            
                "PRIORITY",       
                "INCVAT",         
                "BEGDATE",        
                "ENDDATE",        
                "CAPIBLOCK_MODIFIEDDATE"
            };

            int visibleIndex = 0;

            
            // Absent fields are skipped without using up an index, so if only PRICE, VAT and
            // BEGDATE exist they get indexes 0, 1 and 2 and visibleIndex ends at 3.
            foreach (var fieldName in priorityFirst)
            {
                if (gridView1.Columns[fieldName] != null)
                {
                    gridView1.Columns[fieldName].VisibleIndex = visibleIndex++;
                }
            }

            
            // Any other column whose index falls inside the block just assigned is moved to the
            // next free index after it. A hidden column has index -1, which also passes the test,
            // so this loop makes hidden columns visible again.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
            {
                if (!priorityFirst.Contains(column.FieldName) && column.VisibleIndex < visibleIndex)
                    column.VisibleIndex = visibleIndex++;
            }
        }


        /// <summary>
        /// Page mode rebinds aktifSayfa, refreshing the count label and pager; list mode refetches
        /// the full list and leaves both as they are. The cell edit, Güncelle and the mode switch
        /// all reload through a PerformClick on this button.
        /// </summary>
        private void btnYenile_Click(object sender, EventArgs e)
        {
            if (!all)
            {
                BindGrid(aktifSayfa);
            }
            else
            {
                List<BRC_001_01_ITEMS_PRICE> priceList = new BllViewUrunFiyat().UrunFiyatListe(RalleNex.Properties.Settings.Default.client).ToList();
                gridControl1.DataSource = priceList;
            }

        }

        /// <summary>
        /// Toggles between the modes. Going to list mode sets all through ListeMod and queues
        /// datafill behind a wait form; going back clears all and turns the pager and page-size box
        /// on again.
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
                SayfaListeMod.Image = global::RalleNex.Properties.Resources.file;
                flowLayoutPanel1.Visible = true;
                txtVerisayısı.Enabled = true;
            }

            if (all)
            {
                this.BeginInvoke(new Action(() =>
                {
                    splashScreenManager1.ShowWaitForm();
                    datafill();
                    splashScreenManager1.CloseWaitForm();
                }));
            }

            // Runs at once, before the queued datafill, and reloads for the mode that is now set.
            btnYenile.PerformClick();
        }

        private void gridView1_ColumnFilterChanged_1(object sender, EventArgs e)
        {

        }

        private void txtVerisayısı_EditValueChanged(object sender, EventArgs e)
        {
            // Nothing happens on an empty box, so clearing it while typing does not rebind.
            if (txtVerisayısı.Text == null || txtVerisayısı.Text == "")
                return;

            // A zero or negative size keeps PageSize at 1, and the grid is cleared without
            // rebinding.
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
                PageSize = (Convert.ToInt32(txtVerisayısı.Text));
                // The current page number is kept; only the row count per page changes.
                BindGrid(aktifSayfa);
            }
        }

        private void txtVerisayısı_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits and control keys such as Backspace; a page size is a whole number.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion
        #region foknlar
        /// <summary>
        /// Fetches the total count and shows it, then asks for page pageIndex of PageSize rows,
        /// passing the count read back from the label. PopulatePager then rebuilds the buttons and
        /// stores pageIndex in aktifSayfa, so each page change makes two BllViewUrunFiyat calls.
        /// </summary>
        private void BindGrid(int pageIndex)
        {

            long recordCount = new BllViewUrunFiyat().UrunFiyatListeCount(RalleNex.Properties.Settings.Default.client);
            lblToplamKayitSayisi.Text = recordCount.ToString();
            List<BRC_001_01_ITEMS_PRICE> priceList = new BllViewUrunFiyat().UrunFiyatSayfa(PageSize, pageIndex, RalleNex.Properties.Settings.Default.client, long.Parse(lblToplamKayitSayisi.Text)).ToList();

            gridControl1.DataSource = priceList;
            this.PopulatePager(recordCount, pageIndex);
            init();
        }

        private void search(string searchData)
        {
            new BllViewUrunFiyat().itemAra(searchData, RalleNex.Properties.Settings.Default.client);
        }
        /// <summary>
        /// Builds the pager: "İlk" and "&lt;&lt;" unless on page 1, up to five numbered pages,
        /// and "&gt;&gt;" and "Son" unless on the last page. The current page button is disabled.
        /// </summary>
        private void PopulatePager(long recordCount, int currentPage)
        {

            List<Page> pages = new List<Page>();
            int startIndex, endIndex;
            int pagerSpan = 5;
            // The page count rounds up: 600 records with PageSize 250 give Ceiling(2.4) = 3 pages,
            // and 0 records give 0 pages.
            int pageCount = (int)Math.Ceiling((decimal)recordCount / Convert.ToDecimal(PageSize));

            startIndex = (currentPage > 1 && (currentPage + pagerSpan) - 1 < pagerSpan) ? currentPage : 1;
            endIndex = (pageCount > pagerSpan) ? pagerSpan : pageCount;
            // The window ends two pages past the current one but at least at page 5: page 1 or 2
            // gives endIndex 5, and page 7 gives 9.
            if (currentPage > (pagerSpan % 2))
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
                endIndex = (pagerSpan - currentPage) + 1;
            }

            if ((endIndex - (pagerSpan - 1)) > startIndex)
            {
                startIndex = endIndex - (pagerSpan - 1);
            }

            // Clamps to the last page: page 1 of 3 gives endIndex 3 instead of 5, and with 0 pages
            // endIndex is 0, so no number buttons are made.
            if (endIndex > pageCount)
            {
                endIndex = pageCount;
            }

            // Starts four pages before endIndex, never below 1, so up to five numbers show: page 7
            // of 20 shows 5 to 9, page 19 of 20 shows 16 to 20, and page 1 of 3 shows 1 to 3.
            startIndex = ((endIndex - pagerSpan) + 1) > 0 ? (endIndex - pagerSpan) + 1 : 1;

            if (currentPage != 1)
            {
                pages.Add(new Page
                {
                    Text = "İlk",
                    Value = "1"
                });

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
                    Text = (i).ToString(),
                    Value = i.ToString(),
                    Selected = i == currentPage
                });
            }

            if (currentPage < pageCount)
            {
                pages.Add(new Page
                {
                    Text = ">>",
                    Value = (currentPage + 1).ToString()
                });

                pages.Add(new Page
                {
                    Text = "Son",
                    Value = (pageCount).ToString()
                });
            }

            flowLayoutPanel1.Controls.Clear();
            int count = 0;
            foreach (Page page in pages)
            {
                // Each button's Name holds its target page number, which Page_Click parses; its
                // text can instead be a label such as "İlk" or "<<".
                Button btnPage = new Button();
                btnPage.Location = new System.Drawing.Point((38 * count), 5);
                btnPage.Size = new System.Drawing.Size(45, 30);
                btnPage.Name = page.Value;
                btnPage.Text = page.Text;
                btnPage.Enabled = !page.Selected;
                btnPage.Font = new System.Drawing.Font("Corbel", 12);
                btnPage.Click += new EventHandler(Page_Click);
                flowLayoutPanel1.Controls.Add(btnPage);
                count++;
            }
            // Set here, so every BindGrid call leaves aktifSayfa on the page it bound.
            aktifSayfa = currentPage;
        }
        private void Page_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            // The Name set in PopulatePager is the page number; BindGrid then redraws the pager,
            // replacing this button.
            this.BindGrid(int.Parse(button.Name));
        }

        #region secyaz

        /// <summary>
        /// Turns each Id in RefreshHelper's static set into a long and fetches those price records
        /// for the client setting; an empty set gives an empty Id list.
        /// </summary>
        public List<BRC_001_01_ITEMS_PRICE> secyaz()
        {

            List<long> list = new List<long>();
            foreach (var item in RefreshHelper.hashSet)
            {
                list.Add(Convert.ToInt64(item.Id));
            }


            return new BllViewUrunFiyat().UrunFiyatId(list, RalleNex.Properties.Settings.Default.client);
        }
        #endregion;
        #region rapor

        private void report_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            e.DesignerHost.LoadComplete += DesignerHost_LoadComplete;
        }

        /// <summary>
        /// Once the designer host finishes loading, sets the design panel's file name and sets
        /// ReportState to None; report_DesignerLoaded is what hooks this handler up.
        /// </summary>
        private void DesignerHost_LoadComplete(object sender, EventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel = (sender as System.ComponentModel.Design.IDesignerHost)
       .GetService(typeof(DevExpress.XtraReports.UserDesigner.XRDesignPanel)) as DevExpress.XtraReports.UserDesigner.XRDesignPanel;

            panel.FileName = "BarkodTasarımı";
            panel.ReportState = DevExpress.XtraReports.UserDesigner.ReportState.None;
        }
        #endregion
        #endregion

        private void init()
        {
        }
        private void frmUrunFiyatToplu_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
            this.Close();
            MemoryC.clear();
        }

        private void btnTasarla_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Only PRICE can change here, since Load makes every other column read-only. The cast
        /// unboxes, so LOGICALREF must hold an int in the bound list. float.TryParse uses the
        /// current culture, so the decimal separator follows the system settings.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "PRICE")
            {
                var Id = (int)gridView1.GetRowCellValue(e.RowHandle, "LOGICALREF");

                if (e.Column.FieldName == "PRICE")
                {
                    float Price;
                    if (float.TryParse(e.Value.ToString(), out Price))
                    {
                        using (SqlConnection con = new SqlConnection(constr2))
                        {
                            con.Open();
                            // The procedure name is
                            // BRC_<FirmaNo>_<DonemNo>_ITEMS_PRICE_ASSIGNMENT, and this call passes
                            // only @ID and @PRICE.
                            SqlCommand cmd = new SqlCommand("BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_ITEMS_PRICE_ASSIGNMENT", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@ID", Id);
                            cmd.Parameters.AddWithValue("@PRICE", Price);
                            cmd.ExecuteNonQuery();

                            // Reloads before the message, so the grid shows the data as fetched
                            // again after the save.
                            btnYenile.PerformClick();

                            MessageBox.Show("Fiyat Güncelleme Başarılı", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {

                        // A value that does not parse is not saved; only the warning is shown.
                        MessageBox.Show("Geçersiz fiyat değeri", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }


            }
        }

        /// <summary>
        /// Applies one change to every selected row, in the order GetSelectedRows returns them, and
        /// saves each row that ends up with a new price.
        /// </summary>
        private void btnGuncelle_Click(object sender, EventArgs e)
        {

            bool basarili = false;
            if (gridView1.SelectedRowsCount == 0)
            {
                MessageBox.Show("Herhangi bir seçim yapılmadı!", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                int[] rows = this.gridView1.GetSelectedRows();
                if (rdrFiyat.Checked)
                {
                    if (!String.IsNullOrEmpty(txtYeniFiyat.Text) && float.TryParse(txtYeniFiyat.Text, out float yeniFiyat))
                    {


                        foreach (var row in rows)
                        {
                            var Id = (int)gridView1.GetRowCellValue(row, "LOGICALREF");
                            var CardRef = (int)gridView1.GetRowCellValue(row, "ITEM_LOGICALREF");

                            var startDate = DateTime.Parse(gridView1.GetRowCellValue(row, "BEGDATE").ToString());
                            var endDate = DateTime.Parse(gridView1.GetRowCellValue(row, "ENDDATE").ToString());
                            // Grid text is mapped back to codes: INCVAT "Hariç" gives 0 and
                            // anything else 1, PTYPE "Alış" gives 1 and anything else 2, ACTIVE
                            // "Pasif" gives 1 and anything else 0.
                            var incVAT = Int16.Parse(gridView1.GetRowCellValue(row, "INCVAT").ToString() == "Hariç" ? "0" : gridView1.GetRowCellValue(row, "INCVAT").ToString() == "Dahil" ? "1" : "1");
                            var priority = Int16.Parse(gridView1.GetRowCellValue(row, "PRIORITY").ToString());
                            var pType = Int16.Parse(gridView1.GetRowCellValue(row, "PTYPE").ToString() == "Satış" ? "2" : gridView1.GetRowCellValue(row, "PTYPE").ToString() == "Alış" ? "1" : "2");
                            var active = Int16.Parse(gridView1.GetRowCellValue(row, "ACTIVE").ToString() == "Aktif" ? "0" : gridView1.GetRowCellValue(row, "ACTIVE").ToString() == "Pasif" ? "1" : "0");
                            var UomRef = Int32.Parse(gridView1.GetRowCellValue(row, "ITMUNITA_UNITLINEREF").ToString());

                            var oldPrice = float.Parse(gridView1.GetRowCellValue(row, "PRICE").ToString());
                            var priceCode = gridView1.GetRowCellValue(row, "PRICE_CODE").ToString();

                            // With an old price of 100 and 15 entered, Artış gives 115, Düşüş 85
                            // and Girilen 15; with no option chosen the price stays 100.
                            double price = 0.0;
                            if (rdrArtis.Checked)
                            {
                                price = oldPrice + yeniFiyat;
                            }
                            else if (rdrDusus.Checked)
                            {
                                price = oldPrice - yeniFiyat;
                            }
                            else if (rdrGirilen.Checked)
                            {
                                price = yeniFiyat;
                            }
                            else
                            {
                                price = oldPrice;
                            }


                            // A row whose price does not change ends the loop there with a
                            // message; rows before it stay saved, and basarili is false, so
                            // neither the success message nor the reload follows. Entering 0 with
                            // Artış, or the old price with Girilen, stops at the first row.
                            if (price != oldPrice)
                            {
                                try
                                {
                                    // The SQL text passes the eleven values to the procedure by
                                    // position in the order written; the SqlParameter objects are
                                    // matched to those @ names, so their order in the array does
                                    // not matter.
                                    using (A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr)) db.Database.ExecuteSqlCommand("BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_ITEMS_PRICE_ASSIGNMENT  @ID, @CARD_REF, @PRICE , @BeginDate, @EndDate,  @INCVAT, @PRIORITY, @PTYPE, @Active, @UOMREF, @CODE",
                                                       new SqlParameter("@ID", Id), new SqlParameter("@CODE", priceCode), new SqlParameter("@CARD_REF", CardRef), new SqlParameter("@BeginDate", startDate), new SqlParameter("@EndDate", endDate),
                                                       new SqlParameter("@PRIORITY", priority), new SqlParameter("@INCVAT", incVAT), new SqlParameter("@PTYPE", pType), new SqlParameter("@Active", active), new SqlParameter("@UOMREF", UomRef),
                                                       new SqlParameter("@PRICE", price));
                                }
                                catch (Exception ex)
                                {
                                    // A database error shows its message and stops at this row;
                                    // rows saved before it stay saved.
                                    MessageBox.Show(ex.Message, "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    basarili = false;
                                    break;
                                }
                                basarili = true;


                            }
                            else
                            {
                                if (oldPrice == 0)
                                {
                                    MessageBox.Show("Eski Fiyat Sıfır Olamaz");
                                }
                                else
                                {
                                    MessageBox.Show("Lütfen Güncelleme Seçeneğini kontrol ediniz...");
                                }
                                basarili = false;
                                break;
                            }
                        }



                    }

                }
                else if (rdrYuzde.Checked)
                {
                    // The percent is parsed as a double under the current culture. This branch has
                    // no Girilen case, since rdrYuzde_CheckedChanged hides and unchecks that
                    // option.
                    if (!String.IsNullOrEmpty(txtYuzde.Text) && double.TryParse(txtYuzde.Text, out double yuzde))
                    {


                        foreach (var row in rows)
                        {
                            var Id = (int)gridView1.GetRowCellValue(row, "LOGICALREF");
                            var CardRef = (int)gridView1.GetRowCellValue(row, "ITEM_LOGICALREF");

                            var oldPrice = float.Parse(gridView1.GetRowCellValue(row, "PRICE").ToString());
                            var startDate = DateTime.Parse(gridView1.GetRowCellValue(row, "BEGDATE").ToString());
                            var endDate = DateTime.Parse(gridView1.GetRowCellValue(row, "ENDDATE").ToString());
                            var incVAT = Int16.Parse(gridView1.GetRowCellValue(row, "INCVAT").ToString() == "Hariç" ? "0" : gridView1.GetRowCellValue(row, "INCVAT").ToString() == "Dahil" ? "1" : "1");
                            var priority = Int16.Parse(gridView1.GetRowCellValue(row, "PRIORITY").ToString());
                            var pType = Int16.Parse(gridView1.GetRowCellValue(row, "PTYPE").ToString() == "Satış" ? "2" : gridView1.GetRowCellValue(row, "PTYPE").ToString() == "Alış" ? "1" : "2");
                            var active = Int16.Parse(gridView1.GetRowCellValue(row, "ACTIVE").ToString() == "Aktif" ? "0" : gridView1.GetRowCellValue(row, "ACTIVE").ToString() == "Pasif" ? "1" : "0");
                            var UomRef = Int32.Parse(gridView1.GetRowCellValue(row, "ITMUNITA_UNITLINEREF").ToString());
                            var priceCode = gridView1.GetRowCellValue(row, "PRICE_CODE").ToString();

                            // With an old price of 80 and 10 entered, Artış gives 80 * 10 / 100 +
                            // 80 = 88 and Düşüş gives 72.
                            double price = 0.0;
                            if (rdrArtis.Checked)
                            {
                                price = ((oldPrice * yuzde / 100) + oldPrice);
                            }
                            else if (rdrDusus.Checked)
                            {
                                price = (oldPrice - ((oldPrice * yuzde) / 100));
                            }
                            else
                            {
                                price = oldPrice;
                            }

                            // Rounding follows the chosen option, whatever the change direction:
                            // "Yüksek Fiyata Yuvarla" rounds up, "Düşük Fiyata Yuvarla" rounds down.
                            // For example, 21.989 gives 22 rounded up and 21 rounded down.
                            if (chkYuvarla.Checked)
                            {
                                // With chkYuvarla checked but no option chosen, the price is left
                                // unrounded.
                                if (rdrYuksek.Checked)
                                {
                                    price = Math.Ceiling(price);
                                }
                                else if (rdrDusuk.Checked)
                                {
                                    price = Math.Floor(price);
                                }
                                else if (rdrTam.Checked)
                                {
                                    // Math.Round without a mode rounds halves to even: 22.5
                                    // becomes 22 and 23.5 becomes 24.
                                    price = Math.Round(price);
                                }
                            }


                            // Rounding can bring the price back to the old one: 100 with a 0.3
                            // percent rise gives 100.3, which rounds down to 100 and stops the
                            // loop here.
                            if (price != oldPrice)
                            {

                                using (A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr)) db.Database.ExecuteSqlCommand("BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_ITEMS_PRICE_ASSIGNMENT  @ID, @CARD_REF, @PRICE , @BeginDate, @EndDate,  @INCVAT, @PRIORITY, @PTYPE, @Active, @UOMREF, @CODE",
                                                   new SqlParameter("@ID", Id), new SqlParameter("@CODE", priceCode), new SqlParameter("@CARD_REF", CardRef), new SqlParameter("@BeginDate", startDate), new SqlParameter("@EndDate", endDate),
                                                   new SqlParameter("@PRIORITY", priority), new SqlParameter("@INCVAT", incVAT), new SqlParameter("@PTYPE", pType), new SqlParameter("@Active", active), new SqlParameter("@UOMREF", UomRef),
                                                   new SqlParameter("@PRICE", price));
                                basarili = true;

                            }
                            else
                            {
                                if (oldPrice == 0)
                                {
                                    MessageBox.Show("Eski Fiyat Sıfır Olamaz");
                                }
                                else
                                {
                                    MessageBox.Show("Lütfen Güncelleme Seçeneğini kontrol ediniz...");
                                }
                                basarili = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Geçersiz fiyat değeri", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }


                // basarili is true only when the loop ran to the end, since every stop sets it
                // false; an empty or unparsable entry leaves it false as well.
                if (basarili)
                {
                    MessageBox.Show("Fiyat Güncelleme Başarılı", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnYenile.PerformClick();
                }
            }

        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Checking one of rdrFiyat and rdrYuzde unchecks the other, since both sit directly in
        /// groupControl1, so this handler and rdrYuzde_CheckedChanged both run on each switch.
        /// Amount mode hides and unchecks rounding, which also hides grpYuvarla through
        /// chkYuvarla_CheckedChanged, because btnGuncelle_Click reads chkYuvarla only in the
        /// percent branch.
        /// </summary>
        private void rdrFiyat_CheckedChanged(object sender, EventArgs e)
        {
            if (rdrFiyat.Checked)
            {
                txtYuzde.Enabled = false;
                txtYeniFiyat.Enabled = true;
                grpGuncelle.Visible = true;
                rdrGirilen.Visible = true;
                txtYuzde.Text = "";
                txtYeniFiyat.Text = "";
                chkYuvarla.Visible = false;
                chkYuvarla.Checked = false;
                txtYeniFiyat.Focus();
            }
            else
            {
                txtYuzde.Enabled = true;
                // Girilen is unchecked when leaving amount mode, as the percent branch has no case
                // for it.
                rdrGirilen.Checked = false;
                txtYeniFiyat.Enabled = false;
                rdrGirilen.Visible = false;
                txtYuzde.Text = "";
                txtYeniFiyat.Text = "";
                chkYuvarla.Visible = true;
                grpGuncelle.Visible = true;
                txtYuzde.Focus();
            }

        }

        /// <summary>
        /// Matches rdrFiyat_CheckedChanged for percent mode: enables the percent box, offers
        /// rounding and hides the Girilen option. Both boxes are cleared on every switch.
        /// </summary>
        private void rdrYuzde_CheckedChanged(object sender, EventArgs e)
        {
            if (rdrYuzde.Checked)
            {
                txtYuzde.Enabled = true;
                txtYeniFiyat.Enabled = false;
                rdrGirilen.Checked = false;
                rdrGirilen.Visible = false;
                txtYuzde.Text = "";
                txtYeniFiyat.Text = "";
                chkYuvarla.Visible = true;
                grpGuncelle.Visible = true;
                txtYuzde.Focus();

            }
            else
            {
                txtYuzde.Enabled = false;
                txtYeniFiyat.Enabled = true;
                rdrGirilen.Visible = true;
                txtYuzde.Text = "";
                txtYeniFiyat.Text = "";
                chkYuvarla.Visible = false;
                grpGuncelle.Visible = false;
                txtYeniFiyat.Focus();

            }
        }

        /// <summary>
        /// Unchecking also clears the rounding choice, so checking again starts with none picked,
        /// and no rounding happens until one is chosen.
        /// </summary>
        private void chkYuvarla_CheckedChanged(object sender, EventArgs e)
        {
            if (chkYuvarla.Checked)
            {
                grpYuvarla.Visible = true;
            }
            else
            {
                grpYuvarla.Visible = false;
                rdrDusuk.Checked = false;
                rdrYuksek.Checked = false;
                rdrTam.Checked = false;
            }
        }

        private void lblToplamKayitSayisi_Click(object sender, EventArgs e)
        {

        }

        private void rdrArtis_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Binds the full list for the client setting; unlike BindGrid it leaves the count label
        /// and the pager as they are.
        /// </summary>
        private void datafill()
        {
            List<BRC_001_01_ITEMS_PRICE> priceList = new BllViewUrunFiyat().UrunFiyatListe(RalleNex.Properties.Settings.Default.client).ToList();
            gridControl1.DataSource = priceList;
        }


        /// <summary>
        /// Only switches the flag and the controls; it loads no data, so its callers follow it with
        /// datafill or a btnYenile click.
        /// </summary>
        private void ListeMod()
        {
            all = true;
            SayfaListeMod.Text = "Liste Modu";
            SayfaListeMod.Image = global::RalleNex.Properties.Resources.list;
            flowLayoutPanel1.Visible = false;
            txtVerisayısı.Enabled = false;
        }

        private void gridView1_CustomColumnSort()
        {

        }
    }
}
