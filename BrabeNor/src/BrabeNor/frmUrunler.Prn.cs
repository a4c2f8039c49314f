/*
 * Builds printer jobs from the selected grid data and runs the form's small keyboard and settings
 * handlers. PrnYazdir turns a row into one of two model types through a JSON round trip and reads
 * a template file. It replaces placeholder names in the template with field values, then passes
 * the text to SendStringToPrinter. That method turns the text into ANSI bytes and calls
 * SendBytesToPrinter, which writes them to a Windows printer through the spooler. Both methods
 * append to files under a Logs folder beside the executable. The F5 handlers cancel and wait for
 * tasks[0] before starting a new load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BrabeNor;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.IO;
using System.Threading;
using System.Data.Common;
using System.Runtime.InteropServices;
using MELVEREX.Model;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ZenBarcode = RalleNex;

namespace BrabeNor
{
    public partial class frmUrunler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Writes one Column element per gridView1 column, in collection order, holding its
        /// FieldName and Caption under a GridView root, and overwrites any existing file;
        /// LoadColumnCaptionsFromXml reads the same layout back.
        /// </summary>
        private void SaveColumnCaptionsToXml(string fileName)
        {
            // Create the XML structure
            var xml = new System.Xml.Linq.XDocument(
                new System.Xml.Linq.XElement("GridView",
                    from column in gridView1.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>()
                    select new System.Xml.Linq.XElement("Column",
                        new System.Xml.Linq.XAttribute("FieldName", column.FieldName),
                        new System.Xml.Linq.XAttribute("Caption", column.Caption)
                    )
                )
            );

            // Save the XML to a file
            xml.Save(fileName);
        }

        /// <summary>
        /// Applies saved captions by field name; columns absent from the file keep their current
        /// captions.
        /// </summary>
        private void LoadColumnCaptionsFromXml(string fileName)
        {
            // With no file the grid is left as it is, so the first run needs no saved layout.
            if (File.Exists(fileName))
            {
                // Load the XML from the file
                var xml = System.Xml.Linq.XDocument.Load(fileName);

                // Read the captions from XML and set them for the columns
                foreach (var element in xml.Root.Elements("Column"))
                {
                    // Each Column element must carry both attributes; a missing one gives a null
                    // Attribute and .Value throws.
                    string fieldName = element.Attribute("FieldName").Value;
                    string caption = element.Attribute("Caption").Value;

                    // Entries whose field name matches no current column come back null and are
                    // skipped, so a file from an older column set still loads.
                    var column = gridView1.Columns[fieldName];
                    if (column != null)
                    {
                        column.Caption = caption;
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides groupControl2, groupControl3 and groupControl4 together.
        /// </summary>
        void RightMenuShow(bool show)
        {
            if (show)
            {
                groupControl2.Visible = true;
                groupControl3.Visible = true;
                groupControl4.Visible = true;
            }
            else
            {
                groupControl2.Visible = false;
                groupControl3.Visible = false;
                groupControl4.Visible = false;
            }
        }

        /// <summary>
        /// Encodes the text as UTF-8, converts those bytes to the encoding named "Cyrillic" and
        /// decodes them with that encoding; characters it cannot represent come back as its
        /// fallback replacement.
        /// </summary>
        string TurkishToEnglish(string name)
        {
            Encoding EncodingCyrillic = Encoding.GetEncoding("Cyrillic");
            Encoding EncoingUTF8 = Encoding.UTF8;
            Byte[] UTF8Array = EncoingUTF8.GetBytes(name);
            Byte[] NewArray = Encoding.Convert(EncoingUTF8, EncodingCyrillic, UTF8Array);
            name = EncodingCyrillic.GetString(NewArray);
            return name;
        }


        /// <summary>
        /// Prints one row: type picks the model and placeholder set, tasarim is the template file
        /// path and yazici the printer name. For any other type nothing is sent.
        /// </summary>
        void PrnYazdir(dynamic row, string yazici, string tasarim, Type type)
        {
            bool sonuc;
            string prn;
            if (type == typeof(BRC_001_01_TUP_KIMLIK_KARTI))
            {
                // The dynamic row is serialized to JSON and read back as the model, so only
                // properties whose names match the model's are carried over; the rest keep their
                // defaults.
                MELVEREX.Model.BRC_001_01_TUP_KIMLIK_KARTI M_veri = JsonConvert.DeserializeObject<MELVEREX.Model.BRC_001_01_TUP_KIMLIK_KARTI>(JsonConvert.SerializeObject(row, Newtonsoft.Json.Formatting.Indented));
                sonuc = true;


                // A missing test date falls back to the current date, so the label then shows the
                // current month and year.
                DateTime SonTest = M_veri.SON_TEST_TARIHI ?? DateTime.Now;
                DateTime GelecekTestTarihi = M_veri.GELECEK_TEST_TARIHI ?? DateTime.Now;
                // Month and year only, with no zero padding: month 3 prints as "3/" followed by
                // the four-digit year.
                string sonucSonTest = SonTest.Month.ToString() + "/" + SonTest.Year.ToString();
                string sonucGelecekTest = GelecekTestTarihi.Month.ToString() + "/" + GelecekTestTarihi.Year.ToString();

                // ReadAllText throws if the template path does not exist, and nothing here catches
                // it, so the caller sees the exception.
                prn = System.IO.File.ReadAllText(tasarim) ?? "";
                // Each Replace is ordinal and case-sensitive and works on the output of the line
                // before, so where one placeholder name begins another (TUP_STOK_ADI and
                // TUP_STOK_ADI2, Speecode and Speecode2) the longer name is replaced first.
                prn = prn.Replace("ROW_ID", M_veri.ROW_ID.ToString()) ?? "";
                prn = prn.Replace("TupID", M_veri.ID.ToString()) ?? "";
                prn = prn.Replace("TUP_STOK_ID", M_veri.TUP_STOK_ID.ToString()) ?? "";
                prn = prn.Replace("HAREKET_MODUL_KODU", TurkishToEnglish(M_veri.HAREKET_MODUL_KODU ?? ""));
                prn = prn.Replace("TUP_STOK_ADI2", TurkishToEnglish(M_veri.TUP_STOK_ADI2 ?? ""));
                prn = prn.Replace("TUP_STOK_ADI3", TurkishToEnglish(M_veri.TUP_STOK_ADI3 ?? ""));
                prn = prn.Replace("TUP_STOK_ADI", TurkishToEnglish(M_veri.TUP_STOK_ADI ?? ""));
                prn = prn.Replace("ISLETME_BASINCI", TurkishToEnglish(M_veri.ISLETME_BASINCI ?? ""));

                prn = prn.Replace("Speecode2", TurkishToEnglish(M_veri.TUP_STOK_SPECODE2 ?? ""));
                prn = prn.Replace("Speecode3", TurkishToEnglish(M_veri.TUP_STOK_SPECODE3 ?? ""));
                prn = prn.Replace("Speecode4", TurkishToEnglish(M_veri.TUP_STOK_SPECODE4 ?? ""));
                prn = prn.Replace("Speecode5", TurkishToEnglish(M_veri.TUP_STOK_SPECODE5 ?? ""));
                prn = prn.Replace("Speecode", TurkishToEnglish(M_veri.TUP_STOK_SPECODE ?? ""));

                // Every inserted value is itself searched by all later Replace calls, so a value
                // holding text such as "SERI_NO" would be replaced again further down.
                prn = prn.Replace("HAREKET_GIRIS_CIKIS", TurkishToEnglish(M_veri.HAREKET_GIRIS_CIKIS.ToString() ?? ""));
                prn = prn.Replace("ACIKLAMA", TurkishToEnglish(M_veri.ACIKLAMA ?? ""));
                prn = prn.Replace("HAREKET_DURUM_ADI", TurkishToEnglish(M_veri.HAREKET_DURUM_ADI ?? ""));
                prn = prn.Replace("EK_BARKOD", TurkishToEnglish(M_veri.EK_BARKOD ?? ""));
                prn = prn.Replace("SON_VERILIS_FIYATI", M_veri.SON_VERILIS_FIYATI.ToString()) ?? "";


                prn = prn.Replace("SON_TEST_TARIHI", sonucSonTest);
                prn = prn.Replace("SON_TEST_YAPAN_KURULUS", M_veri.SON_TEST_YAPAN_KURULUS.ToString()) ?? "";
                prn = prn.Replace("TUP_AGIRLIK", TurkishToEnglish(M_veri.TUP_AGIRLIK ?? ""));
                prn = prn.Replace("TUP_AKTIFLIK", TurkishToEnglish(M_veri.TUP_AKTIFLIK.ToString() ?? ""));
                prn = prn.Replace("TUP_ET_KALINLIGI", TurkishToEnglish(M_veri.TUP_ET_KALINLIGI ?? ""));
                prn = prn.Replace("TUP_SAHIBI_ALACAK", TurkishToEnglish(M_veri.TUP_SAHIBI_ALACAK.ToString() ?? ""));
                prn = prn.Replace("TUP_SAHIBI_BORC", TurkishToEnglish(M_veri.TUP_SAHIBI_BORC.ToString() ?? ""));
                // Owner names over 25 characters are cut to their first 25; a null owner has
                // length 0 through the ?? "", passes the check as null and becomes "" after the
                // outer ??.
                prn = prn.Replace("TUP_SAHIBI", TurkishToEnglish(((M_veri.TUP_SAHIBI ?? "").Length <= 25 ? M_veri.TUP_SAHIBI : M_veri.TUP_SAHIBI.Substring(0, 25)) ?? ""));
                prn = prn.Replace("GELECEK_TEST_TARIHI", sonucGelecekTest);
                prn = prn.Replace("URETIM_TARIHI", M_veri.URETIM_TARIHI.ToString()) ?? "";
                prn = prn.Replace("URETICI_FIRMA_UNVAN", M_veri.URETICI_FIRMA_UNVAN.ToString()) ?? "";
                prn = prn.Replace("SERI_NO_ENT", M_veri.SERI_NO_ENT.ToString()) ?? "";
                prn = prn.Replace("SERI_NO_SANBAK", M_veri.SERI_NO_SANBAK.ToString()) ?? "";
                prn = prn.Replace("SERI_NO_URETICI", M_veri.SERI_NO_URETICI.ToString()) ?? "";
                prn = prn.Replace("SERI_NO", TurkishToEnglish(M_veri.SERI_NO ?? ""));
                prn = prn.Replace("SON_DURUM_MUSTERI", M_veri.SON_DURUM_MUSTERI.ToString()) ?? "";

            }
            else if (type == typeof(BRC_001_01_ITEMS))
            {
                // Same JSON round trip as the other branch, into the items model.
                MELVEREX.Model.BRC_001_01_ITEMS x = JsonConvert.DeserializeObject<MELVEREX.Model.BRC_001_01_ITEMS>(JsonConvert.SerializeObject(row, Newtonsoft.Json.Formatting.Indented));
                sonuc = true;

                prn = System.IO.File.ReadAllText(tasarim) ?? "";
                // Replacement order matters here as well: Name runs after Name2..Name4 and UnitName,
                // Speecode after Speecode2..5 and Code after MarkCode, ClientCode, CyphCode and
                // GrpCode, because each Replace sees the text the previous one produced.
                prn = prn.Replace("Row_ID", x.ROW_ID.ToString()) ?? "";
                prn = prn.Replace("ItemLog", x.LOGICALREF.ToString()) ?? "";
                prn = prn.Replace("Name2", TurkishToEnglish(x.NAME2 ?? ""));
                prn = prn.Replace("Name3", TurkishToEnglish(x.NAME3 ?? ""));
                prn = prn.Replace("Name4", TurkishToEnglish(x.NAME4 ?? ""));
                prn = prn.Replace("StGrpcode", TurkishToEnglish(x.STGRPCODE ?? ""));
                prn = prn.Replace("Speecode2", TurkishToEnglish(x.SPECODE2 ?? ""));
                prn = prn.Replace("Speecode3", TurkishToEnglish(x.SPECODE3 ?? ""));
                prn = prn.Replace("Speecode4", TurkishToEnglish(x.SPECODE4 ?? ""));
                prn = prn.Replace("Speecode5", TurkishToEnglish(x.SPECODE5 ?? ""));
                prn = prn.Replace("Speecode", TurkishToEnglish(x.SPECODE ?? ""));
                prn = prn.Replace("Vat", TurkishToEnglish(x.VAT.ToString() ?? ""));
                prn = prn.Replace("Description", TurkishToEnglish(x.DESCR ?? ""));
                prn = prn.Replace("MarkCode", TurkishToEnglish(x.MARKCODE ?? ""));
                prn = prn.Replace("UnitName", TurkishToEnglish(x.BIRIMSETNAME ?? ""));
                prn = prn.Replace("Name", TurkishToEnglish(x.NAME ?? ""));
                prn = prn.Replace("Barcode", TurkishToEnglish(x.BARCODE ?? ""));
                prn = prn.Replace("Price", x.PRICE.ToString()) ?? "";
                prn = prn.Replace("Currency", x.CURCODE.ToString()) ?? "";
                prn = prn.Replace("CapiblockModifiedDate", x.CAPIBLOCK_MODIFIEDDATE.ToString()) ?? "";
                prn = prn.Replace("ClientCode", TurkishToEnglish(x.CLIENTCODE ?? ""));
                prn = prn.Replace("ClSpecode2", TurkishToEnglish(x.CLSPECODE2 ?? ""));
                prn = prn.Replace("ClSpecode3", TurkishToEnglish(x.CLSPECODE3 ?? ""));
                prn = prn.Replace("ClSpecode", TurkishToEnglish(x.CLSPECODE ?? ""));
                prn = prn.Replace("CyphCode", TurkishToEnglish(x.CYPHCODE ?? ""));
                prn = prn.Replace("GrpCode", TurkishToEnglish(x.GRPCODE ?? ""));
                prn = prn.Replace("Code", TurkishToEnglish(x.CODE ?? ""));
                prn = prn.Replace("BegDate", x.BEGDATE.ToString()) ?? "";
                prn = prn.Replace("EndDate", x.ENDDATE.ToString()) ?? "";
                prn = prn.Replace("Branch", x.BRANCH.ToString()) ?? "";
                prn = prn.Replace("CltRadıngGrp", TurkishToEnglish(x.CLTRADINGGRP ?? ""));
                prn = prn.Replace("Incvat", x.INCVAT.ToString()) ?? "";
                prn = prn.Replace("Ptype", x.PTYPE.ToString()) ?? "";
                prn = prn.Replace("Priotiy", x.PRIORITY.ToString()) ?? "";
                prn = prn.Replace("PayPlanRef", x.PAYPLANREF.ToString()) ?? "";

            }
            else
            {
                // Unknown row types produce no template and no printer call.
                sonuc = false;
                prn = "";
            }

            // The result of SendStringToPrinter is not used; failures show only in the log files.
            if (sonuc == true)
            {
                SendStringToPrinter(yazici, prn);
            }
        }

        /// <summary>
        /// Returns true whether or not the spooler accepted the job; the outcome is only written to
        /// YazıcıSonuc.txt by SendBytesToPrinter.
        /// </summary>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {

            string logPath = AppDomain.CurrentDomain.BaseDirectory + "\\\\Logs";
            if (!System.IO.Directory.Exists(logPath))
            {
                System.IO.Directory.CreateDirectory(logPath);
            }

            IntPtr pBytes;
            // The byte count uses Encoding.Default and the buffer uses the ANSI marshaller, so
            // both must describe the same code page. The null terminator StringToCoTaskMemAnsi
            // adds is left out of the count and is not sent.
            Int32 dwCount;
            // How many bytes the string takes as ANSI text?
            dwCount = Encoding.Default.GetByteCount(szString);
            // Assume that the printer is expecting ANSI text, and then convert
            // the string to ANSI text.
            pBytes = Marshal.StringToCoTaskMemAnsi(szString);
            // Send the converted ANSI string to the printer.

            SendBytesToPrinter(szPrinterName, pBytes, dwCount, "");
            // The buffer is freed only after SendBytesToPrinter has returned, because the spooler
            // reads straight from pBytes.
            Marshal.FreeCoTaskMem(pBytes);
            // Every job's full text is appended to Zen2OPrintLog.txt, separated by blank lines,
            // even when printing failed.
            System.IO.File.AppendAllText(Path.Combine(logPath, "Zen2OPrintLog.txt"), szString + "\n\n\n");
            return true;
        }

        /// <summary>
        /// Runs the spooler calls in order: OpenPrinter, StartDocPrinter at level 1,
        /// StartPagePrinter, WritePrinter, then EndPagePrinter, EndDocPrinter and ClosePrinter.
        /// Returns true only when WritePrinter reported success.
        /// </summary>
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount, string docname)
        {

            string logPath = AppDomain.CurrentDomain.BaseDirectory + "\\\\Logs";
            if (!System.IO.Directory.Exists(logPath))
            {
                System.IO.Directory.CreateDirectory(logPath);
            }
            Int32 dwError = 0, dwWritten = 0;
            IntPtr hPrinter = new System.IntPtr(0);
            // Level 1 document info: a name shown in the print queue and the data type.
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false; // Assume failure unless you specifically succeed.

            di.pDocName = docname;

            // RAW hands the bytes to the printer unchanged, with no driver rendering, so the
            // template must already be in the printer's own command language.
            di.pDataType = "RAW";

            // The nested ifs make each End or Close call run only after its matching Start or Open
            // succeeded.
            try
            {

                // Open the printer.
                if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, System.IntPtr.Zero))
                {
                    // Start a document.
                    if (StartDocPrinter(hPrinter, 1, di))
                    {
                        // Start a page.
                        if (StartPagePrinter(hPrinter))
                        {
                            // Write your bytes.
                            bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                            // The page is ended even when WritePrinter failed, so the job is not
                            // left open.
                            EndPagePrinter(hPrinter);
                        }
                        EndDocPrinter(hPrinter);
                    }
                    // The handle is closed on every path where OpenPrinter succeeded.
                    ClosePrinter(hPrinter);

                    // This line is written whenever the printer opened, even if a later step
                    // failed; a failure line then follows it in the same file.
                    System.IO.File.AppendAllText(Path.Combine(logPath, "YazıcıSonuc.txt"), "İşlem Başarılı\n\n\n");

                }
                // If you did not succeed, GetLastError may give more information about the failed call.
                if (bSuccess == false)
                {
                    // The error code comes from the last failed platform call, whichever step it
                    // was.
                    dwError = Marshal.GetLastWin32Error();
                    System.IO.File.AppendAllText(Path.Combine(logPath, "YazıcıSonuc.txt"), "İşlem Başarısız ? " + dwError.ToString() + "\n\n\n");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and bSuccess stays false.
                System.IO.File.AppendAllText(Path.Combine(logPath, "YazıcıSonuc.txt"), "İşlem Başarısız" + ex.Message + "\n\n\n");


            }

            return bSuccess;

        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace into the quantity box.
        /// </summary>
        private void txtAdet_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On Enter, applies the page size typed into txtVerisayisi, saves it to user settings and
        /// rebuilds the pager. Empty text returns before anything is saved; non-numeric text makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private void txtSayfaLimit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtVerisayisi.Text == "" || txtVerisayisi.Text == null)
                {
                    return;
                }
                else if ((Convert.ToInt32(txtVerisayisi.Text) <= 0))
                {
                    // The outer check has already turned back empty text, so this reset to "1"
                    // does not change the result.
                    if (txtVerisayisi.Text == "" || txtVerisayisi.Text == null)
                    {
                        txtVerisayisi.Text = "1";
                    }

                    // A zero or negative size is still stored in PageSize, and the grid is emptied
                    // by setting DataSource to an empty string.
                    PageSize = Convert.ToInt32(txtVerisayisi.Text);
                    gridControl1.DataSource = "";
                }
                else if ((Convert.ToInt32(txtVerisayisi.Text) > 0))
                {
                    PageSize = Convert.ToInt32(txtVerisayisi.Text);
                    // The pager is rebuilt from the record count shown in lblKayitSayisi and the
                    // current page; typing 50 gives 50 rows per page.
                    PopulatePager(Int64.Parse(lblKayitSayisi.Text), aktifSayfa);
                }
                // The typed text is persisted, so the same page size comes back on the next start.
                ZenBarcode.Properties.Settings.Default.sayfadakiVeriSayisi = txtVerisayisi.Text;
                ZenBarcode.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Each F5 handler runs the same restart sequence, so F5 reloads from the button, the form,
        /// the grid control or the view.
        /// </summary>
        private void btnYenile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                // Asks the running load to stop through the shared token.
                tokenSource.Cancel();
                // Blocks until tasks[0] ends. If it ends canceled or faulted, Wait throws
                // AggregateException and the reload below is skipped.
                tasks[0].Wait(CancellationToken.None);
                // The old source is disposed only after the task has finished with its token.
                tokenSource.Dispose();
                // A fresh source must exist before reloadData so the new load is not already
                // cancelled.
                tokenSource = new CancellationTokenSource();
                this.reloadData(true, false);
            }
        }

        private void txtParam_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {

        }

        /// <summary>
        /// Same cancel, wait and reload sequence as btnYenile_KeyDown.
        /// </summary>
        private void frmUrunler_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                tokenSource.Cancel();
                tasks[0].Wait(CancellationToken.None);
                tokenSource.Dispose();
                tokenSource = new CancellationTokenSource();
                this.reloadData(true, false);
            }
        }

        /// <summary>
        /// Same cancel, wait and reload sequence as btnYenile_KeyDown.
        /// </summary>
        private void gridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                tokenSource.Cancel();
                tasks[0].Wait(CancellationToken.None);
                tokenSource.Dispose();
                tokenSource = new CancellationTokenSource();
                this.reloadData(true, false);
            }
        }

        /// <summary>
        /// Same cancel, wait and reload sequence as btnYenile_KeyDown.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                tokenSource.Cancel();
                tasks[0].Wait(CancellationToken.None);
                tokenSource.Dispose();
                tokenSource = new CancellationTokenSource();
                this.reloadData(true, false);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Paints btnReloadDataIsPrint from the current otoReload value, green background when on
        /// and white when off, without changing or saving the setting.
        /// </summary>
        private void buttonControll()
        {
            if (otoReload == true)
            {
                otoReload = true;
                btnReloadDataIsPrint.BackColor = System.Drawing.Color.Green;
                btnReloadDataIsPrint.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                otoReload = false;
                btnReloadDataIsPrint.ForeColor = System.Drawing.Color.Green;
                btnReloadDataIsPrint.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Flips otoReload, mirrors it into user settings and recolors the button the same way
        /// buttonControll does.
        /// </summary>
        private void reloadDataIsPrint_Click(object sender, EventArgs e)
        {
            if (otoReload == false)
            {
                otoReload = true;
                ZenBarcode.Properties.Settings.Default.otoReload = true;
                btnReloadDataIsPrint.BackColor = System.Drawing.Color.Green;
                btnReloadDataIsPrint.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                otoReload = false;
                ZenBarcode.Properties.Settings.Default.otoReload = false;
                btnReloadDataIsPrint.ForeColor = System.Drawing.Color.Green;
                btnReloadDataIsPrint.BackColor = System.Drawing.Color.White;
            }
            // Saving here keeps the choice across restarts.
            ZenBarcode.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stores the new text with every '-' turned into '/', so param always uses '/' whichever
        /// separator was typed.
        /// </summary>
        private void txtParam_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            param = e.NewValue.ToString().Replace("-", "/");
        }

        /// <summary>
        /// Lets digits, control keys, '/' and '-' into the parameter box.
        /// </summary>
        private void txtParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rakam, Yönlser ve Slash karakterlerine izin ver.

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '/' && e.KeyChar != '-')
            {
                e.Handled = true;
            }

            // Only one separator: a second '/' or '-' is refused.
            if ((e.KeyChar == '/' || e.KeyChar == '-') && ((sender as Control).Text.IndexOf('/') > -1 || (sender as Control).Text.IndexOf('-') > -1))
            {
                // Any separator already in the text counts: after "12/", a '-' is refused as well.
                e.Handled = true;
            }



        }
    }
}
