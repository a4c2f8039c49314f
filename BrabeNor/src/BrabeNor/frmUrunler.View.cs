/*
 * Handles the view side of the product form. It collapses toolbar groups as the window narrows,
 * builds the pager, prints label reports with a parcel-count parameter, and sets up the grid, its
 * column list and list or page mode. Collapsed controls are parked in tempGr and moved into the
 * shared groupData pop-up on demand, then moved back into groupControl1 when space returns; flags
 * such as tasarimGizli and tasarimGosterildi keep each move from repeating. init runs first
 * through BeginInvoke, picks list or page mode from the record count and loads data; PopulatePager
 * and Page_Click then drive BindGrid page by page. Printing goes through miktarParametre, which
 * loads the selected design file once per parcel number and once more for a closing summary label.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraSplashScreen;
using MELVEREX;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RalleNex.Properties;
using LandeRia;
using ZenTiger;

namespace BrabeNor
{
    public partial class frmUrunler : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Collapses (gizle true) or restores the design groups. Adding a control to another
        /// parent's Controls takes it out of its old parent, so adding to tempGr removes the groups
        /// from groupControl1, and the reverse brings them back. tasarimGizli makes a repeated call
        /// with the same argument do nothing.
        /// </summary>
        private void tasarimGizleGoster(bool gizle)
        {
            if (gizle == true)
            {
                if (tasarimGizli == false)
                {
                    // The small button stands in for the collapsed groups; its click opens them in
                    // groupData.
                    btnTasarimIslemleri.Visible = true;
                    tempGr.Controls.Add(grpBtnDesign);
                    tempGr.Controls.Add(grpOptionsDesign);
                    grpBtnDesign.Size = new System.Drawing.Size(65, 35);
                    grpBtnDesign.Dock = System.Windows.Forms.DockStyle.Bottom;
                    grpOptionsDesign.Dock = System.Windows.Forms.DockStyle.Top;
                    tasarimGizli = true;
                }
            }
            else
            {
                if (tasarimGizli == true)
                {
                    btnTasarimIslemleri.Visible = false;
                    groupControl1.Controls.Add(grpOptionsDesign);
                    groupControl1.Controls.Add(grpBtnDesign);
                    // Fixed sizes and locations rebuild the toolbar row: the button group sits at
                    // x 2 with width 95, so the options group starts at 2 + 95 = 97.
                    grpBtnDesign.Size = new System.Drawing.Size(95, 55);
                    grpOptionsDesign.Size = new System.Drawing.Size(176, 55);
                    grpBtnDesign.Location = new System.Drawing.Point(2, 23);
                    grpOptionsDesign.Location = new System.Drawing.Point(97, 23);
                    grpBtnDesign.Dock = System.Windows.Forms.DockStyle.Left;
                    grpOptionsDesign.Dock = System.Windows.Forms.DockStyle.Left;
                    // Hides the pop-up, which may have been showing these groups before they were
                    // moved back.
                    groupData.Visible = false;
                    tasarimGizli = false;
                }
            }

        }
        /// <summary>
        /// Same collapse and restore as tasarimGizleGoster, for the print options and the two print
        /// buttons, guarded by yazdirmaGizli.
        /// </summary>
        private void yazdirmaGizleGoster(bool gizle)
        {
            if (gizle == true)
            {
                if (yazdirmaGizli == false)
                {
                    btnYazdirmaIslemleri.Visible = true;
                    tempGr.Controls.Add(grpOptionsPrint);
                    tempGr.Controls.Add(btnHizli);
                    tempGr.Controls.Add(btnYazdir);
                    btnYazdir.Size = new System.Drawing.Size(95, 55);
                    btnHizli.Size = new System.Drawing.Size(95, 55);
                    grpOptionsPrint.Size = new System.Drawing.Size(228, 55);
                    btnYazdir.Dock = System.Windows.Forms.DockStyle.Left;
                    btnHizli.Dock = System.Windows.Forms.DockStyle.Left;
                    grpOptionsPrint.Dock = System.Windows.Forms.DockStyle.Left;
                    yazdirmaGizli = true;
                }
            }
            else
            {
                if (yazdirmaGizli == true)
                {
                    btnYazdirmaIslemleri.Visible = false;
                    groupControl1.Controls.Add(grpOptionsPrint);
                    groupControl1.Controls.Add(btnYazdir);
                    groupControl1.Controls.Add(btnHizli);
                    btnYazdir.Size = new System.Drawing.Size(95, 55);
                    btnHizli.Size = new System.Drawing.Size(95, 55);
                    grpOptionsPrint.Size = new System.Drawing.Size(228, 55);
                    // Restored positions chain from the options group: 896 + 228 = 1124 for
                    // btnYazdir, then 1124 + 95 = 1219 for btnHizli, all docked right.
                    btnYazdir.Location = new System.Drawing.Point(1124, 23);
                    btnHizli.Location = new System.Drawing.Point(1219, 23);
                    grpOptionsPrint.Location = new System.Drawing.Point(896, 23);
                    btnYazdir.Dock = System.Windows.Forms.DockStyle.Right;
                    btnHizli.Dock = System.Windows.Forms.DockStyle.Right;
                    grpOptionsPrint.Dock = System.Windows.Forms.DockStyle.Right;
                    groupData.Visible = false;
                    yazdirmaGizli = false;
                }
            }

        }
        /// <summary>
        /// Breakpoints at 1105, 795 and 610 pixels collapse the pages, then the design groups, then
        /// the print groups as the client width shrinks. The Gosterildi flags record that a restore
        /// already ran, so it happens once per widening rather than on every resize event. A width
        /// equal to a breakpoint matches neither side of it and leaves that group as it is.
        /// Example: shrinking to 700 collapses pages and design, and since 700 is above 610 it
        /// restores print if print was collapsed.
        /// </summary>
        private void frmUrunler_SizeChanged(object sender, EventArgs e)
        {
            // An empty client size is skipped entirely, so no group moves on it.
            if (ClientSize.IsEmpty == false)
            {
                if (ClientSize.Width < 1105)
                {
                    sayfaGizleGoster(true);
                    if (ClientSize.Width < 795)
                    {
                        tasarimGizleGoster(true);
                        tasarimGosterildi = false;
                        if (ClientSize.Width < 610)
                        {
                            yazdirmaGizleGoster(true);
                            yazdirmaGosterildi = false;
                        }
                        else if (ClientSize.Width > 610 && yazdirmaGosterildi == false)
                        {
                            yazdirmaGizleGoster(false);
                            yazdirmaGosterildi = true;
                        }
                    }
                    else if (ClientSize.Width > 795 && tasarimGosterildi == false)
                    {
                        tasarimGizleGoster(false);
                        tasarimGosterildi = true;
                    }
                    // Any width below 1105 clears this so the next widening past 1105 restores the
                    // pages.
                    sayfaGosterildi = false;
                }
                else if (ClientSize.Width > 1105 && sayfaGosterildi == false)
                {

                    // Widening from below 795 to above 1105 in one event skips the middle
                    // branches, so design and print are restored here as well.
                    if (ClientSize.Width > 795 && tasarimGosterildi == false)
                    {
                        tasarimGizleGoster(false);
                        tasarimGosterildi = true;
                    }
                    if (ClientSize.Width > 610 && yazdirmaGosterildi == false)
                    {
                        yazdirmaGizleGoster(false);
                    }
                    sayfaGizleGoster(false);
                    sayfaGosterildi = true;
                }
                // Pager buttons are re-centred in Sayfalar after every size change by copying its
                // child controls into a list and passing it to centerControls.
                if (Sayfalar.Controls != null)
                {
                    List<Control> controlList = new List<Control>();
                    if (Sayfalar.Controls.Count > 0)
                    {
                        controlList.Clear();
                        foreach (Control a in Sayfalar.Controls)
                        {
                            controlList.Add(a);
                        }
                        centerControls(controlList, Sayfalar);
                    }
                }
            }
        }
        /// <summary>
        /// Fills the shared groupData pop-up with one collapsed set and sets its title; an unknown
        /// islem leaves the pop-up unchanged.
        /// </summary>
        private void tempGroupTasi(string islem)
        {
            if (islem == "sayfa")
            {
                groupData.Text = "Sayfalar";
                groupData.Controls.Add(Sayfalar);

            }
            else if (islem == "tasarim")
            {
                groupData.Text = "Tasarım İşlemleri";
                groupData.Controls.Add(grpBtnDesign);
                groupData.Controls.Add(grpOptionsDesign);

            }
            else if (islem == "yazdirma")
            {
                groupData.Text = "Yazdırma İşlemleri";
                groupData.Controls.Add(grpOptionsPrint);
                groupData.Controls.Add(btnHizli);
                groupData.Controls.Add(btnYazdir);

            }
        }
        /// <summary>
        /// Toggles the pager pop-up. Opening rebuilds the page buttons at the small size (35, 25,
        /// 40, 10, 8) that PopulatePager uses below 1105 pixels. Closing parks Sayfalar back in
        /// tempGr and empties groupData. The three toggles share groupData, so its visibility alone
        /// decides whether a click opens or closes it.
        /// </summary>
        private void btnSayfaGizle_Click(object sender, EventArgs e)
        {
            if (groupData.Visible == false)
            {
                tempGroupTasi("sayfa");
                buttonOlustur(35, 25, 40, 10, 8);
                groupData.Visible = true;
            }
            else
            {
                groupData.Visible = false;
                tempGr.Controls.Add(Sayfalar);
                if (groupData.Controls != null)
                {
                    groupData.Controls.Clear();
                }
            }

        }
        /// <summary>
        /// Print counterpart of the pager toggle: the three controls go back to tempGr before
        /// Clear, so Clear only drops whatever else is left in groupData.
        /// </summary>
        private void btnYazdirmaGizle_Click(object sender, EventArgs e)
        {
            if (groupData.Visible == false)
            {
                tempGroupTasi("yazdirma");
                groupData.Visible = true;
            }
            else
            {
                groupData.Visible = false;
                tempGr.Controls.Add(grpOptionsPrint);
                tempGr.Controls.Add(btnHizli);
                tempGr.Controls.Add(btnYazdir);
                if (groupData.Controls != null)
                {
                    groupData.Controls.Clear();
                }
            }

        }
        /// <summary>
        /// Design counterpart of the pager toggle, moving grpBtnDesign and grpOptionsDesign between
        /// groupData and tempGr.
        /// </summary>
        private void btnTasarimGizle_Click(object sender, EventArgs e)
        {
            if (groupData.Visible == false)
            {
                tempGroupTasi("tasarim");
                groupData.Visible = true;
            }
            else
            {
                groupData.Visible = false;
                tempGr.Controls.Add(grpBtnDesign);
                tempGr.Controls.Add(grpOptionsDesign);
                if (groupData.Controls != null)
                {
                    groupData.Controls.Clear();
                }
            }

        }
        /// <summary>
        /// Rebuilds the pages list around currentPage using pageCount and pageSpan from
        /// sayfaHesapla, then redraws the buttons and updates aktifSayfa and isLastPage.
        /// </summary>
        private void PopulatePager(Int64 recordCount, int currentPage)
        {
            RalleNex.Class.PageCalculate pageCalculate = sayfaHesapla();
            this.pages.Clear();
            Int64 pageCount = pageCalculate.pageCount;
            Int64 startIndex;
            Int64 endIndex = pageCalculate.endIndex;
            int pageSpan = pageCalculate.pageSpan;
            startIndex = currentPage > 1 && (currentPage + pageSpan - 1) < pageSpan ? currentPage : 1;
            // pageSpan % 2 is 0 or 1, so with an odd span only page 1 takes the else branch. Pages
            // above it end two past the current page, except page 2, which ends at 5.
            if (currentPage > (pageSpan % 2))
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
                // For page 1 with an odd span this gives pageSpan - 1 + 1 = pageSpan, a full first
                // window.
                endIndex = ((pageSpan - currentPage) + 1);
            }
            if (endIndex - (pageSpan - 1) > startIndex)
            {
                startIndex = endIndex - (pageSpan - 1);
            }
            if (endIndex > pageCount)
            {
                endIndex = pageCount;
            }
            // Start is recomputed from the clamped end so the window holds pageSpan numbers where
            // the count allows. Example with pageSpan 5 and 20 pages: page 7 gives end 9 and start
            // 5, so 5 to 9; page 20 gives end 22, clamped to 20, so 16 to 20; page 1 gives 1 to 5.
            startIndex = (endIndex - pageSpan + 1) > 0 ? ((endIndex - pageSpan) + 1) : 1;
            // First and previous links are added for any page but 1; next and last are left out
            // when the current page equals endIndex, as on the last page.
            if (currentPage != 1)
            {
                pages.Add(new Page(){Text="İlk",Value = "1"});
                pages.Add(new Page() {  Text = "<<",   Value = (currentPage - 1).ToString() });
            }
            for (Int64 i = startIndex; i <= endIndex; i++)
            {
                pages.Add(new Page() {  Text = i.ToString(),   Value = i.ToString(),   Selected = i == currentPage });
            }
            if (currentPage != endIndex)
            {
                pages.Add(new Page() { Text = ">>", Value = (currentPage + 1).ToString() });
                pages.Add(new Page() { Text = "Son", Value = pageCount.ToString() });
            }
            // Button size arguments follow the 1105 breakpoint; a width of exactly 1105 falls to
            // the else and gets the large size.
            if (ClientSize.Width > 1105)
            {
                buttonOlustur(55, 25, 50, 10, 10);
            }
            else if (ClientSize.Width < 1105)
            {
                buttonOlustur(35, 25, 40, 10, 8);
            }
            else
            {
                buttonOlustur(55, 25, 50, 10, 10);
            }
            aktifSayfa = currentPage;
            // isLastPage is set for any page at or past pageCount.
            if (currentPage >= pageCount)
            {
                isLastPage = true;
            }
            else
            {
                isLastPage = false;
            }
        }
        #region Sayfalar
        /// <summary>
        /// Each pager button's Name must hold a page number; int.Parse throws on anything else.
        /// </summary>
        private void Page_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            BindGrid(int.Parse(btn.Name), sayfaHesapla().pageCount);
        }
        #endregion
        #region VeriTablari

        /// <summary>
        /// Defers to the designer host's LoadComplete, where the XRDesignPanel service is queried
        /// and its file name and state are set.
        /// </summary>
        private void report_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            e.DesignerHost.LoadComplete += new EventHandler(DesignerHost_LoadComplete);
        }
        private void DesignerHost_LoadComplete(object sender, EventArgs e)
        {
            XRDesignPanel panel = ((System.ComponentModel.Design.IDesignerHost)sender).GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            panel.FileName = "BarkodTasarımı";
            panel.ReportState = ReportState.None;
        }
        /// <summary>
        /// Every print job goes to strDefaultPrinter and gets a fresh Guid in its PrintFileName, so
        /// jobs do not share a file name.
        /// </summary>
        private void PrintingSystem_StartPrintrReport(object sender, PrintDocumentEventArgs e)
        {
            e.PrintDocument.PrinterSettings.PrinterName = strDefaultPrinter;
            e.PrintDocument.PrinterSettings.PrintFileName = "RalleNex - " + Guid.NewGuid().ToString();
            e.PrintDocument.DocumentName = "RalleNex Document";
        }
        private void PrintingSystem_StartPrint(object sender, PrintDocumentEventArgs e)
        {
            // The copy count comes from txtAdet; short.Parse throws on empty or non-numeric text
            // and on values outside -32768 to 32767.
            e.PrintDocument.PrinterSettings.Copies = short.Parse(txtAdet.Text);
        }
        /// <summary>
        /// Parses txt as start/total and prints one report per parcel from start up to total, then
        /// one more with koliNo = total + 1, which Parametre turns into a summary label. Example:
        /// "1/3" prints 1/3, 2/3, 3/3 and then "3 KOLI". Text without a slash prints nothing, parts
        /// after the second are ignored, and a start above total + 1 prints nothing.
        /// </summary>
        private void miktarParametre(string txt, object source)
        {
            string[] divideValue = txt.Split('/');
            if (divideValue.Length > 1)
            {
                koliSayisi = int.Parse(divideValue[1]);
                for (int i = int.Parse(divideValue[0]); i <= koliSayisi + 1; i++)
                {
                    using XtraReport rpr = DevExpress.XtraReports.UI.XtraReport.FromFile(cbTasarim.SelectedValue.ToString(), true);
                    // The report is reloaded from the design path selected in cbTasarim on every
                    // pass and disposed at the end of it; StartPrint is hooked before Print so
                    // txtAdet sets the copy count of each job.
                    rpr.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                    Parametre(rpr, i, koliSayisi);
                    rpr.DataSource = source;
                    rpr.Print(strDefaultPrinter);
                }
            }
        }
        /// <summary>
        /// Removes every existing parameter and adds a single string AMOUNT, so any other
        /// parameters the design file declared are dropped. AMOUNT is koliNo/toplamKoli while
        /// koliNo is within the total, otherwise the total followed by KOLI.
        /// </summary>
        private void Parametre(DevExpress.XtraReports.UI.XtraReport rpr, int koliNo, int toplamKoli)
        {
            rpr.Parameters.Clear();
            Parameter par = new Parameter();
            par.Name = "AMOUNT";
            par.Description = "AMOUNT";
            par.Type = typeof(System.String);
            rpr.Parameters.Add(par);
            if (koliNo <= toplamKoli)
            {
                rpr.Parameters["AMOUNT"].Value = (koliNo + "/" + toplamKoli);
            }
            else
            {
                rpr.Parameters["AMOUNT"].Value = (toplamKoli + " KOLI");
            }

        }
        #endregion
        #region Yordamcılar
        /// <summary>
        /// Lists the grid's columns in checkedListBoxControl1 through a FieldName/FieldCaption
        /// table, with FieldName always as the value. With a callback, the first column is
        /// captioned ROW_ID and the callback runs once per column, before that column's row is
        /// read, and the list shows captions; without one it shows field names. A grid with no
        /// columns yields an empty list, and the callback never runs.
        /// </summary>
        private void ColumnFilter(Action basliklariUygula = null)
        {
            System.Data.DataTable tempDt = new System.Data.DataTable();
            tempDt.Columns.Add("FieldName");
            tempDt.Columns.Add("FieldCaption");
            if (basliklariUygula != null)
            {
                for (int count = 0; count < gridView1.Columns.Count; count++)
                {
                    gridView1.Columns[0].Caption = "ROW_ID";
                    basliklariUygula();
                    tempDt.Rows.Add(gridView1.Columns[count].FieldName, gridView1.Columns[count].Caption);
                }
                checkedListBoxControl1.DataSource = tempDt;
                checkedListBoxControl1.DisplayMember = "FieldCaption";
                checkedListBoxControl1.ValueMember = "FieldName";
            }
            else
            {
                for (int count = 0; count < gridView1.Columns.Count; count++)
                {
                    tempDt.Rows.Add(gridView1.Columns[count].FieldName, gridView1.Columns[count].Caption);
                }
                checkedListBoxControl1.DataSource = tempDt;
                checkedListBoxControl1.DisplayMember = "FieldName";
                checkedListBoxControl1.ValueMember = "FieldName";
            }
        }
        /// <summary>
        /// Checks or unchecks every item in the column list.
        /// </summary>
        private void SelectDeselectAll(bool Selected)
        {
            for (int count = 0; count < checkedListBoxControl1.Items.Count; count++)
                checkedListBoxControl1.SetItemChecked(count, Selected);
        }
        /// <summary>
        /// A new PrinterSettings starts on the system default printer, so that name is returned in
        /// every case; it is written into cbYazici only when strDefaultPrinter is null.
        /// </summary>
        public string defaultPrinter()
        {
            System.Drawing.Printing.PrinterSettings defaultPrinter = new System.Drawing.Printing.PrinterSettings();
            if (strDefaultPrinter == null)
            {
                cbYazici.Text = defaultPrinter.PrinterName;
            }
            return defaultPrinter.PrinterName;
        }
        /// <summary>
        /// Creates the design folder under programKlasoru if it is missing, then binds its .repx
        /// and .prn files to cbTasarim with the file name shown and the full path as value, which
        /// miktarParametre loads. The selection is cleared so no design starts chosen. Returns a
        /// JSON object with a fixed TasarimSayisi, the file list and the installed printer names.
        /// </summary>
        public string tasarimListesi()
        {
            var files = BrabeNor.Class.EnumClass.GetFilesByExtensions(Directory.CreateDirectory(programKlasoru + "\\\\RalleNex\\\\Design\\\\Tüp"), ".repx", ".prn");
            cbTasarim.DisplayMember = "Name";
            cbTasarim.ValueMember = "FullName";
            cbTasarim.DataSource = files.ToList();
            cbTasarim.SelectedItem = null;
            var veriler = new { TasarimSayisi = 601, TasarimKonum = files.ToList(), InstalledPrinters = System.Drawing.Printing.PrinterSettings.InstalledPrinters };
            return JsonConvert.SerializeObject(veriler);
        }
        #endregion
        #region ImportantMethods

        /// <summary>
        /// All work is queued to the UI thread with BeginInvoke, so init returns before loading
        /// starts.
        /// </summary>
        void init(Type type)
        {

            this.BeginInvoke(new Action(() =>
            {
                splashScreenManager1.ShowWaitForm();
                // The count query decides the mode below: more records than PageSize selects page
                // mode (2), otherwise list mode (1).
                lblKayitSayisi.Text = getDataList(dataTypeS, "count", all, aktifSayfa, customWhereQuery, null, "").Count.ToString() ?? "0";
                gridView1.OptionsView.ColumnAutoWidth = false;
                gridControl1.ForceInitialize();
                gridView1.PopulateColumns();
                foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    cbYazici.Items.Add(printer);
                }
                // 250 per page applies only when both the saved setting and the text box are
                // empty; otherwise the saved setting replaces the text.
                if (string.IsNullOrEmpty(Settings.Default.sayfadakiVeriSayisi) && string.IsNullOrEmpty(txtVerisayisi.Text))
                {
                    txtVerisayisi.Text = "250";
                }
                else
                {
                    txtVerisayisi.Text = Settings.Default.sayfadakiVeriSayisi;
                }
                PageSize = Convert.ToInt32(txtVerisayisi.Text);
                cbYazici.Text = Settings.Default.yazici;
                helper = new RefreshHelper(gridView1, "ROW_ID");
                helper.temizle(dataTypeS, true);
                if (long.Parse(lblKayitSayisi.Text) > PageSize)
                {
                    ListMod(2, true);
                }
                else
                {
                    ListMod(1, true);
                }
                getDataList(dataTypeS, "load", all, aktifSayfa, customWhereQuery, null, "");
                tr.columnTrConvert(gridView1);
                Dosyalar();
                // For STFICHE data the three money columns share one editor that shows numbers
                // with two decimals and group separators ("n2"); the format is skipped when any of
                // the three columns is missing.
                if (dataTypeS == typeof(BRC_001_01_STFICHE))
                {
                    try
                    {
                        if (gridView1.Columns["TOTALDISCOUNTED"] != null && gridView1.Columns["GROSSTOTAL"] != null && gridView1.Columns["NETTOTAL"] != null)
                        {
                            RepositoryItemTextEdit repositoryItemTextEdit2 = new RepositoryItemTextEdit();
                            repositoryItemTextEdit2.DisplayFormat.FormatType = FormatType.Numeric;
                            repositoryItemTextEdit2.DisplayFormat.FormatString = "n2";
                            gridView1.Columns["TOTALDISCOUNTED"].ColumnEdit = repositoryItemTextEdit2;
                            gridView1.Columns["GROSSTOTAL"].ColumnEdit = repositoryItemTextEdit2;
                            gridView1.Columns["NETTOTAL"].ColumnEdit = repositoryItemTextEdit2;
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                }
                // firstRun is cleared only after the whole first load has finished.
                firstRun = false;
                splashScreenManager1.CloseWaitForm();
            }));

        }
        /// <summary>
        /// Caches the first "data" result in allData; later calls rebind the cached list without
        /// querying, so allData must be set to null to force a new fetch.
        /// </summary>
        private void datafill()
        {
            if (allData == null)
            {
                allData = getDataList(dataTypeS, "data", all, aktifSayfa, customWhereQuery, null, "").Data;
                this.gridControl1.DataSource = allData;
            }
            else
            {
                this.gridControl1.DataSource = allData;
            }
        }
        /// <summary>
        /// mod 1 forces list mode (all true, with the pager, per-page labels and page size input
        /// hidden or disabled), mod 2 forces page mode, and any other value toggles between them
        /// based on the current all flag.
        /// </summary>
        private void ListMod(int mod, bool refreshData)
        {
            try
            {
                if (mod == 1)
                {
                    all = true;
                    lblSayfadakiKayitSayisiC.Visible = false;
                    lblSayfadakiKayitSayisi.Visible = false;
                    SayfaListeMod.Text = "Liste Modu";
                    SayfaListeMod.Image = Resources.list;
                    Sayfalar.Visible = false;
                    txtVerisayisi.Enabled = false;
                }
                else if (mod == 2)
                {
                    lblSayfadakiKayitSayisiC.Visible = true;
                    lblSayfadakiKayitSayisi.Visible = true;
                    all = false;
                    SayfaListeMod.Text = "Sayfa Modu";
                    SayfaListeMod.Image = Resources.file;
                    Sayfalar.Visible = true;
                    txtVerisayisi.Enabled = true;
                }
                else
                {
                    if (all == false)
                    {
                        all = true;
                        SayfaListeMod.Text = "Liste Modu";
                        SayfaListeMod.Image = Resources.list;
                        Sayfalar.Visible = false;
                        txtVerisayisi.Enabled = false;
                        lblSayfadakiKayitSayisiC.Visible = false;
                        lblSayfadakiKayitSayisi.Visible = false;
                    }
                    else
                    {
                        all = false;
                        lblSayfadakiKayitSayisiC.Visible = true;
                        lblSayfadakiKayitSayisi.Visible = true;
                        SayfaListeMod.Text = "Sayfa Modu";
                        SayfaListeMod.Image = Resources.file;
                        Sayfalar.Visible = true;
                        txtVerisayisi.Enabled = true;
                    }

                }
                // Before a reload, a running load is cancelled and tasks[0] is awaited; only that
                // first task is waited on. A CancellationTokenSource cannot be reused after
                // Cancel, so it is disposed and replaced for the next load.
                if (refreshData == true && tasks.Count() > 0)
                {
                    tokenSource.Cancel();
                    tasks[0].Wait(CancellationToken.None);
                    tokenSource.Dispose();
                    tokenSource = new CancellationTokenSource();
                }
                reloadData(refreshData, false);
            }
            catch (Exception ex)
            {
                // Any failure, including one from the cancel and wait, is shown in a message box
                // instead of being thrown.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Saves the checked column indices as a comma list such as "0,2,5" into the setting for
        /// the current data type. Indices rather than field names are stored, so they only match
        /// while the column order stays the same. A type not in the switch changes no setting,
        /// though Save still runs.
        /// </summary>
        private void saveFilter()
        {
            string tickedItems = string.Empty;
            for (int i = 0; i < checkedListBoxControl1.CheckedIndices.Count; i++)
            {
                tickedItems += ((tickedItems == string.Empty) ? "" : ",") + Convert.ToString(checkedListBoxControl1.CheckedIndices[i]);
            }
            switch (dataTypeS.Name)
            {
                case nameof(BRC_001_01_ITEMS):
                    Settings.Default.checkstateurun = tickedItems;
                    break;
                case nameof(BRC_001_01_VARIANT):
                    Settings.Default.checkstatevaryant = tickedItems;
                    break;
                case nameof(BRC_001_01_CLCARD):
                    Settings.Default.checkstatesmusteri = tickedItems;
                    break;
                case nameof(BRC_001_01_STFICHE):
                    Settings.Default.checkstateirsaliye = tickedItems;
                    break;
                case nameof(BRC_001_01_INVOICE):
                    Settings.Default.checkstatefatura = tickedItems;
                    break;
                case nameof(BRC_001_01_SERILOT):
                    Settings.Default.checkstateseri = tickedItems;
                    break;
                case nameof(BRC_001_01_ORFICHE):
                    Settings.Default.checkstatesiparis = tickedItems;
                    break;
                case nameof(BRC_001_01_SATILAN_URUNLER):
                    Settings.Default.checkstateSatin = tickedItems;
                    break;
                case nameof(BRC_001_01_TUP_KIMLIK_KARTI):
                    Settings.Default.checkstatetup = tickedItems;
                    break;
            }
            Settings.Default.Save();
        }
        /// <summary>
        /// Hides each name in hiddenColumns that the grid has; names without a column are skipped.
        /// </summary>
        private void HideColumns()
        {
            foreach (string columnName in hiddenColumns)
            {
                if (gridView1.Columns[columnName] != null)
                {
                    gridView1.Columns[columnName].Visible = false;
                }
            }
        }
        /// <summary>
        /// Widths are applied in order: 120 for every column but NAME, 180 for NAME, then 60 for
        /// each column in columnNames. A name listed in columnNames therefore overrides the earlier
        /// width, NAME included.
        /// </summary>
        private void DefaultLayout()
        {
            var nameColumn = gridView1.Columns.ColumnByFieldName("NAME");
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView1.Columns)
            {
                if(col.FieldName != "NAME")
                    col.Width = 120;
            }
            if (nameColumn != null)
            {
                nameColumn.Width = 180;
            }
            foreach (string columnName in columnNames)
            {
                var col = gridView1.Columns.ColumnByFieldName(columnName);
                if (col != null)
                {
                    col.Width = 60;
                }
            }
        }
        #endregion
    }
}
