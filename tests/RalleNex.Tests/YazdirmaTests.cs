/*
 * Tests label printing from the frmUrunler list through its UI. Each test first saves a design
 * file if it needs one and takes a snapshot of the spool folder. It then opens the list with
 * Liste.Ac, sets the printer, copies and design with Hazirla, ticks rows with Liste.Sec and clicks
 * a button. The texts Forms.Tikla returns, the new spool files and database values are then
 * checked. Expected label content is rebuilt from the list's view with Sql queries. The finally
 * blocks close the form and delete the designs, so reruns start from the same folder contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrabeNor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using MELVEREX.Model;
using RalleNex.Report;
using Xunit;

namespace RalleNex.Tests
{
    /// <summary>
    /// Label printing from frmUrunler: Hızlı yazdır and Yazdır with the built-in label, a .repx
    /// design and a .prn template, read back from the print spool folder; copies, the dispatch-note
    /// parcel parameter, an empty selection and Tasarla.
    /// </summary>
    [Collection("db")]
    public class YazdirmaTests
    {
        /// <summary>A list: its design folder, the rows the tests tick, the fields of its built-in label and a .prn template with the fields it is filled with.</summary>
        sealed class Tur
        {
            /// <summary>
            /// The view type; its Name is used as the table name in the SQL that Satirlar builds.
            /// </summary>
            public Type Tip;
            /// <summary>
            /// Klasor is the design folder name, Alan the key column used to tick rows, and Sablon
            /// the literal .prn template text.
            /// </summary>
            public string Klasor, Alan, Sablon;
            public object[] Secim;
            /// <summary>
            /// Alanlar are the name=value lines expected in the built-in label. SablonAlanlari are
            /// the columns whose values replace the template's placeholders, in the same order.
            /// </summary>
            public string[] Alanlar, SablonAlanlari;
            /// <summary>
            /// Builds a fresh built-in report, used both to save a .repx and to read the expected
            /// report Name.
            /// </summary>
            public Func<XtraReport> Rapor;
        }

        /// <summary>
        /// For urun, ticking ROW_ID 1 and 3 with a .prn design should print
        /// CODE;PRICE;SPECODE2;MARKCODE;BIRIMSETNAME values in place of the five template fields.
        /// </summary>
        static readonly Dictionary<string, Tur> Turler = new Dictionary<string, Tur>
        {
            ["urun"] = new Tur
            {
                Tip = typeof(BRC_001_01_ITEMS), Klasor = "Ürünler", Alan = "ROW_ID", Secim = new object[] { 1, 3 }, Rapor = () => new rprBarkodUrun(),
                Alanlar = new[] { "CODE", "NAME", "BARCODE", "PRICE", "CURCODE" }, Sablon = "Code;Price;Speecode2;MarkCode;UnitName", SablonAlanlari = new[] { "CODE", "PRICE", "SPECODE2", "MARKCODE", "BIRIMSETNAME" }
            },
            ["tup"] = new Tur
            {
                Tip = typeof(BRC_001_01_TUP_KIMLIK_KARTI), Klasor = "Tüp", Alan = "SERI_NO", Secim = new object[] { "TP-2019-0001" }, Rapor = () => new BrabeNor.Report.rprBarkodTup(),
                Alanlar = new[] { "ID", "SERI_NO", "TUP_STOK_ADI", "TUP_SAHIBI", "ISLETME_BASINCI", "TUP_AGIRLIK", "SON_TEST_TARIHI", "GELECEK_TEST_TARIHI" },
                Sablon = "SERI_NO;ISLETME_BASINCI;TUP_STOK_ADI3;Speecode2;TUP_SAHIBI_BORC;SERI_NO_ENT",
                SablonAlanlari = new[] { "SERI_NO", "ISLETME_BASINCI", "TUP_STOK_ADI3", "TUP_STOK_SPECODE2", "TUP_SAHIBI_BORC", "SERI_NO_ENT" }
            },
        };

        /// <summary>The list's design folder, where Dosyalar looks (RalleNex\Design\&lt;list&gt; under the program).</summary>
        static string Klasor(string liste) => Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalleNex", "Design", liste)).FullName;

        /// <summary>The spool files written since once, in the order they were printed.</summary>
        static string[] Isler(string[] once) => Directory.GetFiles(StandIn.Spool).Except(once).OrderBy(f => f, StringComparer.Ordinal).ToArray();

        /// <summary>
        /// Turns CRLF into LF so the later splits on "\n" and "\n\n" work whatever line ending the
        /// printer output uses.
        /// </summary>
        static string Oku(string dosya) => File.ReadAllText(dosya).Replace("\r\n", "\n");

        /// <summary>The printer, copies and design (a file name of the design box, or none) of the list.</summary>
        static void Hazirla(Form form, string adet, string tasarim)
        {
            // Chooses the test printer before the other boxes are set.
            Liste.Yazici(form);
            Ui.Run(() =>
            {
                // txtAdet holds the number of copies.
                Forms.Al<Control>(form, "txtAdet").Text = adet;
                // The combo's items are FileInfo objects. A name that is not in the list gives
                // index -1, which clears the selection, while null leaves the box untouched so the
                // built-in label is used.
                ComboBox kutu = Forms.Al<ComboBox>(form, "cbTasarim");
                if (tasarim != null)
                    kutu.SelectedIndex = kutu.Items.Cast<FileInfo>().ToList().FindIndex(f => f.Name == tasarim);
            });
        }

        /// <summary>The ticked rows' values of these fields from the list's view, each row as its lines.</summary>
        static string[] Satirlar(Tur t, string[] alanlar, Func<string, object, string> satir, string ayrac) =>
            Sql.Oku($"SELECT {string.Join(", ", alanlar)} FROM {t.Tip.Name} WHERE {t.Alan} IN ({string.Join(", ", t.Secim.Select((s, i) => "@p" + i))})", t.Secim)
                .Select(r => string.Join(ayrac, alanlar.Select((a, i) => satir(a, r[i])))).OrderBy(r => r, StringComparer.Ordinal).ToArray();

        /// <summary>
        /// Runs both lists with each of three design kinds (built-in, repx, prn), once through
        /// btnHizli and once through btnYazdir: 12 cases.
        /// </summary>
        [Theory]
        [InlineData("urun", "", true)]
        [InlineData("urun", "", false)]
        [InlineData("urun", "repx", true)]
        [InlineData("urun", "repx", false)]
        [InlineData("urun", "prn", true)]
        [InlineData("urun", "prn", false)]
        [InlineData("tup", "", true)]
        [InlineData("tup", "", false)]
        [InlineData("tup", "repx", true)]
        [InlineData("tup", "repx", false)]
        [InlineData("tup", "prn", true)]
        [InlineData("tup", "prn", false)]
        public void Secilen_satirlar_tasarimla_yazdirilir(string tur, string uzanti, bool hizli)
        {
            Tur t = Turler[tur];
            // An empty extension means no design file; Path.GetFileName(null) then passes null to
            // Hazirla.
            string tasarim = uzanti == "" ? null : Path.Combine(Klasor(t.Klasor), "etiket." + uzanti);
            if (uzanti == "repx")
                t.Rapor().SaveLayout(tasarim);
            else if (uzanti == "prn")
                File.WriteAllText(tasarim, t.Sablon);
            frmUrunler form = Liste.Ac(t.Tip);
            string[] once = Directory.GetFiles(StandIn.Spool);
            try
            {
                // Every case prints 2 copies, so the .prn branch expects each row twice.
                Hazirla(form, "2", Path.GetFileName(tasarim));
                Liste.Sec(form, t.Alan, t.Secim);
                Assert.Empty(Forms.Tikla(form, hizli ? "btnHizli" : "btnYazdir"));
                string[] isler = Isler(once);
                if (uzanti == "prn")
                {
                    // one raw job per row and copy, the template filled with the row's values
                    Assert.All(isler, i => Assert.EndsWith("_" + Liste.YaziciAdi + "_.prn", i));
                    // For urun ticking rows 1 and 3 gives two value lines; doubled for the copies,
                    // that is four spool files. Both sides are sorted so the print order does not
                    // matter.
                    Assert.Equal(Satirlar(t, t.SablonAlanlari, (a, d) => Convert.ToString(d), ";").SelectMany(s => new[] { s, s }).OrderBy(s => s, StringComparer.Ordinal),
                        isler.Select(Oku).OrderBy(s => s, StringComparer.Ordinal));
                }
                else
                {
                    // one report job carrying the copies, one block of label fields per row
                    string[] metin = Oku(Assert.Single(isler)).Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);
                    // The first block is the job header: report name, printer and copy count.
                    Assert.Equal($"Report: {t.Rapor().Name}\nPrinter: {Liste.YaziciAdi}\nCopies: 2", metin[0].Trim());
                    // The remaining blocks, one per row, are compared as sorted "FIELD=value"
                    // lines joined by newlines.
                    Assert.Equal(Satirlar(t, t.Alanlar, (a, d) => a + "=" + Convert.ToString(d), "\n"), metin.Skip(1).Select(b => b.Trim()).OrderBy(b => b, StringComparer.Ordinal));
                }
            }
            finally
            {
                Liste.Kapat(form);
                if (tasarim != null) File.Delete(tasarim);
            }
        }

        /// <summary>"1-3" (read as 1/3) prints parcels 1/3, 2/3, 3/3 and the closing "3 KOLI", each job with the copies.</summary>
        [Fact]
        public void Irsaliye_koli_parametresi_her_koliye_bir_is_ve_KOLI_etiketi()
        {
            string tasarim = Path.Combine(Klasor("İrsaliye"), "koli.repx");
            new rprBarkodIrsaliye().SaveLayout(tasarim);
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_STFICHE));
            string[] once = Directory.GetFiles(StandIn.Spool);
            try
            {
                Hazirla(form, "2", "koli.repx");
                Ui.Run(() => Forms.Al<Control>(form, "txtParam").Text = "1-3");
                Liste.Sec(form, "ROW_ID", 1);
                Assert.Empty(Forms.Tikla(form, "btnHizli"));
                string[] isler = Isler(once).Select(Oku).ToArray();
                // The four jobs come back in ordinal file-name order. Substring(7) strips
                // "AMOUNT=", leaving the parcel text of each job.
                Assert.Equal(new[] { "1/3", "2/3", "3/3", "3 KOLI" }, isler.Select(m => m.Split('\n').Single(s => s.StartsWith("AMOUNT=")).Substring(7)));
                Assert.All(isler, m => Assert.Contains($"Printer: {Liste.YaziciAdi}\nCopies: 2\n", m));
            }
            finally
            {
                Liste.Kapat(form);
                File.Delete(tasarim);
            }
        }

        [Fact]
        public void Yazicisiz_ya_da_secimsiz_yazdirma_reddedilir()
        {
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_ITEMS));
            string[] once = Directory.GetFiles(StandIn.Spool);
            try
            {
                // Without a printer, the printer message is the only text returned, before the
                // selection is even checked.
                Assert.Equal(new[] { "Lütfen yazıcı seçimi yapınız!" }, Forms.Tikla(form, "btnHizli"));
                Liste.Yazici(form);
                // With a printer but no ticked row, both buttons give the selection message.
                Assert.Equal(new[] { "Herhangi bir seçim yapılmadı!" }, Forms.Tikla(form, "btnHizli"));
                Assert.Equal(new[] { "Herhangi bir seçim yapılmadı!" }, Forms.Tikla(form, "btnYazdir"));
                Assert.Empty(Isler(once));
            }
            finally { Liste.Kapat(form); }
        }

        /// <summary>A design whose name has two dots is neither repx nor prn: nothing prints and the card is not marked printed.</summary>
        [Fact]
        public void Gecersiz_tasarimla_tup_yazdirilmis_sayilmaz()
        {
            string tasarim = Path.Combine(Klasor("Tüp"), "etiket.v2.repx");
            new BrabeNor.Report.rprBarkodTup().SaveLayout(tasarim);
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_TUP_KIMLIK_KARTI));
            string[] once = Directory.GetFiles(StandIn.Spool);
            try
            {
                Hazirla(form, "1", "etiket.v2.repx");
                Liste.Sec(form, "SERI_NO", "TP-2020-0002");
                Assert.Equal(new[] { "Lütfen Tasarım Seçimini Kontrol Ediniz" }, Forms.Tikla(form, "btnHizli"));
                // Gives a late print job time to reach the spool folder before checking that none
                // did.
                Thread.Sleep(1000);
                Assert.Empty(Isler(once));
                // The card must still read 0, since the print was rejected.
                Assert.Equal("0", Sql.Deger("SELECT BARKOD_BASILDI FROM ZEN_TUP_KIMLIK_KARTI WHERE SERI_NO = @p0", "TP-2020-0002"));
            }
            finally
            {
                Liste.Kapat(form);
                File.Delete(tasarim);
                // Resets the flag even after a failed assertion, so later tests in the db
                // collection see the card as unprinted.
                Sql.Yaz("UPDATE ZEN_TUP_KIMLIK_KARTI SET BARKOD_BASILDI = 0 WHERE SERI_NO = @p0", "TP-2020-0002");
            }
        }

        [Fact]
        public void Tasarla_listenin_etiketini_acar_kaydedilen_repx_tasarimlarda_gorunur()
        {
            string tasarim = Path.Combine(Klasor("Ürünler"), "yeni.repx");
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_ITEMS));
            string acilan = null;
            try
            {
                // Liste.Pencereli runs the click and passes the designer window it opens to the
                // handler. The handler records the title, file name and state before saving.
                Liste.Pencereli(() => Forms.Al<Button>(form, "btnTasarla").PerformClick(), tasarimci =>
                {
                    XRDesignPanel panel = tasarimci.Controls.OfType<XRDesignPanel>().Single();
                    acilan = $"{tasarimci.Text}|{panel.FileName}|{panel.ReportState}";
                    panel.SaveReport(tasarim);
                    tasarimci.Close();
                });
                // The designer opens the list's built-in report unchanged (ReportState None) under
                // the file name BarkodTasarımı.
                Assert.Equal("Rapor Tasarımı - rprBarkodUrun|BarkodTasarımı|None", acilan);
                // The combo is expected to list only the newly saved file, so the Ürünler folder
                // must hold no other .repx design at this point.
                Assert.Equal(new[] { "yeni.repx" }, Ui.Run(() => Forms.Al<ComboBox>(form, "cbTasarim").Items.Cast<FileInfo>().Select(f => f.Name).ToArray()));
                Assert.Equal("rprBarkodUrun", XtraReport.FromFile(tasarim, true).Name);
            }
            finally
            {
                Liste.Kapat(form);
                File.Delete(tasarim);
            }
        }
    }
}
