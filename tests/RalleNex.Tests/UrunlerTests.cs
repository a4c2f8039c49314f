/*
 * Opens frmUrunler on the shared database and checks what it shows against SQL counts and rows.
 * Liste holds the steps the tests repeat: set the page-size setting, open the form, and wait until
 * the private firstRun flag clears. It then reads the grid through its inner DataGridView, and on
 * close it puts the saved settings back. Tests undo their row and setting changes in finally
 * blocks, because the "db" collection shares one database and one Settings instance. Pencereli
 * answers modal dialogs from a UI-thread timer while the work runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrabeNor;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MELVEREX.Model;
using Xunit;
using Ayarlar = RalleNex.Properties.Settings;

namespace RalleNex.Tests
{
    /// <summary>Opens and works the list screen frmUrunler as frmGiris opens it, for UrunlerTests and YazdirmaTests.</summary>
    static class Liste
    {
        /// <summary>Opens the list with this page size (the saved setting init reads) and waits until init has run.</summary>
        public static frmUrunler Ac(Type tip, string sayfa = "250")
        {
            // The setting is written before the constructor runs, since init reads it when the
            // form starts.
            Ayarlar.Default.sayfadakiVeriSayisi = sayfa;
            return Hazir(Forms.Ac(() => new frmUrunler(tip), 0));
        }

        public static frmUrunler Hazir(frmUrunler form)
        {
            // firstRun is checked on the UI thread each round; the extra 300 ms lets messages
            // queued during init run before the test looks.
            Bekle(() => !Forms.Al<bool>(form, "firstRun"), "init");
            Ui.Pump(300);
            return form;
        }

        public const string YaziciAdi = "RalleNexTest";

        /// <summary>Mono lists no printers, so a name is added to the printer box and chosen (init puts the installed ones there).</summary>
        public static void Yazici(Form form) => Ui.Run(() =>
        {
            ComboBox kutu = Forms.Al<ComboBox>(form, "cbYazici");
            // Items.Add returns the new index, which is then selected.
            kutu.SelectedIndex = kutu.Items.Add(YaziciAdi);
        });

        /// <summary>Closes the list and puts back the page size and printer it may have stored.</summary>
        public static void Kapat(Form form)
        {
            // form may be null when opening failed; the settings are still reset and saved so the
            // next test starts with 250 rows a page and no printer.
            if (form != null)
                Forms.Kapat(form);
            Ayarlar.Default.sayfadakiVeriSayisi = "250";
            Ayarlar.Default.yazici = "";
            Ayarlar.Default.Save();
        }

        /// <summary>Lets the UI thread run until the condition holds (at most a minute).</summary>
        public static void Bekle(Func<bool> kosul, string ne)
        {
            // 1200 rounds of at least 50 ms of pumping make up the minute; the condition runs on
            // the UI thread each time.
            for (int i = 0; i < 1200; i++)
            {
                if (Ui.Run(kosul))
                    return;
                Ui.Pump(50);
            }
            // Reaching here fails the test, naming what it waited for.
            Assert.True(false, "timed out waiting for " + ne);
        }

        public static GridView Gv(Form form) => Forms.Al<GridView>(form, "gridView1");

        /// <summary>The pager's button captions, a disabled one (the current page) marked with *.</summary>
        public static string Sayfalar(Form form) => string.Join(",", Forms.Al<Control>(form, "Sayfalar").Controls.Cast<Control>().Select(b => b.Text + (b.Enabled ? "" : "*")));

        public static string Yazi(Form form, string kontrol) => Ui.Run(() => Forms.Al<Control>(form, kontrol).Text);

        /// <summary>Ticks the rows whose field has these values.</summary>
        public static void Sec(Form form, string alan, params object[] degerler) => Ui.Run(() =>
        {
            foreach (object d in degerler) Gv(form).SelectRow(Forms.Satir(Gv(form), alan, d));
        });

        /// <summary>The key field's values of the ticked rows.</summary>
        public static string Secili(Form form, string alan) => Ui.Run(() => string.Join(",", Gv(form).GetSelectedRows().Select(i => Gv(form).GetRowCellValue(i, alan))));

        /// <summary>The ROW_IDs of the rows the grid holds, in order.</summary>
        public static string Satirlar(Form form) => Ui.Run(() => string.Join(",", Enumerable.Range(0, Gv(form).RowCount).Select(i => Convert.ToInt64(Gv(form).GetRowCellValue(i, "ROW_ID"))).OrderBy(i => i)));

        /// <summary>The texts the grid shows in this field's column, row by row.</summary>
        public static List<string> Sutun(Form form, string alan) => Ui.Run(() =>
        {
            // The grid control wraps a DataGridView named Tablo. The column is the one whose Tag
            // is the GridColumn for the field, and Single fails unless there is exactly one.
            // Values are the texts shown, such as "Dahil".
            DataGridView tablo = Forms.Al<DataGridView>(Gv(form).GridControl, "Tablo");
            DataGridViewColumn sutun = tablo.Columns.Cast<DataGridViewColumn>().Single(c => (c.Tag as DevExpress.XtraGrid.Columns.GridColumn)?.FieldName == alan);
            return tablo.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[sutun.Index].Value)).ToList();
        });

        /// <summary>The text shown for the row whose key field has this value.</summary>
        public static string Hucre(Form form, string alan, string anahtar, object deger) => Sutun(form, alan)[Ui.Run(() => Forms.Satir(Gv(form), anahtar, deger))];

        /// <summary>Runs the work while answering each other window it opens (a dialog) with cevap; returns the message box texts.</summary>
        public static List<string> Pencereli(Action is_, Action<Form> cevap)
        {
            // A WinForms timer ticks on the UI thread every 150 ms, so it still fires while a
            // modal dialog runs its own loop.
            var zamanlayici = Ui.Run(() =>
            {
                var z = new System.Windows.Forms.Timer { Interval = 150 };
                z.Tick += (s, e) =>
                {
                    // Every visible modal form that is not a MessageBox goes to cevap, leaving
                    // message boxes to Forms.Mesajlar. ToList copies the list first because
                    // answering can close a form and change OpenForms.
                    foreach (Form p in Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Modal && !p.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox")).ToList())
                        cevap(p);
                };
                z.Start();
                return z;
            });
            // The timer is disposed on the UI thread even if the work throws.
            try { return Forms.Mesajlar(is_); }
            finally { Ui.Run(zamanlayici.Dispose); }
        }
    }

    /// <summary>
    /// The list screen frmUrunler for the nine record types: page and list mode, search,
    /// selection across pages, hidden columns, captions and layout, the list filters, the printed
    /// flag of cylinder cards and F5.
    /// </summary>
    [Collection("db")]
    public class UrunlerTests
    {
        /// <summary>
        /// The list type for cylinder cards; its rows are counted from BRC_001_01_TUP_KIMLIK_KARTI.
        /// </summary>
        static readonly Type Tup = typeof(BRC_001_01_TUP_KIMLIK_KARTI);

        [Fact]
        public void Dokuz_liste_sayfa_ve_liste_modunda_Turkce_acilir()
        {
            // button of frmGiris, title, a field and its Turkish caption, the code fields and the words TR shows for their values
            var listeler = new[]
            {
                new[] { "btnUrunler", "Ürünler", "CODE", "Ürün Kodu", "INCVAT:Dahil,Hariç;PTYPE:Bilinmeyen,Satış" },
                new[] { "btnVaryantlar", "Varyantlar", "CURRENCY", "Para Birimi", "PTYPE:Satış" },
                new[] { "btnMusteriler", "Müşteriler", "DEFINITION_", "Unvan", "" },
                new[] { "btnIrsaliye", "İrsaliye", "TRCODE", "Fatura Türü", "STATUS:Öneri;TRCODE:Satınalma Faturası,Toptan Satış Faturası" },
                new[] { "btnFaturalar", "Faturalar", "CODE", "Cari Kodu", "STATUS:Bilinmeyen;TRCODE:Satınalma Faturası,Toptan Satış Faturası" },
                new[] { "btnSeriLot", "Seri / Lot", "SL_CODE", "Seri / Lot Kodu", "" },
                new[] { "btnSiparis", "Sipariş", "FICHENO", "Fatura NO", "STATUS:Sevkedilebilir,Öneri;TRCODE:Satınalma Faturası" },
                new[] { "btnSatinAlinan", "Satın Alınan Ürünler", "FICHENO", "Fiş NO", "" },
                new[] { "btnTup", "Tüp", "SERI_NO", "SERI_NO", "BARKOD_BASILDI:Yazdırıldı,Yazdırılmadı" },
            };
            // The lists are reached as a user reaches them: log in on frmGiris with demo/demo and
            // press each list button.
            frmGiris giris = Forms.Ac(() => new frmGiris(0));
            try
            {
                Ui.Run(() => { Forms.Al<TextBox>(giris, "txtKullaniciAdi").Text = "demo"; Forms.Al<TextBox>(giris, "txtSifre").Text = "demo"; });
                Forms.Tikla(giris, "btnGiris");
                // Page size 1 makes page mode show one row and a pager with several page buttons.
                Ayarlar.Default.sayfadakiVeriSayisi = "1";
                foreach (string[] l in listeler)
                {
                    Forms.Tikla(giris, l[0]);
                    // Single, because the previous list was closed in its finally block.
                    frmUrunler form = Liste.Hazir(Ui.Run(() => Application.OpenForms.OfType<frmUrunler>().Single()));
                    try
                    {
                        Type tip = (Type)Ui.Run(() => Forms.Al<Control>(giris, l[0]).Tag);
                        // The button's Tag is the record type, and its Name is used as the table
                        // to count.
                        int adet = int.Parse(Sql.Deger("SELECT COUNT(*) FROM " + tip.Name));
                        // The expected pager shows up to five page numbers, with the first marked
                        // current, then ">>" and "Son"; for example, 3 records give
                        // "1*,2,3,>>,Son".
                        string sayfalar = string.Join(",", Enumerable.Range(1, Math.Min(adet, 5)).Select(i => i == 1 ? "1*" : i.ToString())) + ",>>,Son";
                        Func<string> durum = () => Ui.Run(() => string.Join("|", form.Text, Forms.Al<Control>(form, "lblKayitSayisi").Text, Liste.Gv(form).RowCount,
                            Forms.Al<Control>(form, "SayfaListeMod").Text, Liste.Gv(form).Columns[l[2]].Caption, !Forms.Al<Control>(form, "Sayfalar").Visible ? "" : Liste.Sayfalar(form)));
                        // In page mode, the expected values are the title, total count, one grid
                        // row, the mode button's caption, the field's Turkish caption and the
                        // pager.
                        Assert.Equal($"{l[1]}|{adet}|1|Sayfa Modu|{l[3]}|{sayfalar}", durum());
                        Forms.Tikla(form, "SayfaListeMod");
                        // In list mode every record is in the grid, the button reads "Liste Modu"
                        // and the pager is hidden, hence the empty last part.
                        Assert.Equal($"{l[1]}|{adet}|{adet}|Liste Modu|{l[3]}|", durum());
                        // For each field named in l[4], collects the distinct non-empty texts
                        // shown in its column in ordinal order and rebuilds the
                        // "FIELD:word,word;..." form; an empty l[4] gives "".
                        string kelimeler = string.Join(";", l[4].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Split(':')[0])
                            .Select(a => a + ":" + string.Join(",", Liste.Sutun(form, a).Where(m => m != "").Distinct().OrderBy(m => m, StringComparer.Ordinal))));
                        Assert.Equal(l[4], kelimeler);
                    }
                    finally { Forms.Kapat(form); }
                }
            }
            finally { Liste.Kapat(giris); }
        }

        /// <summary>
        /// Calls the control's OnKeyDown through Forms.Cagir, so no focus or real key press is
        /// needed.
        /// </summary>
        static void Bas(Control kontrol, Keys tus) => Ui.Run(() => Forms.Cagir(kontrol, "OnKeyDown", new KeyEventArgs(tus)));

        /// <summary>
        /// Presses the pager button with this caption; Single fails if it is absent.
        /// </summary>
        static void Sayfa(Form form, string dugme) => Ui.Run(() => ((Button)Forms.Al<Control>(form, "Sayfalar").Controls.Cast<Control>().Single(b => b.Text == dugme)).PerformClick());

        [Fact]
        public void Arama_butun_kayitlarda_bulur_bos_arama_sayfayi_geri_getirir()
        {
            // Page size 2 puts ROW_IDs 1 and 2 on page 1.
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_ITEMS), "2");
            try
            {
                TextEdit ara = Forms.Al<TextEdit>(form, "txtAra");
                Ui.Run(() => ara.Text = "Peynir");
                Bas(ara, Keys.Enter);
                // the cheese is not on page 1 (rows 1 and 2)
                List<long> bulunan = Sql.Oku("SELECT ROW_ID FROM BRC_001_01_ITEMS WHERE NAME LIKE @p0 ORDER BY ROW_ID", "%Peynir%").Select(s => Convert.ToInt64(s[0])).ToList();
                // Every match lies past page 1, so finding them shows the search covers all
                // records, not just the page.
                Assert.True(bulunan.Count > 0 && bulunan.All(r => r > 2));
                // The grid holds exactly the matches, and the page label counts them.
                Assert.Equal($"{string.Join(",", bulunan)}|{bulunan.Count}", Liste.Satirlar(form) + "|" + Liste.Yazi(form, "lblSayfadakiKayitSayisiC"));
                Ui.Run(() => ara.Text = "");
                Bas(ara, Keys.Enter);
                // An empty search brings back page 1.
                Assert.Equal("1,2", Liste.Satirlar(form));
            }
            finally { Liste.Kapat(form); }
        }

        [Fact]
        public void Sayfa_boyu_Enter_ile_uygulanir_bos_kutu_listeyi_birakir()
        {
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_ITEMS), "2");
            try
            {
                TextEdit kutu = Forms.Al<TextEdit>(form, "txtVerisayisi");
                // An empty box with Enter changes nothing: the rows are still 1 and 2, and the
                // stored value stays "2".
                Ui.Run(() => kutu.Text = "");
                Bas(kutu, Keys.Enter);
                Assert.Equal("1,2|2", Liste.Satirlar(form) + "|" + Ayarlar.Default.sayfadakiVeriSayisi);
                Ui.Run(() => kutu.Text = "3");
                Bas(kutu, Keys.Enter);
                // Typing "3" and pressing Enter reloads three rows and saves 3 as the page size.
                Assert.Equal("1,2,3|3", Liste.Satirlar(form) + "|" + Ayarlar.Default.sayfadakiVeriSayisi);
            }
            finally { Liste.Kapat(form); }
        }

        [Fact]
        public void Sayfalar_arasi_secim_sayilir_ve_sayfaya_donunce_isaretli()
        {
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_ITEMS), "2");
            try
            {
                Liste.Sec(form, "ROW_ID", 1);
                Sayfa(form, "2");
                Liste.Sec(form, "ROW_ID", 3, 4);
                // The label counts ticks across pages (1 on page 1, 3 and 4 here), while the grid
                // holds only the current page's.
                Assert.Equal("3|3,4", Liste.Yazi(form, "lblSecilenKayıt") + "|" + Liste.Secili(form, "ROW_ID"));
                // the header box clears the page's ticks when all are ticked
                Ui.Run(() => Forms.Cagir(Liste.Gv(form), "Tablo_CellMouseClick", null, new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));
                // Page 2's ticks are gone, while row 1 on page 1 still counts.
                Assert.Equal("1|", Liste.Yazi(form, "lblSecilenKayıt") + "|" + Liste.Secili(form, "ROW_ID"));
                Liste.Sec(form, "ROW_ID", 3, 4);
                Sayfa(form, "İlk");
                // Back on page 1, the stored tick shows again, and 3 and 4 still count although
                // they are not on screen.
                Assert.Equal("3|1", Liste.Yazi(form, "lblSecilenKayıt") + "|" + Liste.Secili(form, "ROW_ID"));
                Ui.Run(() => Liste.Gv(form).UnselectRow(Forms.Satir(Liste.Gv(form), "ROW_ID", 1)));
                // Unticking on screen lowers the count to 2.
                Assert.Equal("2", Liste.Yazi(form, "lblSecilenKayıt"));
            }
            finally { Liste.Kapat(form); }
        }

        [Fact]
        public void Gizlenen_sutun_yeniden_acilinca_gizli_gosterilen_gorunur()
        {
            // The stored column state is kept and put back in finally, since the test saves new
            // ones.
            string eski = Ayarlar.Default.checkstateurun;
            frmUrunler form = null;
            // Reads CODE's visibility and its box, e.g. "False|True" for a hidden column.
            Func<string> durum = () => Ui.Run(() =>
            {
                CheckedListBoxControl liste = Forms.Al<CheckedListBoxControl>(form, "checkedListBoxControl1");
                return Liste.Gv(form).Columns["CODE"].Visible + "|" + liste.GetItemChecked(liste.FindItem(0, true, e => e.IsFound = Equals(e.ItemValue, "CODE")));
            });
            try
            {
                // A ticked box hides the column; each state is checked on this form and again on a
                // fresh one to show that it is kept across openings.
                foreach (bool gizle in new[] { true, false })
                {
                    form = Liste.Ac(typeof(BRC_001_01_ITEMS));
                    Ui.Run(() =>
                    {
                        CheckedListBoxControl liste = Forms.Al<CheckedListBoxControl>(form, "checkedListBoxControl1");
                        liste.SetItemChecked(liste.FindItem(0, true, e => e.IsFound = Equals(e.ItemValue, "CODE")), gizle);
                    });
                    Assert.Equal($"{!gizle}|{gizle}", durum());
                    Liste.Kapat(form);
                    form = Liste.Ac(typeof(BRC_001_01_ITEMS));
                    Assert.Equal($"{!gizle}|{gizle}", durum());
                    Liste.Kapat(form);
                }
            }
            finally
            {
                Liste.Kapat(form);
                Ayarlar.Default.checkstateurun = eski;
                Ayarlar.Default.Save();
            }
        }

        [Fact]
        public void Baslik_cift_tiklamayla_degisir_kaydedilen_gorunum_gelir_varsayilana_doner()
        {
            frmUrunler form = Liste.Ac(typeof(BRC_001_01_ITEMS));
            Func<string> baslik = () => Ui.Run(() => Liste.Gv(form).Columns["CODE"].Caption);
            try
            {
                Liste.Pencereli(() =>
                {
                    Control grid = Liste.Gv(form).GridControl;
                    DataGridView tablo = Forms.Al<DataGridView>(grid, "Tablo");
                    int sutun = tablo.Columns.Cast<DataGridViewColumn>().Single(c => (c.Tag as DevExpress.XtraGrid.Columns.GridColumn)?.FieldName == "CODE").Index;
                    System.Drawing.Rectangle r = tablo.GetCellDisplayRectangle(sutun, -1, false);
                    // The event is raised on the grid control, so the header cell's centre is
                    // shifted by Tablo's position inside it.
                    Forms.Cagir(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, tablo.Left + r.X + r.Width / 2, tablo.Top + r.Y + r.Height / 2, 0));
                }, prompt =>
                {
                    // The caption prompt has one TextBox; the new caption is typed and accepted.
                    prompt.Controls.OfType<TextBox>().Single().Text = "Stok Kodu";
                    prompt.AcceptButton.PerformClick();
                });
                Assert.Equal("Stok Kodu", baslik());
                // The caption only survives reopening once btnSaveLayout has stored it.
                Assert.Equal(new[] { "Değişiklikleriniz Kayıt Edildi!" }, Forms.Tikla(form, "btnSaveLayout"));
                Liste.Kapat(form);
                form = Liste.Ac(typeof(BRC_001_01_ITEMS));
                Assert.Equal("Stok Kodu", baslik());
                // As the message says, the default layout only takes effect after reopening, which
                // brings back "Ürün Kodu".
                Assert.Equal(new[] { "Varsayılan Görünüm Yüklendi! Formu Yeniden Açınız." }, Forms.Tikla(form, "btnLoadDefaultLayout"));
                Liste.Kapat(form);
                form = Liste.Ac(typeof(BRC_001_01_ITEMS));
                Assert.Equal("Ürün Kodu", baslik());
            }
            finally
            {
                Liste.Kapat(form);
                // UrunDesign is reset and both layout files under Data are removed, so later
                // openings start from the default look.
                Ayarlar.Default.UrunDesign = false;
                Ayarlar.Default.Save();
                foreach (string dosya in new[] { "userLayout_urunler.xml", "userCaptions_urunler.xml" })
                    File.Delete(Path.Combine(Directory.GetCurrentDirectory(), "Data", dosya));
            }
        }

        /// <summary>Each click: records without / with a price (a printed flag), then all again.</summary>
        [Theory]
        [InlineData(typeof(BRC_001_01_ITEMS), "PRICE = 0 OR PRICE IS NULL", "PRICE <> 0", "Fiyatsız \n Ürünler|Fıyatı Olan \n Ürünler|Tüm \n Ürünler")]
        [InlineData(typeof(BRC_001_01_TUP_KIMLIK_KARTI), "BARKOD_BASILDI = 0 OR BARKOD_BASILDI IS NULL", "BARKOD_BASILDI = 1", "Yazdırılmayanlar|Yazdırılanlar|Tümü")]
        public void Liste_suzgeci_uc_durum_arasinda_doner(Type tip, string yok, string var, string yazilar)
        {
            frmUrunler form = Liste.Ac(tip);
            try
            {
                string[] dugme = yazilar.Split('|');
                // Each btnIsPrinted click moves to the next state. Its rows come from the matching
                // WHERE clause, and from "1 = 1" for the third state, which shows all.
                foreach (var (yazi, kosul) in new[] { (dugme[0], yok), (dugme[1], var), (dugme[2], "1 = 1") })
                {
                    Forms.Tikla(form, "btnIsPrinted");
                    string satirlar = string.Join(",", Sql.Oku($"SELECT ROW_ID FROM {tip.Name} WHERE {kosul} ORDER BY ROW_ID").Select(s => s[0]));
                    // The button caption, record count and sorted ROW_IDs are compared with the
                    // SQL result.
                    Assert.Equal($"{yazi}|{satirlar.Split(',').Length}|{satirlar}", string.Join("|", Liste.Yazi(form, "btnIsPrinted"), Liste.Yazi(form, "lblKayitSayisi"), Liste.Satirlar(form)));
                }
            }
            finally { Liste.Kapat(form); }
        }

        /// <summary>
        /// A card printed by Hızlı yazdır is marked printed, and "Yazdırılmadı İşaretle" takes the mark
        /// back. With the automatic reload the list shows it at once; without it the title counts the
        /// changed cards until Yenile.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Tup_yazdirilinca_isaretlenir_yazdirilmadi_isaretle_geri_alir(bool otomatik)
        {
            const string seri = "TP-2020-0002";
            bool eski = Ayarlar.Default.otoReload;
            frmUrunler form = Liste.Ac(Tup);
            // Waits for the flag in ZEN_TUP_KIMLIK_KARTI. Without automatic reload, the title
            // first reports one pending card and Yenile is pressed. Either way, the title must end
            // as "Tüp" with the expected word in the card's cell.
            Action<string, string> bekle = (deger, yazi) =>
            {
                Liste.Bekle(() => Sql.Deger("SELECT BARKOD_BASILDI FROM ZEN_TUP_KIMLIK_KARTI WHERE SERI_NO = @p0", seri) == deger, "the printed flag " + deger);
                if (!otomatik)
                {
                    Liste.Bekle(() => form.Text == "Tüp - Güncellenmeyen 1 veri bulunuyor. Güncel verileri almak için yenile butonuna basın...", "the title");
                    Forms.Tikla(form, "btnYenile");
                }
                Liste.Bekle(() => form.Text == "Tüp" && Liste.Hucre(form, "BARKOD_BASILDI", "SERI_NO", seri) == yazi, "the list to show " + yazi);
            };
            try
            {
                // The toggle is pressed only when the form's otoReload differs, and the saved
                // setting must follow it.
                if (Ui.Run(() => Forms.Al<bool>(form, "otoReload")) != otomatik)
                    Forms.Tikla(form, "btnReloadDataIsPrint");
                Assert.Equal(otomatik, Ayarlar.Default.otoReload);
                // The test printer name is chosen before btnHizli prints.
                Liste.Yazici(form);
                Liste.Sec(form, "SERI_NO", seri);
                // Quick print must bring up no message.
                Assert.Empty(Forms.Tikla(form, "btnHizli"));
                bekle("1", "Yazdırıldı");
                // simpleButton1 acts on the ticked cards, so the card is ticked again first.
                Liste.Sec(form, "SERI_NO", seri);
                Forms.Tikla(form, "simpleButton1");
                bekle("0", "Yazdırılmadı");
            }
            finally
            {
                Liste.Kapat(form);
                // The flag goes back to 0 however far the test got.
                Sql.Yaz("UPDATE ZEN_TUP_KIMLIK_KARTI SET BARKOD_BASILDI = 0 WHERE SERI_NO = @p0", seri);
                Ayarlar.Default.otoReload = eski;
                Ayarlar.Default.Save();
            }
        }

        /// <summary>A card that cannot be saved by "Yazdırılmadı İşaretle" (deleted meanwhile) is reported, not dropped.</summary>
        [Fact]
        public void Yazdirilmadi_isaretle_kayit_hatasi_gosterilir()
        {
            // The card is inserted already flagged, so it appears in the list.
            Sql.Yaz("INSERT INTO ZEN_TUP_KIMLIK_KARTI (TUP_STOK_ID, SERI_NO, BARKOD_BASILDI) VALUES (9, @p0, 1)", "TP-SIL");
            frmUrunler form = Liste.Ac(Tup);
            try
            {
                Liste.Sec(form, "SERI_NO", "TP-SIL");
                // It is deleted after being ticked, so the form holds a card that can no longer be
                // saved.
                Sql.Yaz("DELETE FROM ZEN_TUP_KIMLIK_KARTI WHERE SERI_NO = @p0", "TP-SIL");
                // Two messages are expected, so the failed card is reported rather than silently
                // skipped.
                Assert.Equal(2, Forms.Mesajlar(() => Forms.Al<Button>(form, "simpleButton1").PerformClick(), 3000).Count);
            }
            finally
            {
                Liste.Kapat(form);
                Sql.Yaz("DELETE FROM ZEN_TUP_KIMLIK_KARTI WHERE SERI_NO = @p0", "TP-SIL");
            }
        }

        /// <summary>F5 on the last page after a card is gone: the page and the pager follow the new count.</summary>
        [Fact]
        public void F5_son_sayfada_azalan_kayit_sayisina_uyar()
        {
            // With page size 1, the extra card adds one more page.
            Sql.Yaz("INSERT INTO ZEN_TUP_KIMLIK_KARTI (TUP_STOK_ID, SERI_NO, BARKOD_BASILDI) VALUES (9, @p0, 0)", "TP-F5");
            frmUrunler form = Liste.Ac(Tup, "1");
            try
            {
                // On the last page, the card is deleted in the database while the form still shows
                // the old count.
                Sayfa(form, "Son");
                Sql.Yaz("DELETE FROM ZEN_TUP_KIMLIK_KARTI WHERE SERI_NO = @p0", "TP-F5");
                // F5 goes to Tablo's key handler.
                Bas(Forms.Al<DataGridView>(Liste.Gv(form).GridControl, "Tablo"), Keys.F5);
                // Afterwards there are three records and one row, and page 3 is both current and
                // last, so the form has stepped back from the removed page.
                Assert.Equal("3|1|İlk,<<,1,2,3*", Ui.Run(() => $"{Forms.Al<Control>(form, "lblKayitSayisi").Text}|{Liste.Gv(form).RowCount}|{Liste.Sayfalar(form)}"));
            }
            finally
            {
                Liste.Kapat(form);
                Sql.Yaz("DELETE FROM ZEN_TUP_KIMLIK_KARTI WHERE SERI_NO = @p0", "TP-F5");
            }
        }

        [Fact]
        public void F5_kayit_sayisini_ve_listeyi_yeniler()
        {
            frmUrunler form = Liste.Ac(Tup);
            try
            {
                // The card is inserted after the form opened, so only F5 can bring it in.
                Sql.Yaz("INSERT INTO ZEN_TUP_KIMLIK_KARTI (TUP_STOK_ID, SERI_NO, BARKOD_BASILDI) VALUES (9, @p0, 0)", "TP-F5");
                string adet = Sql.Deger("SELECT COUNT(*) FROM BRC_001_01_TUP_KIMLIK_KARTI");
                Bas(Forms.Al<DataGridView>(Liste.Gv(form).GridControl, "Tablo"), Keys.F5);
                // The count label and row count match the new SQL count, and the TP-F5 row is
                // found.
                Assert.Equal($"{adet}|{adet}|True", Ui.Run(() => $"{Forms.Al<Control>(form, "lblKayitSayisi").Text}|{Liste.Gv(form).RowCount}|{Forms.Satir(Liste.Gv(form), "SERI_NO", "TP-F5") >= 0}"));
            }
            finally
            {
                Liste.Kapat(form);
                Sql.Yaz("DELETE FROM ZEN_TUP_KIMLIK_KARTI WHERE SERI_NO = @p0", "TP-F5");
            }
        }
    }
}
