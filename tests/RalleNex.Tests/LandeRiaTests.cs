/*
 * Runs the LandeRia business classes against the sample rows of the shared database, checking
 * paging, counts, lookups by ROW_ID, search, the filter switch, the scale lists, and
 * add-change-delete round trips. Results are flattened to strings: L sorts values ordinally so
 * rows that arrive in any order compare equal, and Ozet joins five results with " | ". Write tests
 * delete what they add in finally, then check that counts are back to the sample values, because
 * every class in the db collection shares one database. The web helpers run against an HttpContext
 * built in memory by Baglam.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using LandeRia;
using LandeRia.Business.Other;
using LandeRia.Business.View;
using MELVEREX.Model;
using Newtonsoft.Json;
using Xunit;

namespace RalleNex.Tests
{
    /// <summary>The LandeRia business jobs over the stand-in's sample data (hostdata.sql) and firstrun.sql's views.</summary>
    [Collection("db")]
    public class LandeRiaTests
    {
        /// <summary>
        /// R(1, 2) gives a List&lt;long&gt; holding 1 and 2, the form the by-id methods take.
        /// </summary>
        static List<long> R(params long[] rowId) => rowId.ToList();

        /// <summary>The rows' values, sorted (several jobs return their rows through PLINQ, in no fixed order).</summary>
        static string L<T>(IEnumerable<T> satirlar, Func<T, object> alan) =>
            string.Join(",", satirlar.Select(x => Convert.ToString(alan(x), CultureInfo.InvariantCulture)).OrderBy(s => s, StringComparer.Ordinal));

        /// <summary>page | all rows | rows by ROW_ID | count | search</summary>
        static string Ozet<T>(Func<T, object> alan, IEnumerable<T> sayfa, IEnumerable<T> tum, IEnumerable<T> idIle, long sayi, IEnumerable<T> arama) =>
            $"{L(sayfa, alan)} | {tum.Count()} | {L(idIle, alan)} | {sayi} | {L(arama, alan)}";

        /// <summary>
        /// A second setup run must succeed and leave the products view at 11 rows under filter 2,
        /// which lists all rows.
        /// </summary>
        [Fact]
        public void Firstrun_yeniden_calisir()
        {
            Assert.True(new BllGiris().openDatabaseMetod().Result);
            Assert.Equal(11, new BllViewUrunler().UrunlerCount(2));
        }

        [Fact]
        public void View_siniflari_sayfa_tum_id_sayi_arama()
        {
            var m = new BllViewMusteriler(); var f = new BllViewFaturalar(); var i = new BllViewIrsaliye(); var s = new BllViewSiparis();
            var sa = new BllViewSatin(); var se = new BllViewSeri(); var t = new BllViewTup(); var ub = new BllViewUnitBarcode();
            var b = new BllViewUrunBarkod(); var bv = new BllViewUrunBarkodVaryantlı(); var fi = new BllViewUrunFiyat();
            var u = new BllViewUrunler(); var v = new BllViewVaryant(); var k = new BllViewCampaign();
            // Each expected line pairs with one call below, in the same order. Entries for classes
            // without a search or by-id method have fewer parts. L sorts but keeps duplicates, so
            // a value that repeats in a result must repeat here too.
            Assert.Equal(new[]
            {
                "Anadolu Gıda Tedarik | 3 | Deniz Gaz A.Ş. | 3 | Deniz Gaz A.Ş.",
                "FTR000002 | 2 | FTR000001 | 2 | FTR000001",
                "IRS000001,IRS000002,IRS000002 | 4 | IRS000001 | 4 | IRS000002,IRS000002",
                "SIP000002 | 2 | SIP000001 | 2 | SIP000002",
                "Kaya Tuzu 750 g | 2 | Beyaz Peynir | 2 | Beyaz Peynir",
                "SN-0001 | 2 | LOT-2024-01 | 2 | SN-0001",
                "TP-2021-0003 | 3 | TP-2019-0001 | 3 | TP-2021-0003",
                "8690000000043 | 7",
                "2700001,2800002 | 6 | 8690000000012 | 6 | 2800002",
                "Oksijen Tüpü 40 L,Pamuklu Tişört | 10 | Pamuklu Tişört,Siyah Çay 1 kg | 10",
                "Kırmızı / M | 1 | Kırmızı / M | 1 | Kırmızı / M",
                "Mavi / L | 2 | Mavi / L | 2",
                "0,289.9,350,375,420 | 12 | 90 | 12 | 0,125.5,90",
                "Kangal Sucuk,Kaşar Peyniri,Kaşar Peyniri | 11 | Siyah Çay 1 kg,Siyah Çay 1 kg,Toz Şeker 5 kg | 11 | Beyaz Peynir,Kaşar Peyniri,Kaşar Peyniri",
                "Mavi / L | 2 | Kırmızı / M | 2 | Kırmızı / M",
                "Ocak Çay İndirimi | 1 | Ocak Çay İndirimi | 1 | Ocak Çay İndirimi",
            }, new[]
            {
                Ozet(x => x.DEFINITION_, m.Musteriler(2, 2, 3, 2), m.TumMusteriler(2), m.MusteriId(R(2), 2), m.MusterilerlerCount(2), m.MusteriAra("bornova")),
                Ozet(x => x.FICHENO, f.Faturalar(1, 1, 2, 2), f.TumFaturalar(2), f.FaturaId(R(2)), f.FaturaCount(2), f.faturaAra("yıldız")),
                Ozet(x => x.FICHENO, i.Irsaiye(3, 1, 4, 2), i.TumIrsaliye(2), i.IrsaliyeId(R(4), 2), i.IrsaliyeCount(2), i.IrsaliyeAra("konya")),
                Ozet(x => x.FICHENO, s.Siparisler(1, 2, 2, 2), s.TumSiparisler(2), s.SiparisId(R(1), 2), s.SiparislerCount(2), s.SiparisAra("TÜP")),
                Ozet(x => x.NAME, sa.Satin(1, 1, 2, 2), sa.TumSatin(2), sa.SatinId(R(2), 2), sa.SatinCount(2), sa.satinAra("2700001")),
                Ozet(x => x.SL_CODE, se.Series(1, 2, 2, 2), se.TumSeri(2), se.SeriId(R(1), 2), se.SeriCount(2), se.seriAra("şube")),
                Ozet(x => x.SERI_NO, t.GetTup(2, 2, 3, 2), t.TumTupler(2), t.TupId(R(1), 2), t.TupSayisi(2), t.TupAra("ege")),
                $"{L(ub.Barkodlar(3, 3, "", 7, 0), x => x.BARCODE)} | {ub.TumBarkodlar(0).Count}",
                Ozet(x => x.BARCODE, b.BarkodluUrunlerSayfa(2, 2, ""), b.BarkodluUrunlerListe(""), b.UrunIdBarkod(R(1, 2), ""), b.barkodCount(""), b.itemAra("kaşar", "")),
                $"{L(b.BarkodluUrunlerTopluSayfa(4, 3, ""), x => x.NAME)} | {b.BarkodluUrunlerTopluListe("").Count} | {L(b.UrunIdBarkodToplu(R(2, 9), ""), x => x.NAME)} | {b.barkodTopluCount("")}",
                Ozet(x => x.V_NAME, bv.BarkodluUrunlerSayfa(1, 1, ""), bv.BarkodluUrunlerListe(""), bv.UrunIdBarkod(R(1, 2), ""), bv.barkodCount(""), bv.itemAra("tişört869", "")),
                $"{L(bv.BarkodluUrunlerTopluSayfa(1, 2, ""), x => x.V_NAME)} | {bv.BarkodluUrunlerTopluListe("").Count} | {L(bv.UrunIdBarkodToplu(R(2), ""), x => x.V_NAME)} | {bv.barkodTopluCount("")}",
                Ozet(x => x.PRICE, fi.UrunFiyatSayfa(5, 2, "", 12), fi.UrunFiyatListe(""), fi.UrunFiyatId(R(2), ""), fi.UrunFiyatListeCount(""), fi.itemAra("çay", "")),
                Ozet(x => x.NAME, u.Urunler(3, 2, 6, 1), u.TumUrunler(2), u.UrunId(R(1, 2, 3), 2), u.UrunlerCount(2), u.itemAra("peynir")),
                Ozet(x => x.V_NAME, v.Varyantlar(1, 2, 2, 0), v.Tumvaryantlar(0), v.VaryantId(R(1), 0), v.varyantlarCount(0), v.varyantAra("krm")),
                Ozet(x => x.MAIN_NAME, k.KampanyaSayfa(1, 1, "", 1), k.KampanyaListe(""), k.KampanyaId(R(1), ""), k.KampanyaListeCount(""), k.itemAra("çay", "")),
            });
        }

        /// <summary>customWhereQery: 0 without price / not printed, 1 with price / printed, 2 all.</summary>
        [Theory]
        [InlineData(0, "5/0 5 5 | Siyah Çay 1 kg", "TP-2020-0002,TP-2021-0003 | 2 2 | TP-2020-0002")]
        [InlineData(1, "6/6 6 6 | Siyah Çay 1 kg,Toz Şeker 5 kg", "TP-2019-0001 | 1 1 | TP-2019-0001")]
        [InlineData(2, "11/6 11 11 | Siyah Çay 1 kg,Siyah Çay 1 kg,Toz Şeker 5 kg", "TP-2019-0001,TP-2020-0002,TP-2021-0003 | 3 3 | TP-2019-0001,TP-2020-0002")]
        public void Urun_ve_tup_suzgecleri(int filtre, string urunler, string tupler)
        {
            var u = new BllViewUrunler(); var t = new BllViewTup();
            // Page size 20 with a total of 11 fits every row on page 1, so sayfa.Count is the
            // whole filtered count.
            var sayfa = u.Urunler(20, 1, 11, filtre);
            // Gives page rows/priced rows, the full list count, the count method, then the names
            // of ROW_IDs 1 to 3 that pass the filter. Filter 0 gives 5/0 and filter 1 gives 6/6,
            // and the two add up to filter 2's 11.
            Assert.Equal(urunler, $"{sayfa.Count}/{sayfa.Count(x => x.PRICE > 0)} {u.TumUrunler(filtre).Count} {u.UrunlerCount(filtre)} | {L(u.UrunId(R(1, 2, 3), filtre), x => x.NAME)}");
            // The three sample cards split the same way: two under filter 0 and one under filter
            // 1.
            Assert.Equal(tupler, $"{L(t.GetTup(20, 1, 3, filtre), x => x.SERI_NO)} | {t.TumTupler(filtre).Count} {t.TupSayisi(filtre)} | {L(t.TupId(R(1, 2), filtre), x => x.SERI_NO)}");
        }

        [Fact]
        public void Sayfalama_sinirlari_ve_arama_metni_parametre()
        {
            var u = new BllViewUrunler();
            Assert.Equal("Oksijen Tüpü 40 L", L(u.Urunler(5, 9, 11, 2), x => x.NAME)); // past the total: the last page
            // A page size of 0 yields no rows.
            Assert.Empty(u.Urunler(0, 1, 11, 2));
            // The search text must be matched as a plain value; this string matches no product
            // name, so the result is empty.
            Assert.Empty(u.itemAra("x' OR 1=1 --"));
        }

        [Fact]
        public void Terazi_listeleri()
        {
            var u = new BllViewUrunler();
            // Invariant culture keeps the decimal point, so 289.9 never prints with a comma.
            Func<BRC_001_01_ITEMS, object> fiyatli = x => x.NAME + " " + x.PRICE.ToString(CultureInfo.InvariantCulture);
            // true lists the scale items with their prices and false lists the same three names.
            Assert.Equal("Beyaz Peynir 289.9,Kangal Sucuk 420,Kaşar Peyniri 375", L(u.TumUrunlerTerazi("", true), fiyatli));
            Assert.Equal("Beyaz Peynir,Kangal Sucuk,Kaşar Peyniri", L(u.TumUrunlerTerazi("", false), x => x.NAME));
            // pages of the whole scale list, as UrunlerCountTerazi counts it
            Assert.Equal("Beyaz Peynir 289.9,Kaşar Peyniri 375 | Kangal Sucuk 420", $"{L(u.UrunlerTerazi(2, 1, "", true), fiyatli)} | {L(u.UrunlerTerazi(2, 2, "", true), fiyatli)}");
            // With one row per page, page 2 holds exactly one product.
            Assert.Equal("Kaşar Peyniri", L(u.UrunlerTerazi(1, 2, "", false), x => x.NAME));
            // Three ids give two rows, so an id outside the chosen scale list returns nothing; the
            // same cheese shows 375 here and 350 under false.
            Assert.Equal("Beyaz Peynir 289.9,Kaşar Peyniri 375", L(u.UrunIdTerazi(R(1, 6, 8), "", true), fiyatli));
            Assert.Equal("Beyaz Peynir 289.9,Kaşar Peyniri 350", L(u.UrunIdTerazi(R(1, 6, 7), "", false), fiyatli));
            // Both flags count the three scale items named above.
            Assert.Equal(new[] { 3, 3 }, new[] { u.UrunlerCountTerazi("", true), u.UrunlerCountTerazi("", false) });
        }

        [Fact]
        public void UnitBarcode_ekle_guncelle_sil_urun_listesinde_gorunur()
        {
            var b = new BllViewUnitBarcode(); var u = new BllViewUrunler();
            // With LOGICALREF left at 0 the call inserts and returns the stored entity with its
            // new key; called again with that key, it updates.
            var barkod = b.EkleGuncelle(new LG_001_UNITBARCODE { ITEMREF = 4, ITMUNITAREF = 5, UNITLINEREF = 1, VARIANTREF = 0, LINENR = 1, BARCODE = "8690000000050" });
            try
            {
                // The sample holds seven barcodes, so a newly inserted key is greater than 7.
                Assert.True(barkod.LOGICALREF > 7);
                // The barcode appears on product ROW_ID 5 in the products view, which reads it
                // from this table.
                Assert.Equal("8690000000050", u.UrunId(R(5), 2).Single().BARCODE);
                barkod.BARCODE = "8690000000067";
                b.EkleGuncelle(barkod);
                Assert.Equal("8690000000067", u.UrunId(R(5), 2).Single().BARCODE);
            }
            finally { b.Sil(barkod.LOGICALREF); }
            // After the delete the product row carries no barcode, and the count is back to the
            // sample's 7.
            Assert.Null(u.UrunId(R(5), 2).Single().BARCODE);
            Assert.Equal(7, b.TumBarkodlar(0).Count);
        }

        [Fact]
        public void Kampanya_ve_satiri_ekle_guncelle()
        {
            var k = new Bll_LG_001_CAMPAIGN(); var l = new Bll_LG_001_CMPGNLINE(); var view = new BllViewCampaign();
            // The sample campaign and its line are read first, to fix the starting state.
            Assert.Equal("Ocak Çay İndirimi", k.kampanyalar(1).NAME);
            Assert.Equal("P1 * 0.10", l.kampanyalar(1).FORMULA);
            // The returned LOGICALREF links the new line to this campaign through CAMPCARDREF.
            var yeni = k.EkleGuncelle(new LG_001_CAMPAIGN { ACTIVE = 0, CARDTYPE = 1, CODE = "KMP002", NAME = "Şubat Şeker" });
            var satir = l.EkleGuncelle(new LG_001_CMPGNLINE { CAMPCARDREF = yeni.LOGICALREF, LINENR = 1, CONDITEMCODE = "URN002", FORMULA = "P1 * 0.05" });
            try
            {
                satir.FORMULA = "P1 * 0.07";
                l.EkleGuncelle(satir);
                // The view joins campaign, line and item: condition code URN002 resolves to its
                // item name, and the updated formula shows instead of the inserted one.
                var kayit = view.KampanyaId(R(yeni.LOGICALREF), "").Single();
                Assert.Equal("Şubat Şeker|Toz Şeker 5 kg|P1 * 0.07", $"{kayit.MAIN_NAME}|{kayit.ITEM_NAME}|{kayit.LINE_FORMULA}");
            }
            finally { l.Delete(satir); k.Delete(yeni); }
            // The line is deleted before the campaign it points to; afterwards the view lists only
            // the sample campaign again.
            Assert.Equal(1, view.KampanyaListeCount(""));
        }

        [Fact]
        public void Tup_basildi_isareti_ve_yeni_kart()
        {
            var t = new BllViewTup(); var z = new BllZenTupKimlikKarti();
            // The printable row for card 2, which also carries the fields of the card itself.
            var satir = t.TupYazdir(2).Single();
            foreach (var basildi in new[] { 1, 0 })
            {
                // as the label screen does: the view row's flag changed and copied by name into the table entity
                satir.BARKOD_BASILDI = basildi;
                // The JSON round trip copies each property with a matching name from the view row
                // into the table entity, so the update writes the card's other columns unchanged.
                z.EkleGuncelle(JsonConvert.DeserializeObject<ZEN_TUP_KIMLIK_KARTI>(JsonConvert.SerializeObject(satir)));
                // TupSayisi(1) counts printed cards: flag 1 gives 2 and flag 0 gives 1. The loop
                // ends on 0, which puts the sample state back.
                Assert.Equal(1 + basildi, t.TupSayisi(1));
            }
            // The update must have kept the card's other values, here its serial field and last
            // price.
            Assert.Equal("ENT-446|450", $"{t.TupYazdir(2).Single().SERI_NO_ENT}|{t.TupYazdir(2).Single().SON_VERILIS_FIYATI}");
            // Only stock, owner and serial are given; the view fills the stock name and owner name
            // through its joins.
            var yeni = z.EkleGuncelle(new ZEN_TUP_KIMLIK_KARTI { TUP_STOK_ID = 9, TUP_SAHIBI_ID = 1, SERI_NO = "TP-2024-0004" });
            try { Assert.Equal("Oksijen Tüpü 40 L|Yıldız Market Ltd. Şti.", $"{t.TupYazdir(yeni.ID).Single().TUP_STOK_ADI}|{t.TupYazdir(yeni.ID).Single().TUP_SAHIBI}"); }
            finally { z.DeleteByKey(yeni.ID); }
            // After the delete, the all-cards count is back to the sample's 3.
            Assert.Equal(3, t.TupSayisi(2));
        }

        [Fact]
        public void Satici_ve_fiyat_kartlari()
        {
            var sls = new BllSlsman(); var p = new BllPriceList();
            // -1 returns every salesman (two in the sample), and a ROW_ID returns just that one.
            Assert.Equal(2, sls.Slsman(-1).Count);
            Assert.Equal("Ahmet Yılmaz|Y01|OZ01", string.Join("|", sls.Slsman(1).Select(x => $"{x.DEFINITION_}|{x.CYPHCODE}|{x.SPECODE}")));
            // Price("") lists all 8 price cards and "Y02" narrows them by code. GetLastPrcCode
            // gives FYT008 for "" and null for an unknown code, shown here as "-".
            Assert.Equal("8 FYT006 FYT008 8 -", $"{p.Price("").Count} {L(p.Price("Y02"), x => x.CODE)} {p.GetLastPrcCode("")} {p.PriceCount("")} {p.GetLastPrcCode("Y09") ?? "-"}");
        }

        /// <summary>
        /// Builds an HttpContext for a request with this query string, carrying an in-process
        /// session whose id is oturum.
        /// </summary>
        static HttpContext Baglam(string oturum, string sorgu)
        {
            var ctx = new HttpContext(new HttpRequest("", "http://localhost/urunler.aspx?" + sorgu, sorgu), new HttpResponse(new StringWriter()));
            // The arguments are a 20-minute timeout, a new session and a writable state.
            SessionStateUtility.AddHttpSessionStateToContext(ctx, new HttpSessionStateContainer(oturum, new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return ctx;
        }

        [Fact]
        public void Ortak_yardimcilari_ve_BetterSession()
        {
            // HttpRuntime reads these application paths, and a web host would normally set them;
            // without them, Cache and the request objects cannot work in the test process.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // urun has a value and bos is present but empty.
            HttpContext.Current = Baglam("oturum1", "urun=42&bos=");
            try
            {
                Assert.Equal("42", Ortak.QueryStringGetir("urun"));
                // A key that is present but empty comes back as null, not "".
                Assert.Null(Ortak.QueryStringGetir("bos"));
                // Day.month.year text yields its parts as numbers, so the month prints as 1, not
                // 01.
                Assert.Equal("2024|1|31", $"{Ortak.TarihYilGetir("31.01.2024")}|{Ortak.TarihAyGetir("31.01.2024")}|{Ortak.TarihGunGetir("31.01.2024")}");
                // The value is returned unchanged, down to the milliseconds.
                Assert.Equal(new DateTime(2024, 1, 31, 13, 45, 10, 500), Ortak.TarihGetir(new DateTime(2024, 1, 31, 13, 45, 10, 500)));
                // false builds an alert that cancels the click.
                Assert.Equal("alert('Kaydedildi'); return false;", Ortak.ClientClickMesajiOlustur("Kaydedildi", false));
                Assert.Equal("return confirm('Ayşe\\u0027nin kaydı silinsin mi?');", Ortak.ClientClickMesajiOlustur("Ayşe'nin kaydı silinsin mi?"));

                var oturum = new BetterSession();
                oturum["sepet"] = 5;
                // The cache key is the session id, "~" and the name. Removing it makes the next
                // read fall back to application state.
                HttpContext.Current.Cache.Remove("oturum1~sepet");
                Assert.Equal(5, oturum["sepet"]); // the cache is refilled from the application state
                // That read also put the value back in the cache.
                Assert.Equal(5, HttpContext.Current.Cache["oturum1~sepet"]);
                // ClearSession removes this session's cache entries.
                oturum.ClearSession();
                Assert.Null(HttpContext.Current.Cache["oturum1~sepet"]);
                // The same BetterSession under another session id finds nothing, so values are
                // kept per session.
                HttpContext.Current = Baglam("oturum2", "");
                Assert.Null(oturum["sepet"]);
            }
            finally { HttpContext.Current = null; }
        }
    }
}
