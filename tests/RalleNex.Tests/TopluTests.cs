/*
 * Drives the bulk barcode and bulk price screens on the UI thread and checks the database
 * afterwards. Barcode tests type a prefix into txtYeniBarkod, tick rows with Sec and press
 * btnGuncelle, then read LG_001_UNITBARCODE and UsedBarcodes; finally blocks close the form and
 * delete every row with that prefix. Price tests open their screen through FiyatEkrani, which
 * snapshots cards 1 and 2 first, and FiyatlariGeriYaz writes that snapshot back. Some tests call
 * private members such as createEan13 and IsValidEAN13 on a form built without Forms.Ac.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrabeNor;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace RalleNex.Tests
{
    /// <summary>
    /// The bulk screens: barcodes for products (frmUrunBarkodToplu) and variants
    /// (frmUrunBarkodVaryantlı), prices (frmUrunFiyatToplu). Each test restores what it wrote.
    /// </summary>
    [Collection("db")]
    public class TopluTests
    {
        /// <summary>
        /// Fields of a row are joined by "/" and rows by ","; for example, the rows
        /// (1,2,4242000000017) and (2,3,4242000000024) give "1/2/4242000000017,2/3/4242000000024".
        /// </summary>
        static string Satirlar(string sql, params object[] p) => string.Join(",", Sql.Oku(sql, p).Select(s => string.Join("/", s)));

        static void Sec(Form form, string alan, params int[] degerler) => Ui.Run(() =>
        {
            GridView gv = Forms.Al<GridView>(form, "gridView1");
            // Each value's row is found by Forms.Satir and ticked in turn, so several rows can be
            // passed.
            foreach (int d in degerler) gv.SelectRow(Forms.Satir(gv, alan, d));
        });

        static void BarkodlariSil(string onEk)
        {
            // Both tables are cleared by prefix so that a rerun starts again from the same next
            // number.
            Sql.Yaz("DELETE FROM LG_001_UNITBARCODE WHERE BARCODE LIKE @p0", onEk + "%");
            Sql.Yaz("DELETE FROM UsedBarcodes WHERE HamBarcode LIKE @p0", onEk + "%");
        }

        [Fact]
        public void Toplu_barkod_iki_sayfada_secilen_urunlere_siradaki_EAN13()
        {
            frmUrunBarkodToplu form = Forms.Ac(() => new frmUrunBarkodToplu());
            try
            {
                // page mode, two products a page: ROW_ID 2 on page 1, ROW_ID 3 on page 2
                Forms.Tikla(form, "SayfaListeMod");
                Ui.Run(() => Forms.Al<Control>(form, "txtVerisayısı").Text = "2");
                Sec(form, "ROW_ID", 2);
                // The pager button captioned "2" moves to page 2; the tick on ROW_ID 2 must
                // survive the page change for that product to be updated too.
                Ui.Run(() => ((Button)Forms.Al<Control>(form, "flowLayoutPanel1").Controls["2"]).PerformClick());
                Sec(form, "ROW_ID", 3);
                Ui.Run(() => Forms.Al<Control>(form, "txtYeniBarkod").Text = "4242");
                Assert.Equal(new[] { "Barkod Güncelleme Başarılı" }, Forms.Tikla(form, "btnGuncelle"));
                // The EAN-13 check digit of the first raw code 424200000001 comes from odd
                // positions 4+4=8 and even positions (2+2+1)×3=15; the sum is 23, so the digit is
                // 7. The next raw code, 424200000002, gives 8+18=26 and a check digit of 4.
                Assert.Equal("1/2/4242000000017,2/3/4242000000024", Satirlar("SELECT ITEMREF, ITMUNITAREF, BARCODE FROM LG_001_UNITBARCODE WHERE BARCODE LIKE '4242%' ORDER BY BARCODE"));
                // Each full code is stored with its 12-digit raw form, in the order the codes were
                // given.
                Assert.Equal("4242000000017/424200000001,4242000000024/424200000002", Satirlar("SELECT Barcode, HamBarcode FROM UsedBarcodes WHERE HamBarcode LIKE '4242%' ORDER BY ID"));
                // The label shows the last code handed out, here the second product's.
                Assert.Equal("4242000000024", Ui.Run(() => Forms.Al<Control>(form, "lblSonVerilenBarkod").Text));
            }
            finally { Forms.Kapat(form); BarkodlariSil("4242"); }
        }

        [Fact]
        public void Varyantli_barkod_secilen_varyanta_siradaki_EAN13()
        {
            frmUrunBarkodVaryantlı form = Forms.Ac(() => new frmUrunBarkodVaryantlı());
            try
            {
                // Only the variant with VARIANTREF 2 is ticked, and its ITEMREF 8 and unit 9 go
                // into the barcode row.
                Sec(form, "VARIANTREF", 2);
                Ui.Run(() => Forms.Al<Control>(form, "txtYeniBarkod").Text = "4343");
                Assert.Equal(new[] { "Barkod Güncelleme Başarılı" }, Forms.Tikla(form, "btnGuncelle"));
                Assert.Equal("8/9/2/4343000000011", Satirlar("SELECT ITEMREF, ITMUNITAREF, VARIANTREF, BARCODE FROM LG_001_UNITBARCODE WHERE BARCODE LIKE '4343%'"));
                Assert.Equal("4343000000011/434300000001", Satirlar("SELECT Barcode, HamBarcode FROM UsedBarcodes WHERE HamBarcode LIKE '4343%'"));
                Assert.Equal("4343000000011", Ui.Run(() => Forms.Al<Control>(form, "lblSonVerilenBarkod").Text));
            }
            finally { Forms.Kapat(form); BarkodlariSil("4343"); }
        }

        [Theory]
        [InlineData(typeof(frmUrunBarkodToplu))]
        [InlineData(typeof(frmUrunBarkodVaryantlı))]
        public void Bos_baslangic_reddedilir(Type ekran)
        {
            // UsedBarcodes is counted before and after to show that a refused click records no
            // code.
            string once = Sql.Deger("SELECT COUNT(*) FROM UsedBarcodes");
            Form form = Forms.Ac(() => (Form)Activator.CreateInstance(ekran));
            try
            {
                // A row is ticked but txtYeniBarkod stays empty, so only the missing prefix can
                // cause the refusal.
                Sec(form, "ROW_ID", 1);
                Assert.Equal(new[] { "Geçersiz barkod değeri. Başlangıç barkod değeri girilmelidir." }, Forms.Tikla(form, "btnGuncelle"));
                Assert.Equal(once, Sql.Deger("SELECT COUNT(*) FROM UsedBarcodes"));
            }
            finally { Forms.Kapat(form); }
        }

        /// <summary>The page-size box: a '.' is refused, and 0 keeps one row a page for Yenile; page 1 has no "&lt;&lt;" button.</summary>
        [Theory]
        [InlineData(typeof(frmUrunBarkodToplu))]
        [InlineData(typeof(frmUrunBarkodVaryantlı))]
        [InlineData(typeof(frmUrunFiyatToplu))]
        public void Sayfa_boyu_kutusu_ve_sayfalar(Type ekran)
        {
            Form form = Forms.Ac(() => (Form)Activator.CreateInstance(ekran));
            try
            {
                Control kutu = Ui.Run(() => Forms.Al<Control>(form, "txtVerisayısı"));
                // The handler is called directly with a '.' key; Handled set to true means the
                // character never reaches the box.
                KeyPressEventArgs nokta = new KeyPressEventArgs('.');
                Ui.Run(() => Forms.Cagir(form, "txtVerisayısı_KeyPress", kutu, nokta));
                Assert.True(nokta.Handled);
                Forms.Tikla(form, "SayfaListeMod");
                // With "0", Yenile still shows one row per page rather than none.
                Ui.Run(() => kutu.Text = "0");
                Forms.Tikla(form, "btnYenile");
                Assert.Equal(1, Ui.Run(() => Forms.Al<GridView>(form, "gridView1").RowCount));
                // Page 1 is current after Yenile, so no "<<" button is offered.
                Assert.DoesNotContain("<<", Ui.Run(() => Forms.Al<Control>(form, "flowLayoutPanel1").Controls.Cast<Control>().Select(b => b.Text).ToList()));
            }
            finally { Forms.Kapat(form); }
        }

        /// <summary>createEan13 of both screens: a new prefix, passing over the unit barcodes, going on from UsedBarcodes.</summary>
        [Theory]
        [InlineData(typeof(frmUrunBarkodToplu))]
        [InlineData(typeof(frmUrunBarkodVaryantlı))]
        public void Ean13_baslangic_cakisma_ve_devam(Type ekran)
        {
            // Created through Ui.Run and disposed at the end, the form only serves as a holder for
            // createEan13 and its hamBarcode field.
            Form form = Ui.Run(() => (Form)Activator.CreateInstance(ekran));
            // hamBarcode is read as a long, so a leading zero drops out: "0869" gives 86900000001,
            // while the code itself keeps 0869000000010.
            Func<string, string> yeni = onEk => Forms.Cagir(form, "createEan13", onEk, null) + "|" + Forms.Al<long>(form, "hamBarcode");
            try
            {
                Assert.Equal("1230000000017|123000000001", yeni("123")); // padded, cut to 11 digits, a final 1 and the check digit
                Assert.Equal("8690000000050|869000000005", yeni("869")); // ...01 to ...04 are the sample's unit barcodes
                Assert.Equal("0869000000010|86900000001", yeni("0869")); // a leading zero stays in the code
                // Marks the first code of each prefix as used; the raw values are stored as
                // strings, so "086900000001" keeps its zero.
                Sql.Yaz("INSERT INTO UsedBarcodes (Barcode, HamBarcode) VALUES (@p0, @p1)", "1230000000017", "123000000001");
                Sql.Yaz("INSERT INTO UsedBarcodes (Barcode, HamBarcode) VALUES (@p0, @p1)", "8690000000012", "869000000001");
                Sql.Yaz("INSERT INTO UsedBarcodes (Barcode, HamBarcode) VALUES (@p0, @p1)", "0869000000010", "086900000001");
                // 123 moves on to raw code 123000000002, with odd 4 plus even (2+2)×3=12, a sum of
                // 16 and a check digit of 4. 869 stays at ...05, which already lay past the used
                // numbers.
                Assert.Equal("1230000000024|123000000002", yeni("123"));
                Assert.Equal("8690000000050|869000000005", yeni("869"));
                Assert.Equal("0869000000027|86900000002", yeni("0869"));
            }
            finally
            {
                // Only the three rows inserted here are deleted, matched by raw value.
                Sql.Yaz("DELETE FROM UsedBarcodes WHERE HamBarcode IN (@p0, @p1, @p2)", "123000000001", "869000000001", "086900000001");
                Ui.Run(form.Dispose);
            }
        }

        [Fact]
        public void Varyant_EAN13_uretimi_ve_dogrulamasi()
        {
            Form form = Ui.Run(() => new frmUrunBarkodVaryantlı());
            try
            {
                // Pads "869" to twelve digits without the final 1. For 869000000000, 8+9=17 plus
                // 6×3=18 gives 35, so the check digit is 5.
                Assert.Equal("8690000000005", Forms.Cagir(form, "GenerateEAN13Barcode", "869"));
                // The first code has the right check digit: 17+(6+1)×3=38, so 2. The second has a
                // wrong one, the third has only 12 digits and the last holds a letter.
                Assert.Equal(new[] { true, false, false, false }, new[] { "8690000000012", "8690000000013", "869000000001", "86900000000A2" }
                    .Select(b => (bool)Forms.Cagir(form, "IsValidEAN13", b)));
            }
            finally { Ui.Run(form.Dispose); }
        }

        #region Toplu fiyat

        /// <summary>The price cards FYT001 (125.5) and FYT002 (310) the price tests change.</summary>
        static readonly List<object[]> fiyatKartlari = new List<object[]>();

        /// <summary>
        /// [0][0] is the first field of the first row, converted to double.
        /// </summary>
        static double Fiyat(int kart) => Convert.ToDouble(Sql.Oku("SELECT PRICE FROM LG_001_PRCLIST WHERE LOGICALREF = @p0", kart)[0][0]);

        static frmUrunFiyatToplu FiyatEkrani()
        {
            // The snapshot is taken before the form opens, in the order PRICE,
            // CAPIBLOCK_MODIFIEDDATE, LOGICALREF, which FiyatlariGeriYaz passes as @p0 to @p2.
            fiyatKartlari.Clear();
            fiyatKartlari.AddRange(Sql.Oku("SELECT PRICE, CAPIBLOCK_MODIFIEDDATE, LOGICALREF FROM LG_001_PRCLIST WHERE LOGICALREF IN (1, 2)"));
            return Forms.Ac(() => new frmUrunFiyatToplu());
        }

        static void FiyatlariGeriYaz(Form form)
        {
            // The form is closed before the saved prices are written back.
            Forms.Kapat(form);
            foreach (object[] k in fiyatKartlari)
                Sql.Yaz("UPDATE LG_001_PRCLIST SET PRICE = @p0, CAPIBLOCK_MODIFIEDDATE = @p1 WHERE LOGICALREF = @p2", k);
        }

        /// <summary>Fiyat (an amount) or Yuzde (a percentage); Artis, Dusus or Girilen (the amount as the price); rounding Yuksek, Dusuk or none (null).</summary>
        static List<string> Guncelle(Form form, string tur, string yon, string deger, string yuvarla)
        {
            // Example: Guncelle(form, "Yuzde", "Artis", "10", "Dusuk") checks rdrYuzde, rdrArtis,
            // chkYuvarla and rdrDusuk and writes "10" into txtYuzde; the texts shown by
            // btnGuncelle are returned.
            Ui.Run(() =>
            {
                Forms.Al<RadioButton>(form, "rdr" + tur).Checked = true;
                Forms.Al<RadioButton>(form, "rdr" + yon).Checked = true;
                Forms.Al<CheckBox>(form, "chkYuvarla").Checked = yuvarla != null;
                if (yuvarla != null) Forms.Al<RadioButton>(form, "rdr" + yuvarla).Checked = true;
                Forms.Al<Control>(form, tur == "Fiyat" ? "txtYeniFiyat" : "txtYuzde").Text = deger;
            });
            return Forms.Tikla(form, "btnGuncelle");
        }

        [Fact]
        public void Toplu_fiyat_secilen_kartlara_yeni_fiyat()
        {
            frmUrunFiyatToplu form = FiyatEkrani();
            try
            {
                // The two fields must show the captions "Birim ID" and "Birim Set Adı".
                Assert.Equal("Birim ID|Birim Set Adı", Ui.Run(() => string.Join("|", new[] { "ITMUNITA_LOGICALREF", "UNITSET_NAME" }.Select(a => Forms.Al<GridView>(form, "gridView1").Columns[a].Caption))));
                Sec(form, "LOGICALREF", 1, 2);
                // Girilen takes the typed amount as the price, so both ticked cards end at 99.
                Assert.Equal(new[] { "Fiyat Güncelleme Başarılı" }, Guncelle(form, "Fiyat", "Girilen", "99", null));
                Assert.Equal(new[] { 99.0, 99.0 }, new[] { Fiyat(1), Fiyat(2) });
            }
            finally { FiyatlariGeriYaz(form); }
        }

        [Fact]
        public void Toplu_fiyat_hucre_duzenlemesi_o_satiri_kaydeder()
        {
            frmUrunFiyatToplu form = FiyatEkrani();
            try
            {
                List<string> mesajlar = Forms.Mesajlar(() =>
                {
                    GridView gv = Forms.Al<GridView>(form, "gridView1");
                    // The edit goes straight into the DataGridView named Tablo inside the grid
                    // control, in the column whose Tag is the PRICE GridColumn.
                    DataGridView tablo = Forms.Al<DataGridView>(gv.GridControl, "Tablo");
                    DataGridViewColumn fiyat = tablo.Columns.Cast<DataGridViewColumn>().Single(c => (c.Tag as DevExpress.XtraGrid.Columns.GridColumn)?.FieldName == "PRICE");
                    tablo.Rows[Forms.Satir(gv, "LOGICALREF", 2)].Cells[fiyat.Index].Value = "77";
                }, 1000);
                Assert.Equal(new[] { "Fiyat Güncelleme Başarılı" }, mesajlar);
                // Only card 2 changes; commas become dots so the check reads the same under any
                // decimal separator.
                Assert.Equal("125.5|77", $"{Fiyat(1)}|{Fiyat(2)}".Replace(',', '.'));
            }
            finally { FiyatlariGeriYaz(form); }
        }

        /// <summary>The new price of FYT001 (125.5): an amount up or down, a percentage with the chosen rounding (up or down, whatever the direction) or none.</summary>
        [Theory]
        [InlineData("Fiyat", "Artis", null, 135.5)]
        [InlineData("Fiyat", "Dusus", null, 115.5)]
        [InlineData("Yuzde", "Artis", null, 138.05)]
        [InlineData("Yuzde", "Artis", "Dusuk", 138)]
        [InlineData("Yuzde", "Dusus", null, 112.95)]
        [InlineData("Yuzde", "Dusus", "Yuksek", 113)]
        public void Fiyat_yuzde_ve_yuvarlama_kurallari(string tur, string yon, string yuvarla, double beklenen)
        {
            frmUrunFiyatToplu form = FiyatEkrani();
            try
            {
                Sec(form, "LOGICALREF", 1);
                Assert.Equal(new[] { "Fiyat Güncelleme Başarılı" }, Guncelle(form, tur, yon, "10", yuvarla));
                // Worked values from 125.5 and 10: by amount, 135.5 up and 115.5 down. By
                // percentage, 125.5×1.10=138.05, or 138 rounded down, and 125.5×0.90=112.95, or
                // 113 rounded up. A precision of 6 absorbs floating-point error.
                Assert.Equal(beklenen, Fiyat(1), 6);
            }
            finally { FiyatlariGeriYaz(form); }
        }

        /// <summary>No row selected, a price that would not change, a card without price, a percentage that is no number: nothing is saved.</summary>
        [Theory]
        [InlineData(-1, "Fiyat", "Girilen", "99", "Herhangi bir seçim yapılmadı!")]
        [InlineData(1, "Fiyat", "Artis", "0", "Lütfen Güncelleme Seçeneğini kontrol ediniz...")]
        [InlineData(0, "Yuzde", "Artis", "10", "Eski Fiyat Sıfır Olamaz")]
        [InlineData(1, "Yuzde", "Artis", "on", "Geçersiz fiyat değeri")]
        public void Fiyat_guncellemesi_reddedilir(int kart, string tur, string yon, string deger, string mesaj)
        {
            frmUrunFiyatToplu form = FiyatEkrani();
            string once = Satirlar("SELECT PRICE FROM LG_001_PRCLIST ORDER BY LOGICALREF");
            try
            {
                // kart -1 ticks nothing; 0 ticks the row with LOGICALREF 0.
                if (kart >= 0) Sec(form, "LOGICALREF", kart);
                Assert.Equal(new[] { mesaj }, Guncelle(form, tur, yon, deger, null));
                // Gives any write still under way time to land before the prices are compared with
                // the earlier list.
                Thread.Sleep(500);
                Assert.Equal(once, Satirlar("SELECT PRICE FROM LG_001_PRCLIST ORDER BY LOGICALREF"));
            }
            finally { FiyatlariGeriYaz(form); }
        }

        [Fact]
        public void Fiyat_kaydi_hata_verirse_basari_bildirilmez()
        {
            frmUrunFiyatToplu form = FiyatEkrani();
            try
            {
                Sec(form, "LOGICALREF", 1, 2);
                // With the procedure dropped, the save has to fail: exactly one message must
                // appear, not the success text, and neither price may move. The finally block runs
                // openDatabaseMetod again, as StandIn does at start, before restoring prices.
                Sql.Yaz("DROP PROCEDURE BRC_001_01_ITEMS_PRICE_ASSIGNMENT");
                List<string> mesajlar = Guncelle(form, "Fiyat", "Girilen", "99", null);
                Assert.Single(mesajlar);
                Assert.NotEqual("Fiyat Güncelleme Başarılı", mesajlar[0]);
                Assert.Equal("125.5|310", $"{Fiyat(1)}|{Fiyat(2)}".Replace(',', '.'));
            }
            finally { Assert.True(new LandeRia.Business.View.BllGiris().openDatabaseMetod().Result); FiyatlariGeriYaz(form); }
        }

        #endregion
    }
}
