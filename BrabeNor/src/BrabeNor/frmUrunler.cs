/*
 * Prints records of the data type the form shows (dataTypeS) through a chosen .repx report, a .prn
 * template sent by PrnYazdir, or the default design, and keeps the grid's layout, captions, paging
 * and pager buttons. Quick printing takes its rows from RefreshHelper.hashSet entries of that type
 * and clears them through helper.temizle afterwards. For cylinder identity cards, updateData runs
 * on a background task and writes each newly printed row back with BARKOD_BASILDI set to 1. It
 * hands UI work to the form thread through BeginInvoke. When otoReload is set, it cancels the
 * running load, waits for tasks[0], replaces tokenSource and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MELVEREX.Model;
using Newtonsoft.Json;
using System.Xml.Serialization;
using WebSocketSharp;
using LandeRia.Business.View;
using System.Collections;

namespace BrabeNor
{
    public partial class frmUrunler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Acts only while the form shows BRC_001_01_TUP_KIMLIK_KARTI rows. The work runs on a
        /// separate task that the caller does not wait for, so callers return before any row is
        /// written.
        /// </summary>
        private void updateData(List<BRC_001_01_TUP_KIMLIK_KARTI> tupListesi)
        {
            if (dataTypeS == typeof(BRC_001_01_TUP_KIMLIK_KARTI))
            {
                // Exceptions inside the task are caught below and shown in a message box, so a
                // failed write does not surface at the call site.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        foreach (var row in tupListesi)
                        {
                            // A ROW_ID already in isaretlenenKartlar is skipped, so a row printed
                            // again before the next reload is written only once. isaretlenenKartlar
                            // is cleared only after an automatic reload.
                            if (isaretlenenKartlar.Where(x => x.ROW_ID == row.ROW_ID).Count() == 0)
                            {
                                // A row already flagged as printed is not written again, even if
                                // it was never added to isaretlenenKartlar.
                                if (row.BARKOD_BASILDI != 1)
                                {
                                    // This 200 ms pause comes before each write, so a batch of 10
                                    // unprinted rows takes at least 2 seconds.
                                    Thread.Sleep(200);

                                    row.BARKOD_BASILDI = 1;

                                    // The row is copied into a ZEN_TUP_KIMLIK_KARTI by serializing
                                    // it to JSON and reading it back, so properties are matched by
                                    // name. EkleGuncelle then stores it with the printed flag
                                    // already set.
                                    ZEN_TUP_KIMLIK_KARTI kart = JsonConvert.DeserializeObject<ZEN_TUP_KIMLIK_KARTI>(JsonConvert.SerializeObject(row));
                                    new BllZenTupKimlikKarti().EkleGuncelle(kart);
                                    // isaretlenenKartlar keeps the same row from being written
                                    // twice. updatedData counts the rows that are still waiting
                                    // for a grid refresh.
                                    isaretlenenKartlar.Add(row);
                                    updatedData.Add(row);
                                }
                            }
                        }
                        // Without auto reload the grid is not refreshed. Only the title changes to
                        // show how many distinct rows are out of date until the user reloads.
                        if (!otoReload && updatedData.Distinct().Count() > 0)
                        {
                            BeginInvoke(new Action(() =>
                            {
                                Text = "Tüp - Güncellenmeyen " + updatedData.Distinct().Count().ToString() + " veri bulunuyor. Güncel verileri almak için yenile butonuna basın...";
                                Thread.Sleep(200);

                            }));
                        }
                        else if (otoReload)
                        {
                            // With auto reload, the reload runs on the form thread because it
                            // touches the grid, the splash form and the title.
                            BeginInvoke(new Action(() =>
                            {
                                splashScreenManager1.ShowWaitForm();

                                // The load task gets its cancel request first, and the code waits
                                // for it to end before its token source is disposed. Wait is given
                                // CancellationToken.None, so the wait itself cannot be cut short.
                                tokenSource.Cancel();
                                tasks[0].Wait(CancellationToken.None);

                                // Old cts Disposed
                                tokenSource.Dispose();

                                // New Instances Assigned
                                tokenSource = new CancellationTokenSource();

                                // The tracking lists are cleared only after the reload, so rows
                                // printed during the reload are still seen as already written.
                                reloadData(true);
                                Text = "Tüp";
                                isaretlenenKartlar.Clear();
                                updatedData.Clear();

                                splashScreenManager1.CloseWaitForm();
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message box is shown from the background task, not from the form
                        // thread.
                        MessageBox.Show(ex.Message);
                    }
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Quick print stops here when no printer is selected in cbYazici.
        /// </summary>
        private void btnHizli_Click(object sender, EventArgs e)
        {
            if (cbYazici.SelectedItem == null)
            {
                MessageBox.Show("Lütfen yazıcı seçimi yapınız!", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            HizliYazdirma();
        }

        /// <summary>
        /// The Data folder is relative to the working directory and is created if it is missing.
        /// The grid layout and the column captions are saved as two separate XML files.
        /// </summary>
        private void btnSaveLayout_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory("Data");
            gridView1.SaveLayoutToXml("Data\\" + saveLayoutData);
            SaveColumnCaptionsToXml("Data\\" + saveCaptionData);

            // Sets the design flag that matches the current type. Any other type saves only the
            // files.
            switch (dataTypeS.Name)
            {
                case nameof(BRC_001_01_ITEMS):
                    RalleNex.Properties.Settings.Default.UrunDesign = true;
                    break;
                case nameof(BRC_001_01_VARIANT):
                    RalleNex.Properties.Settings.Default.VariantDesign = true;
                    break;
                case nameof(BRC_001_01_CLCARD):
                    RalleNex.Properties.Settings.Default.MusteriDesign = true;
                    break;
                case nameof(BRC_001_01_STFICHE):
                    RalleNex.Properties.Settings.Default.IrsaliyeDesign = true;
                    break;
                case nameof(BRC_001_01_INVOICE):
                    RalleNex.Properties.Settings.Default.FaturaDesign = true;
                    break;
                case nameof(BRC_001_01_SERILOT):
                    RalleNex.Properties.Settings.Default.SeriDesign = true;
                    break;
                case nameof(BRC_001_01_ORFICHE):
                    RalleNex.Properties.Settings.Default.SiparisDesign = true;
                    break;
                case nameof(BRC_001_01_SATILAN_URUNLER):
                    RalleNex.Properties.Settings.Default.SatinDesign = true;
                    break;
                case nameof(BRC_001_01_TUP_KIMLIK_KARTI):
                    RalleNex.Properties.Settings.Default.TupDesign = true;
                    break;
                default:
                    break;
            }

            // Writes the flags to the user settings so they persist across runs.
            RalleNex.Properties.Settings.Default.Save();
            MessageBox.Show("Değişiklikleriniz Kayıt Edildi!", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Only UrunDesign is cleared here, whatever type the form shows, and the message asks the
        /// user to reopen the form.
        /// </summary>
        private void btnLoadDefaultLayout_Click(object sender, EventArgs e)
        {
            DefaultLayout();
            RalleNex.Properties.Settings.Default.UrunDesign = false;
            MessageBox.Show("Varsayılan Görünüm Yüklendi! Formu Yeniden Açınız.", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// A left double-click on a column header asks for a new caption. Other buttons, and clicks
        /// outside a header, do nothing.
        /// </summary>
        private void gridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = gridView1.CalcHitInfo(new Point(e.X, e.Y));

            if(hitInfo.InColumn)
            {
                string result = Prompt.ShowDialog("Yeni sütun başlığı:", "RalleNex");
                // An empty or cancelled answer leaves the caption as it was.
                if(!String.IsNullOrEmpty(result))
                {
                    hitInfo.Column.Caption = result;
                }
            }
        }

        /// <summary>
        /// On close, the load task is cancelled and this type's selection is cleared. Any exception
        /// is swallowed, so closing never reports an error.
        /// </summary>
        private void frmUrunler_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                tokenSource.Cancel();
                helper.temizle(dataTypeS, true);
                Dispose();
                Close();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Fills cbTasarim with the .repx and .prn files in folderPath, creating the folder if it
        /// is missing. Each entry shows the file name and uses the full path as its value.
        /// </summary>
        public void Dosyalar()
        {
            IEnumerable<FileInfo> files = BrabeNor.Class.EnumClass
                .GetFilesByExtensions(Directory.CreateDirectory(folderPath), ".repx", ".prn");
            cbTasarim.DisplayMember = "Name";
            cbTasarim.ValueMember = "FullName";
            cbTasarim.DataSource = files.ToList();
            // Nothing is selected afterwards, so printing uses the default design until the user
            // picks a file.
            cbTasarim.SelectedItem = null;
        }
        /// <summary>
        /// pageIndex counts from 1. A pageCount of 0 leaves the current DataSource in place and
        /// only refreshes the labels and pager.
        /// </summary>
        private void BindGrid(int pageIndex, long pageCount)
        {
            if (pageCount != 0)
            {
                if (firstRun)
                {
                    gridControl1.DataSource = getDataList(dataTypeS, "data", false, pageIndex, customWhereQuery).Data;
                }
                else
                {
                    // The cached pagesData is used only when it holds exactly pageCount pages. For
                    // example, page 3 comes from pagesData[2]; if the count differs, the page is
                    // queried again.
                    if(pageCount!=pagesData.Count())
                    {
                        gridControl1.DataSource = getDataList(dataTypeS, "data", false, pageIndex, customWhereQuery).Data;
                    }
                    else
                    {
                        gridControl1.DataSource = pagesData[pageIndex - 1];
                    }
                }
                
            }
            lblSayfadakiKayitSayisiC.Text = gridView1.RowCount.ToString();
            // lblKayitSayisi must contain the total record count as digits, or long.Parse throws.
            PopulatePager(long.Parse(lblKayitSayisi.Text), pageIndex);

            // Restores the selection display for this type after the rows change.
            helper?.LoadSelectionViewInfo(dataTypeS);
        }
        /// <summary>
        /// Prints the first element of listData. In the prn branch that element is enumerated with
        /// foreach, so it must itself be a collection of rows.
        /// </summary>
        private void PrintMod(List<object> listData)
        {
            if (cbTasarim.SelectedValue != null)
            {
                // The extension is the text between the first and second dot of the file name. For
                // example, "etiket.repx" gives "repx".
                fileExtension = ((FileInfo)cbTasarim.SelectedItem).Name.Split('.')[1];
            }
            else
            {
                fileExtension = "";
            }
            dynamic data = listData.FirstOrDefault();            
            try
            {
                bool check = false;
                if (cbTasarim.SelectedValue != null && !cbTasarim.SelectedValue.ToString().IsNullOrEmpty())
                {
                    if (fileExtension == "repx")
                    {
                        if (dataTypeS == typeof(BRC_001_01_STFICHE))
                        {
                            // A delivery slip with a parameter other than the placeholder values
                            // is printed through miktarParametre instead of the report file.
                            if (!string.IsNullOrEmpty(txtParam.Text) && param != "000/000" && txtParam.Text != "000-000")
                            {
                                miktarParametre(param, data);
                            }
                            else
                            {
                                XtraReport gelenTasarim = XtraReport.FromFile(cbTasarim.SelectedValue.ToString(), true);
                                gelenTasarim.DataSource = data;
                                gelenTasarim.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                                gelenTasarim.Print(this.strDefaultPrinter);
                            }
                        }
                        else
                        {
                            XtraReport gelenTasarim = XtraReport.FromFile(cbTasarim.SelectedValue.ToString(), true);
                            gelenTasarim.DataSource = data;
                            gelenTasarim.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                            gelenTasarim.Print(this.strDefaultPrinter);
                        }
                        check = true;
                    }
                    else if (fileExtension == "prn")
                    {
                        try
                        {
                            // txtAdet sets the number of copies and is parsed on every pass. A
                            // non-numeric value throws, shows its message and leaves check false.
                            for (int i = 0; i < int.Parse(txtAdet.Text); i++)
                            {
                                foreach (var item in data)
                                {
                                    PrnYazdir(item, this.strDefaultPrinter ?? defaultPrinter(), cbTasarim.SelectedValue.ToString(), dataTypeS);
                                }
                            }
                            check = true;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                        check = false;
                }
                else
                {
                    // Without a chosen design, getDataList is called with "design" before
                    // defaultDesign gets the data.
                    getDataList(dataTypeS, "design", all, aktifSayfa,customWhereQuery);
                    defaultDesign.DataSource = data;
                    // Removing the handler before adding it keeps one subscription, however many
                    // times this design is printed.
                    defaultDesign.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                    defaultDesign.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                    defaultDesign.Print(this.strDefaultPrinter);
                    check = true;
                }
                if (check)
                {

                    // After a successful print, updateData is started on another task. It only
                    // acts for cylinder cards.
                    Task.Factory.StartNew(() =>
                    {
                        updateData(data);
                    }).ConfigureAwait(false);
                }
                else
                {
                    MessageBox.Show("Lütfen Tasarım Seçimini Kontrol Ediniz", "Rallenex");
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints every row selected for this type, across all pages, because the rows come from
        /// RefreshHelper.hashSet rather than the grid.
        /// </summary>
        private void HizliYazdirma()
        {
            List<object> data = RefreshHelper.hashSet.Where(x => x.type == dataTypeS).Select(x => x.selectedData).ToList();

            if (cbTasarim.SelectedValue != null)
            {
                fileExtension = ((FileInfo)cbTasarim.SelectedItem).Name.Split('.')[1];
            }
            else
            {
                fileExtension = "";
            }
            bool check = false;
            // With no selection, it returns before any design is loaded.
            if (data.Count == 0)
            {
                MessageBox.Show("Herhangi bir seçim yapılmadı!", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (cbTasarim.SelectedValue != null && !cbTasarim.SelectedValue.ToString().IsNullOrEmpty())
            {
                if (fileExtension == "repx")
                {
                    if (dataTypeS == typeof(BRC_001_01_STFICHE))
                    {
                        if (!string.IsNullOrEmpty(txtParam.Text) && param != "000/000" && txtParam.Text != "000-000")
                        {
                            miktarParametre(param, data);
                        }
                        else
                        {
                            XtraReport gelenTasarim = XtraReport.FromFile(cbTasarim.SelectedValue.ToString(), true);
                            // The report's own printing system and the print tool's printing
                            // system each get their own StartPrint handler.
                            gelenTasarim.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrintrReport);
                            gelenTasarim.DataSource = data;
                            gelenTasarim.ShowPrintMarginsWarning = false;
                            ReportPrintTool printTool = new ReportPrintTool(gelenTasarim);
                            printTool.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                            printTool.Print();
                        }
                    }
                    else
                    {
                        XtraReport gelenTasarim = XtraReport.FromFile(cbTasarim.SelectedValue.ToString(), true);
                        gelenTasarim.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrintrReport);
                        gelenTasarim.DataSource = data;
                        gelenTasarim.ShowPrintMarginsWarning = false;
                        ReportPrintTool printTool = new ReportPrintTool(gelenTasarim);
                        printTool.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                        printTool.Print();
                    }

                    check = true;
                }
                else if (fileExtension == "prn")
                {
                    try
                    {
                        // Each copy sends every selected row to PrnYazdir one by one. For example,
                        // 2 copies of 3 rows make 6 calls.
                        for (int i = 0; i < int.Parse(txtAdet.Text); i++)
                        {
                            foreach (var item in data)
                            {
                                PrnYazdir((dynamic)item, this.strDefaultPrinter ?? defaultPrinter(), cbTasarim.SelectedValue.ToString(), dataTypeS);
                            }
                        }
                        check = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                    check = false;
            }
            else
            {
                getDataList(dataTypeS, "design", all, aktifSayfa, customWhereQuery);
                // The same remove-then-add pattern keeps one handler of each kind on the reused
                // default design.
                defaultDesign.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(PrintingSystem_StartPrintrReport);
                defaultDesign.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrintrReport);
                defaultDesign.DataSource = data;
                defaultDesign.ShowPrintMarginsWarning = false;
                ReportPrintTool printTool = new ReportPrintTool(defaultDesign);
                printTool.PrintingSystem.StartPrint -= new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                printTool.PrintingSystem.StartPrint += new PrintDocumentEventHandler(PrintingSystem_StartPrint);
                printTool.Print();
                check = true;
            }

            if (!check)
            {
                MessageBox.Show("Lütfen Tasarım Seçimini Kontrol Ediniz", "Rallenex");
            }
            // Cylinder cards are marked after a print that went out. The selection is turned into
            // typed rows through a JSON round trip.
            if (check && dataTypeS == typeof(BRC_001_01_TUP_KIMLIK_KARTI))
            {
                // The selection is held as objects, so it is typed through a JSON round trip
                // before updateData.
                List<BRC_001_01_TUP_KIMLIK_KARTI> basilanKartlar = JsonConvert.DeserializeObject<List<BRC_001_01_TUP_KIMLIK_KARTI>>(JsonConvert.SerializeObject(data));

                updateData(basilanKartlar);
            }
            // The selection is cleared whether or not printing succeeded. The label then shows how
            // many entries of this type are left.
            helper.temizle(dataTypeS, true);
            gridView1.ClearSelection();
            lblSecilenKayıt.Text = RefreshHelper.hashSet.Where(x => x.type == dataTypeS).ToList().Count().ToString();
        }
        /// <summary>
        /// Prints a given list of cylinder cards miktar times to the named printer. Results and
        /// errors go to Zen2OPrintLog.txt in the Logs folder under programKlasoru, never to a
        /// message box.
        /// </summary>
        public void HizliYazdirma(List<BRC_001_01_TUP_KIMLIK_KARTI> tupListesi,string gelenTasarim,int miktar,string Yazıcı, bool update=false)
        {
            string path = programKlasoru + @"\\Logs";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            try
            {
                // Each pass prints the whole list. A report prints all rows as one document per
                // pass, while a .prn template is sent once per row.
                for (int i = 0; i < miktar; i++)
                {
                    // No design prints the built-in cylinder label; otherwise the extension is
                    // the text after the first dot of the file name.
                    if (gelenTasarim == "" || Path.GetFileName(gelenTasarim).Split('.')[1] == "repx")
                    {
                        
                        XtraReport xtraReport = gelenTasarim == ""
                            ? new Report.rprBarkodTup()
                            : XtraReport.FromFile(gelenTasarim, true);
                        xtraReport.DataSource = tupListesi;
                        xtraReport.Print(Yazıcı);
                        File.AppendAllText(path + "\\Zen2OPrintLog.txt","OK repx \n\n\n");
                    }
                    else
                    {
                        if (Path.GetFileName(gelenTasarim).Split('.')[1] == "prn")
                        {
                            foreach (var item in tupListesi)
                            {
                                PrnYazdir(item,Yazıcı, gelenTasarim,dataTypeS);
                            }
                            File.AppendAllText(path + "\\Zen2OPrintLog.txt", "OK prn \n\n\n");
                        }
                        else
                        {
                            // A design that is neither .repx nor .prn is only logged, once for
                            // each requested copy.
                            File.AppendAllText(path + "\\Zen2OPrintLog.txt", gelenTasarim + "Tasarım Seçimini Kontrol Ediniz. \n\n\n");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception ends all remaining copies and is appended to the log.
                File.AppendAllText(path + "\\Zen2OPrintLog.txt", ex.Message+" "+ex.Data?.ToString() + "\n\n\n");
            }

        }

        /// <summary>
        /// Centers a row of controls by giving the first one half of the unused width as its left
        /// margin. For example, a 600-wide container with three 100-wide buttons leaves 300, so the
        /// left margin is 150. The list must not be empty.
        /// </summary>
        private void centerControls(List<Control> ctls, Control container)
        {
            int width = container.ClientSize.Width - ctls.Sum(x => x.Width);
            int leftPadding = width / 2;
            Padding margin = ctls[0].Margin;
            ctls.First().Margin = new Padding(leftPadding,
                                              margin.Top,
                                              margin.Right,
                                              margin.Bottom);

            // The last control loses its left and bottom margins and keeps the top and right
            // margins of the first control.
            ctls.Last().Margin = new Padding(0,
                                              margin.Top,
                                              margin.Right,
                                              0);
        }

        /// <summary>
        /// Spreads the free width evenly, giving each control the same left and right margin. For
        /// example, 300 free pixels over 3 controls gives 50 on each side.
        /// </summary>
        private void spaceControls(List<Control> ctls, Control container)
        {
            int width = container.ClientSize.Width - ctls.Sum(x => x.Width);
            int leftPadding = width / (ctls.Count * 2);
            Padding margin = ctls[0].Margin;
            Padding buttonMargin = new Padding(leftPadding,
                                              margin.Top,
                                              leftPadding,
                                              margin.Bottom);
            foreach (var ctl in ctls)
            {
                ctl.Margin = buttonMargin;
            }
        }

        /// <summary>
        /// Rebuilds the pager: one button per entry in pages, with the page value as its Name and
        /// the current page disabled. Every button is wired to Page_Click.
        /// </summary>
        private void buttonOlustur(int buttonWidth, int buttonHeight, int leftOffsetDeger, int topOffsetDeger, int textSize)
        {            
            if (Sayfalar.Controls != null)
                Sayfalar.Controls.Clear();
            var adet = Math.Ceiling((decimal)long.Parse(lblKayitSayisi.Text) / Convert.ToDecimal(PageSize));
            List<Button> buttons= new List<Button>();
            foreach (var page in pages)
            {
                Button button = new Button();
                button.Size = new Size(buttonWidth, buttonHeight);
                button.Name = page.Value;
                button.Text = page.Text;
                button.Enabled= !page.Selected;
                // Each button gets the given text size in the Corbel font.
                button.Font = new Font("Corbel", textSize);
                button.Click += Page_Click;
                Sayfalar.Controls.Add(button);
            }

            // ctls is refilled from the panel's children before centering, so it matches only the
            // buttons just created.
            ctls.Clear();
            foreach (Control ctl in Sayfalar.Controls)
            {
                ctls.Add(ctl);
            }
            centerControls(ctls, Sayfalar);
        }

        private void Sayfalar_SizeChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// This has no effect when all records are shown. sayfaGizli makes each move happen
        /// once. Adding Sayfalar to another container takes it out of the previous one.
        /// </summary>
        private void sayfaGizleGoster(bool gizle)
        {
            if(!all)
            {
                if (gizle)
                {
                    if (!sayfaGizli)
                    {
                        // Hiding moves Sayfalar into tempGr and shows btnSayfaGizle so it can be
                        // brought back.
                        tempGr.Controls.Add(Sayfalar);
                        btnSayfaGizle.Visible = true;
                        sayfaGizli = true;
                    }
                }
                else
                {
                    if (sayfaGizli)
                    {
                        // Showing returns Sayfalar to groupControl1 and fills it, and also hides
                        // groupData.
                        groupControl1.Controls.Add(Sayfalar);
                        Sayfalar.Location = new Point(273, 23);
                        Sayfalar.Size = new Size(623, 55);
                        Sayfalar.Dock = DockStyle.Fill;
                        // Brought to the front so it is docked last and fills only the space
                        // the side groups leave.
                        Sayfalar.BringToFront();
                        btnSayfaGizle.Visible = false;
                        groupData.Visible = false;
                        sayfaGizli = false;                        
                    }
                }
            }
        }
    }
}
