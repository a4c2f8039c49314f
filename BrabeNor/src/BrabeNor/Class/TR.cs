/*
 * Renames the column headers of DevExpress XtraGrid views to Turkish captions and turns certain
 * coded cell values into readable Turkish text. Each TR… method holds one fixed list of
 * field-name/caption pairs and sends every pair through UpdateColumnCaptionByColumnName, which
 * finds the column by field name and sets its caption only when that column exists.
 * columnTrConvert works separately: it hooks the view's CustomColumnDisplayText event so that
 * codes in PTYPE, INCVAT, STATUS, BARKOD_BASILDI and TRCODE cells show as words while the stored
 * values stay unchanged. The class keeps no state, so caption methods must run after the view's
 * columns exist.
 */
using DevExpress.XtraGrid.Columns;


using DevExpress.XtraGrid.Views.Grid;

namespace BrabeNor.Class
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of views; every method works only on
    /// the GridView argument it receives.
    /// </summary>
    public class TR
    {

        /// <summary>
        /// Captions a product view whose fields cover names, special codes, brand, unit and unit
        /// set, barcode, price and price conditions. The calls run in the listed order, and that
        /// order decides the result for any field that is named twice.
        /// </summary>
        public void TRUrunler(GridView gridView1)
        {
            // Each call stands alone: a field the view lacks is skipped, so this list can be
            // applied to a view that carries only some of these fields.
            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");

            UpdateColumnCaptionByColumnName(gridView1, "CODE", "Ürün Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ürün Adı");
            UpdateColumnCaptionByColumnName(gridView1, "NAME2", "Ürün Adı 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME3", "Ürün Adı 3");
            UpdateColumnCaptionByColumnName(gridView1, "NAME4", "Ürün Adı 4");
            UpdateColumnCaptionByColumnName(gridView1, "STGRPCODE", "Grup Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE2", "Özel Kod 2");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE3", "Özel Kod 3");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE4", "Özel Kod 4");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE5", "Özel Kod 5");
            // CYPHCODE is captioned again further down with the price wording. The later call
            // overwrites this caption, so a view with a CYPHCODE column ends up showing "Fiyat
            // Yetki Kodu", not "Yetki Kodu".
            UpdateColumnCaptionByColumnName(gridView1, "CYPHCODE", "Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "VAT", "KDV Oranı");
            UpdateColumnCaptionByColumnName(gridView1, "DESCR", "Marka Açıklaması");
            UpdateColumnCaptionByColumnName(gridView1, "MARKCODE", "Marka Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMLOG", "Birim ID");
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMSETLOG", "Birim Set ID");
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMSETNAME", "Birim Set Adı");
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMNAME", "Birm Adı");
            UpdateColumnCaptionByColumnName(gridView1, "BARCODE", "Barkod");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE", "Fiyat");
            UpdateColumnCaptionByColumnName(gridView1, "CURCODE", "Kur Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "PRIORITY", "Fiyat Önceliği");
            UpdateColumnCaptionByColumnName(gridView1, "INCVAT", "KDV Dahil/Hariç");
            UpdateColumnCaptionByColumnName(gridView1, "BEGDATE", "Fiyat Başlangıç Tarihi");
            UpdateColumnCaptionByColumnName(gridView1, "ENDDATE", "Fiyat Bitiş Tarihi");
            // CAPIBLOCK_MODIFIEDDATE gets a price-change-date caption; like every pair here, it
            // only sets header text and leaves date formatting to the grid.
            UpdateColumnCaptionByColumnName(gridView1, "CAPIBLOCK_MODIFIEDDATE", "Fiyat Değişim Tarihi");
            UpdateColumnCaptionByColumnName(gridView1, "CLIENTCODE", "Fiyat Cari Hesap Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "CLSPECODE", "Fiyat Cari Özel Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "CLSPECODE2", "Fiyat Cari Özel Kodu 2");
            UpdateColumnCaptionByColumnName(gridView1, "CLSPECODE3", "Fiyat Cari Özel Kodu 3");
            // This second CYPHCODE call is the one that sticks, because it runs after the earlier
            // one in this method; moving or removing either call changes which caption the column
            // shows.
            UpdateColumnCaptionByColumnName(gridView1, "CYPHCODE", "Fiyat Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "GRPCODE", "Fiyat Grup Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "BRANCH", "İş Yeri");
            UpdateColumnCaptionByColumnName(gridView1, "CLTRADINGGRP", "Ticari işlem Grubu");
            UpdateColumnCaptionByColumnName(gridView1, "PTYPE", "Fiyat Türü");
            UpdateColumnCaptionByColumnName(gridView1, "PAYPLANREF", "Ödeme Planı");
            UpdateColumnCaptionByColumnName(gridView1, "AMOUNT", "Miktar");
            // Here FICHENO is captioned "Fiş NO", while the price, invoice, dispatch and order
            // lists caption the same field "Fatura NO"; the header depends on which method the
            // view is passed to.
            UpdateColumnCaptionByColumnName(gridView1, "FICHENO", "Fiş NO");
            UpdateColumnCaptionByColumnName(gridView1, "INVNO", "Fatura NO");
            UpdateColumnCaptionByColumnName(gridView1, "DATE_", "Tarih");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE2", "Alternatif Terazi Fiyatı");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE_LOGICALREF", "Fiyat ID");
            // BIRIMREF gets its own field name as its caption, so the header reads the same as if
            // this call were absent, unless earlier code had already changed that column's
            // caption.
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMREF", "BIRIMREF");
            UpdateColumnCaptionByColumnName(gridView1, "BARCODE_LOGICALREF", "Barkod ID");
            UpdateColumnCaptionByColumnName(gridView1, "BARCODE_URUN_ID", "BARKOD URUN ID");
            UpdateColumnCaptionByColumnName(gridView1, "BARCODE_LINENR", "BARKOD SATIR NO");
            UpdateColumnCaptionByColumnName(gridView1, "BARCODE_ITMUNITAREF", "BARKOD BIRIMSET ID");
        }

        /// <summary>
        /// Captions a price view. Most pairs repeat the product list, but the item code is keyed as
        /// ITEM_CODE rather than CODE. It adds item and price active flags, the price code and card
        /// reference, and unit-line and unit-set keys; INVNO and the barcode fields are not listed.
        /// </summary>
        public void TRFiyat(GridView gridView1)
        {


            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");

            UpdateColumnCaptionByColumnName(gridView1, "ITEM_CODE", "Ürün Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ürün Adı");
            UpdateColumnCaptionByColumnName(gridView1, "NAME2", "Ürün Adı 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME3", "Ürün Adı 3");
            UpdateColumnCaptionByColumnName(gridView1, "NAME4", "Ürün Adı 4");
            UpdateColumnCaptionByColumnName(gridView1, "STGRPCODE", "Grup Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE2", "Özel Kod 2");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE3", "Özel Kod 3");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE4", "Özel Kod 4");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE5", "Özel Kod 5");
            UpdateColumnCaptionByColumnName(gridView1, "CYPHCODE", "Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "VAT", "KDV Oranı");
            UpdateColumnCaptionByColumnName(gridView1, "DESCR", "Marka Açıklaması");
            UpdateColumnCaptionByColumnName(gridView1, "MARKCODE", "Marka Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMLOG", "Birim ID");
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMSETLOG", "Birim Set ID");
            // Both BIRIMSETNAME and BIRIMNAME are captioned "Birm Adı" here, so two columns can
            // show identical headers; the product list gives BIRIMSETNAME "Birim Set Adı" instead.
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMSETNAME", "Birm Adı");
            UpdateColumnCaptionByColumnName(gridView1, "BIRIMNAME", "Birm Adı");
            UpdateColumnCaptionByColumnName(gridView1, "BARCODE", "Barkod");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE", "Fiyat");
            UpdateColumnCaptionByColumnName(gridView1, "CURCODE", "Kur Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "PRIORITY", "Fiyat Önceliği");
            UpdateColumnCaptionByColumnName(gridView1, "INCVAT", "KDV Dahil/Hariç");
            UpdateColumnCaptionByColumnName(gridView1, "BEGDATE", "Fiyat Başlangıç Tarihi");
            UpdateColumnCaptionByColumnName(gridView1, "ENDDATE", "Fiyat Bitiş Tarihi");
            UpdateColumnCaptionByColumnName(gridView1, "CAPIBLOCK_MODIFIEDDATE", "Fiyat Değişim Tarihi");
            UpdateColumnCaptionByColumnName(gridView1, "CLIENTCODE", "Fiyat Cari Hesap Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "CLSPECODE", "Fiyat Cari Özel Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "CLSPECODE2", "Fiyat Cari Özel Kodu 2");
            UpdateColumnCaptionByColumnName(gridView1, "CLSPECODE3", "Fiyat Cari Özel Kodu 3");
            // As in TRUrunler, this repeat of CYPHCODE overrides the "Yetki Kodu" caption set
            // earlier in this method.
            UpdateColumnCaptionByColumnName(gridView1, "CYPHCODE", "Fiyat Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "GRPCODE", "Fiyat Grup Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "BRANCH", "İş Yeri");
            UpdateColumnCaptionByColumnName(gridView1, "CLTRADINGGRP", "Ticari işlem Grubu");
            UpdateColumnCaptionByColumnName(gridView1, "PTYPE", "Fiyat Türü");
            UpdateColumnCaptionByColumnName(gridView1, "PAYPLANREF", "Ödeme Planı");
            UpdateColumnCaptionByColumnName(gridView1, "AMOUNT", "Miktar");
            // FICHENO is "Fatura NO" here, and no INVNO pair is listed, so a view that has an
            // INVNO column keeps whatever caption that column already had.
            UpdateColumnCaptionByColumnName(gridView1, "FICHENO", "Fatura NO");
            UpdateColumnCaptionByColumnName(gridView1, "DATE_", "Tarih");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE2", "Alternatif Terazi Fiyatı");
            // ITEM_LOGICALREF and PRICE_CARDREF both get product-ID captions ("Ürün ID" and "Fiyat
            // Ürün ID"), which keeps the two keys distinguishable in the header row.
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_LOGICALREF", "Ürün ID");
            UpdateColumnCaptionByColumnName(gridView1, "ACTIVE", "Fiyat Aktiflik");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_ACTIVE", "Ürün Aktiflik");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE_CODE", "Fiyat Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE_CARDREF", "Fiyat Ürün ID");
            // ITMUNITA_LOGICALREF is captioned "Birim ID", the same caption BIRIMLOG receives
            // above; if a view carries both fields, their headers match.
            UpdateColumnCaptionByColumnName(gridView1, "ITMUNITA_LOGICALREF", "Birim ID");
            UpdateColumnCaptionByColumnName(gridView1, "ITMUNITA_UNITLINEREF", "Birim Satır ID");
            UpdateColumnCaptionByColumnName(gridView1, "UNITSET_LOGICALREF", "Birim Set ID");
            UpdateColumnCaptionByColumnName(gridView1, "UNITSET_NAME", "Birim Set Adı");

        }


        /// <summary>
        /// Captions an invoice view: current-account identity, address, tax and contact fields come
        /// first, then the document fields (type, number, date, totals, explanations, status).
        /// TRIrsaliye and TRSiparisler reuse nearly the same pairs.
        /// </summary>
        public void TRFaturalar(GridView gridView1)
        {
            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");
            UpdateColumnCaptionByColumnName(gridView1, "CODE", "Cari Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION_", "Unvan");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION2", "Unvan 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ad");
            UpdateColumnCaptionByColumnName(gridView1, "SURNAME", "Soyad");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");


            UpdateColumnCaptionByColumnName(gridView1, "ADDR1", "Adres");
            UpdateColumnCaptionByColumnName(gridView1, "ADDR2", "Adres 2");
            UpdateColumnCaptionByColumnName(gridView1, "TOWN", "İlçe");
            UpdateColumnCaptionByColumnName(gridView1, "CITY", "Şehir");
            UpdateColumnCaptionByColumnName(gridView1, "COUNTRY", "Ülke");
            UpdateColumnCaptionByColumnName(gridView1, "TCKNO", "T.C.");
            UpdateColumnCaptionByColumnName(gridView1, "TAXNR", "Vergi NO");
            UpdateColumnCaptionByColumnName(gridView1, "TAXOFFICE", "Vergi Dairesi");
            UpdateColumnCaptionByColumnName(gridView1, "EMAILADDR", "Email");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS1", "Telefon");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS2", "Telefon 2");
            // TRCODE gets the header "Fatura Türü". The numeric codes under it become invoice-type
            // names only if columnTrConvert has also been attached to this view.
            UpdateColumnCaptionByColumnName(gridView1, "TRCODE", "Fatura Türü");
            UpdateColumnCaptionByColumnName(gridView1, "FICHENO", "Fatura NO");
            UpdateColumnCaptionByColumnName(gridView1, "DATE_", "Tarih");
            UpdateColumnCaptionByColumnName(gridView1, "DOCODE", "Belge NO");
            UpdateColumnCaptionByColumnName(gridView1, "ORF_SPECODE", "Sipariş Özel Kodu");
            // Four total fields are captioned "Toplam", "KDV", "Toplam 2" and "Net Toplam"; this
            // only renames headers and does not compute or check any of the amounts.
            UpdateColumnCaptionByColumnName(gridView1, "TOTALDISCOUNTED", "Toplam");
            UpdateColumnCaptionByColumnName(gridView1, "TOTALVAT", "KDV");
            UpdateColumnCaptionByColumnName(gridView1, "GROSSTOTAL", "Toplam 2");
            UpdateColumnCaptionByColumnName(gridView1, "NETTOTAL", "Net Toplam");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP1", "Açıklama");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP2", "Açıklama 2");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP3", "Açıklama 3");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP4", "Açıklama 4");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP5", "Açıklama 5");
            // STATUS is also one of the fields whose coded values columnTrConvert turns into text;
            // only the values 1, 2 and 4 are mapped there.
            UpdateColumnCaptionByColumnName(gridView1, "STATUS", "Durum");

        }
        /// <summary>
        /// Captions a dispatch view with the same account and document pairs as TRFaturalar, plus
        /// four pairs at the end for quantity, type and two reference IDs.
        /// </summary>
        public void TRIrsaliye(GridView gridView1)
        {
           
            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");

            // CODE reads "Kod" here, whereas TRFaturalar captions the same field "Cari Kodu".
            UpdateColumnCaptionByColumnName(gridView1, "CODE", "Kod");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION_", "Unvan");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION2", "Unvan 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ad");
            UpdateColumnCaptionByColumnName(gridView1, "SURNAME", "Soyad");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");


            UpdateColumnCaptionByColumnName(gridView1, "ADDR1", "Adres");
            UpdateColumnCaptionByColumnName(gridView1, "ADDR2", "Adres 2");
            UpdateColumnCaptionByColumnName(gridView1, "TOWN", "İlçe");
            UpdateColumnCaptionByColumnName(gridView1, "CITY", "Şehir");
            UpdateColumnCaptionByColumnName(gridView1, "COUNTRY", "Ülke");
            UpdateColumnCaptionByColumnName(gridView1, "TCKNO", "T.C.");
            UpdateColumnCaptionByColumnName(gridView1, "TAXNR", "Vergi NO");
            UpdateColumnCaptionByColumnName(gridView1, "TAXOFFICE", "Vergi Dairesi");
            UpdateColumnCaptionByColumnName(gridView1, "EMAILADDR", "Email");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS1", "Telefon");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS2", "Telefon 2");


            // FICHENO carries the "Fatura NO" header here too, the same caption the invoice list
            // uses.
            UpdateColumnCaptionByColumnName(gridView1, "FICHENO", "Fatura NO");
            UpdateColumnCaptionByColumnName(gridView1, "DATE_", "Tarih");
            UpdateColumnCaptionByColumnName(gridView1, "DOCODE", "Belge NO");
            UpdateColumnCaptionByColumnName(gridView1, "ORF_SPECODE", "Sipariş Özel Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "TOTALDISCOUNTED", "Toplam");
            UpdateColumnCaptionByColumnName(gridView1, "TOTALVAT", "KDV");
            UpdateColumnCaptionByColumnName(gridView1, "GROSSTOTAL", "Toplam 2");
            UpdateColumnCaptionByColumnName(gridView1, "NETTOTAL", "Net Toplam");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP1", "Açıklama");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP2", "Açıklama 2");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP3", "Açıklama 3");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP4", "Açıklama 4");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP5", "Açıklama 5");
            UpdateColumnCaptionByColumnName(gridView1, "STATUS", "Durum");

            // These four pairs come after STATUS. Their position has no effect, because each field
            // is named only once in this method.
            UpdateColumnCaptionByColumnName(gridView1,"AMOUNT","Miktar");
            UpdateColumnCaptionByColumnName(gridView1,"TRCODE","Fatura Türü");
            UpdateColumnCaptionByColumnName(gridView1,"STFICHEREF","Referans ID");
            UpdateColumnCaptionByColumnName(gridView1,"CLIENTREF","Cari ID");

        }
        /// <summary>
        /// Captions an account view with only identity, address, tax and contact fields. These are
        /// the shared opening pairs of the invoice, dispatch and order lists, without any document
        /// fields.
        /// </summary>
        public void TRMusteriler(GridView gridView1)
        {
            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");
            UpdateColumnCaptionByColumnName(gridView1, "CODE", "Kod");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION_", "Unvan");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION2", "Unvan 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ad");
            UpdateColumnCaptionByColumnName(gridView1, "SURNAME", "Soyad");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");


            UpdateColumnCaptionByColumnName(gridView1, "ADDR1", "Adres");
            UpdateColumnCaptionByColumnName(gridView1, "ADDR2", "Adres 2");
            UpdateColumnCaptionByColumnName(gridView1, "TOWN", "İlçe");
            UpdateColumnCaptionByColumnName(gridView1, "CITY", "Şehir");
            UpdateColumnCaptionByColumnName(gridView1, "COUNTRY", "Ülke");
            UpdateColumnCaptionByColumnName(gridView1, "TCKNO", "T.C.");
            UpdateColumnCaptionByColumnName(gridView1, "TAXNR", "Vergi NO");
            UpdateColumnCaptionByColumnName(gridView1, "TAXOFFICE", "Vergi Dairesi");
            UpdateColumnCaptionByColumnName(gridView1, "EMAILADDR", "Email");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS1", "Telefon");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS2", "Telefon 2");

        }



        /// <summary>
        /// Captions a serial/lot view: item keys and names, special codes, serial or lot type,
        /// code, name and number, unit fields, the warehouse (CP_NAME) and two quantities.
        /// </summary>
        public void TRSeri(GridView gridView1)
        {
            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");
            // ITEM_LOGICALREF is captioned "URUN ID" in plain capitals here, whereas TRFiyat
            // captions the same field "Ürün ID".
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_LOGICALREF", "URUN ID");
            UpdateColumnCaptionByColumnName(gridView1, "CODE", "Kod");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ad");
            UpdateColumnCaptionByColumnName(gridView1, "NAME2", "Ad 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME3", "Ad 3");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE2", "Özel Kod 2");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE3", "Özel Kod 3");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE4", "Özel Kod 4");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE5", "Özel Kod 5");
            // SLTYPE keeps its raw values under the header "Seri / Lot Türü", because
            // columnTrConvert has no mapping for this field.
            UpdateColumnCaptionByColumnName(gridView1, "SLTYPE", "Seri / Lot Türü");
            UpdateColumnCaptionByColumnName(gridView1, "SL_CODE", "Seri / Lot Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "SL_NAME", "Seri / Lot Adı");
            UpdateColumnCaptionByColumnName(gridView1, "GROUPLOTNO", "Seri / Lot Numarası");
            UpdateColumnCaptionByColumnName(gridView1, "UNIT_CODE", "Birim Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "UNIT_NAME", "Birim Adı");
            UpdateColumnCaptionByColumnName(gridView1, "UNIT_BARCODE", "Birim Barkodu");
            UpdateColumnCaptionByColumnName(gridView1, "CP_NAME", "Depo");
            UpdateColumnCaptionByColumnName(gridView1, "AMOUNT", "Miktar");
            // CIKAN_MIKTAR sits next to AMOUNT, so the two quantities appear under the captions
            // "Miktar" and "Çıkan Miktar"; no arithmetic is done on them here.
            UpdateColumnCaptionByColumnName(gridView1, "CIKAN_MIKTAR", "Çıkan Miktar");
        }
        /// <summary>
        /// Captions an order view with the same account and document pairs as TRFaturalar, except
        /// that CODE reads "Kod" and TRCODE is handled at the end.
        /// </summary>
        public void TRSiparisler(GridView gridView1)
        {
            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");
            UpdateColumnCaptionByColumnName(gridView1, "CODE", "Kod");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION_", "Unvan");
            UpdateColumnCaptionByColumnName(gridView1, "DEFINITION2", "Unvan 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ad");
            UpdateColumnCaptionByColumnName(gridView1, "SURNAME", "Soyad");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");


            UpdateColumnCaptionByColumnName(gridView1, "ADDR1", "Adres");
            UpdateColumnCaptionByColumnName(gridView1, "ADDR2", "Adres 2");
            UpdateColumnCaptionByColumnName(gridView1, "TOWN", "İlçe");
            UpdateColumnCaptionByColumnName(gridView1, "CITY", "Şehir");
            UpdateColumnCaptionByColumnName(gridView1, "COUNTRY", "Ülke");
            UpdateColumnCaptionByColumnName(gridView1, "TCKNO", "T.C.");
            UpdateColumnCaptionByColumnName(gridView1, "TAXNR", "Vergi NO");
            UpdateColumnCaptionByColumnName(gridView1, "TAXOFFICE", "Vergi Dairesi");
            UpdateColumnCaptionByColumnName(gridView1, "EMAILADDR", "Email");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS1", "Telefon");
            UpdateColumnCaptionByColumnName(gridView1, "TELNRS2", "Telefon 2");

            UpdateColumnCaptionByColumnName(gridView1, "FICHENO", "Fatura NO");
            UpdateColumnCaptionByColumnName(gridView1, "DATE_", "Tarih");
            UpdateColumnCaptionByColumnName(gridView1, "DOCODE", "Belge NO");
            UpdateColumnCaptionByColumnName(gridView1, "ORF_SPECODE", "Sipariş Özel Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "TOTALDISCOUNTED", "Toplam");
            UpdateColumnCaptionByColumnName(gridView1, "TOTALVAT", "KDV");
            UpdateColumnCaptionByColumnName(gridView1, "GROSSTOTAL", "Toplam 2");
            UpdateColumnCaptionByColumnName(gridView1, "NETTOTAL", "Net Toplam");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP1", "Açıklama");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP2", "Açıklama 2");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP3", "Açıklama 3");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP4", "Açıklama 4");
            UpdateColumnCaptionByColumnName(gridView1, "GENEXP5", "Açıklama 5");
            UpdateColumnCaptionByColumnName(gridView1, "STATUS", "Durum");

            // TRCODE is captioned with its own field name, unlike the "Fatura Türü" caption in the
            // invoice and dispatch lists. Its cell text can still be mapped by columnTrConvert,
            // whose TRCODE table lists invoice types.
            UpdateColumnCaptionByColumnName(gridView1, "TRCODE", "TRCODE");

        }

        /// <summary>
        /// Captions a variant view: item and variant codes and names, special and authority codes,
        /// price fields with their own authority, group and variant codes, account codes, and item
        /// and variant IDs.
        /// </summary>
        public void TRVaryantlar(GridView gridView1)
        {
            UpdateColumnCaptionByColumnName(gridView1, "LOGICALREF", "ID");
            UpdateColumnCaptionByColumnName(gridView1, "CODE", "Kod");
            // Two spellings of the variant code and name are mapped: VCODE/VNAME here and
            // V_CODE/V_NAME below, with "Varyant Kod" versus "Varyant Kodu". Whichever pair the
            // view carries gets captioned, and the calls for the other pair are skipped.
            UpdateColumnCaptionByColumnName(gridView1, "VCODE", "Varyant Kod");
            UpdateColumnCaptionByColumnName(gridView1, "VNAME", "Varyant Adı");
            UpdateColumnCaptionByColumnName(gridView1, "NAME", "Ad");
            UpdateColumnCaptionByColumnName(gridView1, "NAME2", "Ad 2");
            UpdateColumnCaptionByColumnName(gridView1, "NAME3", "Ad 3");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE", "Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE2", "Özel Kod 2");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE3", "Özel Kod 3");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE4", "Özel Kod 4");
            UpdateColumnCaptionByColumnName(gridView1, "SPECODE5", "Özel Kod 5");
            // The item authority code comes as ITEMCYPH ("Yetki Kodu"), while CYPHCODE below gets
            // "Fiyat Yetki Kodu". Because the two use different fields, this list has no overwrite
            // of the kind seen in the product and price lists.
            UpdateColumnCaptionByColumnName(gridView1, "ITEMCYPH", "Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "STGRPCODE", "Grup Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "V_CODE", "Varyant Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "V_NAME", "Varyant Adı");
            UpdateColumnCaptionByColumnName(gridView1, "PRICE", "Fiyat");
            UpdateColumnCaptionByColumnName(gridView1, "PTYPE", "Fiyat Türü");
            UpdateColumnCaptionByColumnName(gridView1, "CURRENCY", "Para Birimi");
            UpdateColumnCaptionByColumnName(gridView1, "CYPHCODE", "Fiyat Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "GRPCODE", "Fiyat Grup Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "VARIANTCODE", "Fiyat Varyant Kod");
            UpdateColumnCaptionByColumnName(gridView1, "CLIENTCODE", "Cari Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "CLSPECODE", "Cari ÖZel Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "CURCODE", "Kur Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "VARIANTID", "VARIANT ID");
            UpdateColumnCaptionByColumnName(gridView1, "ITEMID", "Ürün ID");
            UpdateColumnCaptionByColumnName(gridView1, "ITEMNAME", "Ürün Adı");
        }
        /// <summary>
        /// Captions a campaign view whose fields carry the prefixes MAIN_, LINE_, ITEM_ and CL_.
        /// Only columns with exactly these prefixed names are captioned, so a view with plain
        /// LOGICALREF or CODE columns gets nothing from this method.
        /// </summary>
        public void TRKampanyalar(GridView gridView1)
        {
            // The two ID fields get the captions "MAIN ID" and "LINE ID", which tell the two
            // reference keys apart in the header.
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_LOGICALREF", "MAIN ID");
            UpdateColumnCaptionByColumnName(gridView1, "LINE_LOGICALREF", "LINE ID");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_ACTIVE", "Aktif");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CODE", "Kod");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_NAME", "Ad");
            UpdateColumnCaptionByColumnName(gridView1, "LINE_CONDITION", "Koşul");
            UpdateColumnCaptionByColumnName(gridView1, "LINE_FORMULA", "Formül");
            UpdateColumnCaptionByColumnName(gridView1, "LINE_CONDITEMCODE", "Ürün Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_NAME", "Ürün Adı");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_SPECODE", "Ürün Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_SPECODE2", "Ürün Özel Kod2");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_SPECODE3", "Ürün Özel Kod3");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_SPECODE4", "Ürün Özel Kod4");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_SPECODE5", "Ürün Özel Kod5");
            UpdateColumnCaptionByColumnName(gridView1, "ITEM_CYPHCODE", "Ürün Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_SPECODE", "Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CYPHCODE", "Yetki Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_BEGDATE", "Başlangıç Tarihi");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_ENDDATE", "Bitiş Tarihi");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_PRIORITYGRP", "Öncelik Grubu");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLIENTCODE", "Cari Kodu");
            // CL_DEFINITION_ sits among the MAIN_ account fields and supplies the account title
            // shown next to the account code.
            UpdateColumnCaptionByColumnName(gridView1, "CL_DEFINITION_", "Cari Unvan");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLSPECODE", "Cari Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLSPECODE2", "Cari Özel Kod2");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLSPECODE3", "Cari Özel Kod3");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLSPECODE4", "Cari Özel Kod4");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLSPECODE5", "Cari Özel Kod5");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLCYPHCODE", "Cari Yetki Kod");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_TRADINGGRP", "Ticari İşlem Grubu");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_PAYPLANCODE", "Ödeme Planı Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_PPGROUPCODE", "Ödeme Planı Grup Kodu");
            UpdateColumnCaptionByColumnName(gridView1, "LINE_LINEEXP", "Açıklama");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_TOWNCODE", "İlçe");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_DISTRICTCODE", "Mahalle");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CITYCODE", "Şehir");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_COUNTRYCODE", "Ülke");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_DOCDOCODE", "Belge No");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_DOCSPECODE", "Belge Özel Kod");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_DOCCYPHCODE", "Belge Yetki Kod");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CLAPPLYCOUNT", "Uygulanma Sayısı");
            // Variable-definition fields get short captions. Suffixes 1–5 map to V1–V5, 21–25 to
            // V6–V10, and 32–39 to V12–V19; for example, MAIN_VARIABLEDEFS34 shows as "V14".
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS1", "V1");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS2", "V2");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS3", "V3");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS4", "V4");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS5", "V5");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS21", "V6");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS22", "V7");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS23", "V8");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS24", "V9");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS25", "V10");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS32", "V12");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS33", "V13");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS34", "V14");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS35", "V15");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS36", "V16");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS37", "V17");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS38", "V18");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_VARIABLEDEFS39", "V19");
            // The last three pairs caption the apply type, line type and card type. Their values
            // are shown raw, since columnTrConvert has no mapping for these fields.
            UpdateColumnCaptionByColumnName(gridView1, "LINE_APPLYTYPE", "Kampanya Uygulama Türü");
            UpdateColumnCaptionByColumnName(gridView1, "LINE_LINETYPE", "Kampanya Türü");
            UpdateColumnCaptionByColumnName(gridView1, "MAIN_CARDTYPE", "Kampanya Tipi");
        }

        /// <summary>
        /// Shared worker for every TR method: it looks up the column whose FieldName equals
        /// columnName and, if one is found, replaces its caption. Only the header text changes; the
        /// field name, data and visibility stay untouched. It is public, so callers can caption a
        /// single extra field the same way.
        /// </summary>
        public void UpdateColumnCaptionByColumnName(GridView gridView, string columnName, string newCaption)
        {
            // The lookup is by field name, not by the column's Name or its current caption, so it
            // still finds a column whose caption an earlier call has already changed.
            GridColumn column = gridView.Columns.ColumnByFieldName(columnName);
            // ColumnByFieldName gives null when no column has that field name. This check turns an
            // absent field into a silent no-op instead of an exception, which lets the long
            // caption lists run against views that hold only some of the fields.
            if (column != null)
            {
                column.Caption = newCaption;
            }
        }


        /// <summary>
        /// Makes coded cells readable by attaching one handler to the view's
        /// CustomColumnDisplayText event. The grid raises this event when it needs a cell's text,
        /// so the mapping applies to rows already loaded and to rows loaded later. Each call adds
        /// another handler and nothing here removes one, so one call per view is enough.
        /// </summary>
        public void columnTrConvert(GridView gridView1)
        {
            // The lambda checks the field name of the column being shown. Each if below is
            // separate, but the five field names differ, so at most one branch sets DisplayText
            // for a given cell. Columns with other field names keep the grid's own text.
            gridView1.CustomColumnDisplayText += (sender, e) =>
            {
                // PTYPE: "1" shows as "Alış", "2" as "Satış", and anything else as "Bilinmeyen";
                // for example, a stored 2 becomes "Satış".
                if (e.Column.FieldName == "PTYPE")
                {
                    // A null value skips the switch and leaves the grid's default display text;
                    // only non-null values are mapped.
                    if (e.Value != null)
                    {
                        // Matching uses the value's string form, so an integer 1 and a string "1"
                        // both hit case "1". A value whose string form differs, such as "01",
                        // falls to the default.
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
                }
                // INCVAT: "0" becomes "Hariç" and "1" becomes "Dahil", which fits the "KDV
                // Dahil/Hariç" header set in the product and price lists; any other value shows
                // "Bilinmeyen".
                if (e.Column.FieldName == "INCVAT")
                {
                    if (e.Value != null)
                    {
                        switch (e.Value.ToString())
                        {
                            case "0":
                                e.DisplayText = "Hariç";
                                break;
                            case "1":
                                e.DisplayText = "Dahil";
                                break;
                            default:
                                e.DisplayText = "Bilinmeyen";
                                break;

                        }
                    }
                }

                // STATUS maps only 1, 2 and 4; 3 or any other value shows "Bilinmeyen". For
                // example, a row with STATUS 4 shows "Sevkedilebilir".
                if (e.Column.FieldName == "STATUS")
                {
                    if (e.Value != null)
                    {
                        switch (e.Value.ToString())
                        {
                            case "1":
                                e.DisplayText = "Öneri";
                                break;
                            case "2":
                                e.DisplayText = "Sevkedilemez";
                                break;
                            case "4":
                                e.DisplayText = "Sevkedilebilir";
                                break;
                            default:
                                e.DisplayText = "Bilinmeyen";
                                break;

                        }
                    }
                }

                // BARKOD_BASILDI is not captioned by any list in this class, but its cells are
                // still mapped whenever a view has that column; "1" shows "Yazdırıldı".
                if (e.Column.FieldName == "BARKOD_BASILDI")
                {
                    if (e.Value != null)
                    {
                        switch (e.Value.ToString())
                        {
                            case "0":
                                e.DisplayText = "Yazdırılmadı";
                                break;
                            case "1":
                                e.DisplayText = "Yazdırıldı";
                                break;
                            default:
                                // The default repeats the text for "0", so any value other than 1,
                                // including unexpected ones, reads "Yazdırılmadı" instead of the
                                // "Bilinmeyen" the other fields use.
                                e.DisplayText = "Yazdırılmadı";
                                break;

                        }
                    }
                }


                // TRCODE maps the listed invoice-type codes to names. The same table applies on
                // whichever view it runs, including the order view, which captions TRCODE with its
                // raw name.
                if (e.Column.FieldName == "TRCODE")
                {
                    if (e.Value != null)
                    {
                        // The mapped codes are 1–10, 13, 14 and 26; a value such as 11 or 25 has
                        // no case and shows "Bilinmeyen". For example, TRCODE 8 displays "Toptan
                        // Satış Faturası".
                        switch (e.Value.ToString())
                        {
                            case "1":
                                e.DisplayText = "Satınalma Faturası";
                                break;
                            case "2":
                                e.DisplayText = "Perakende İade Faturası";
                                break;
                            case "3":
                                e.DisplayText = "Toptan Satış İade Faturası";
                                break;
                            case "4":
                                e.DisplayText = "Alınan Hizmet Faturası";
                                break;
                            case "5":
                                e.DisplayText = "Alınan Proforma Faturası";
                                break;
                            case "6":
                                e.DisplayText = "Satınalma İade Faturası";
                                break;
                            case "7":
                                e.DisplayText = "Perakende Satış Faturası";
                                break;
                            case "8":
                                e.DisplayText = "Toptan Satış Faturası";
                                break;
                            case "9":
                                e.DisplayText = "Verilen Hizmet Faturası";
                                break;
                            case "10":
                                e.DisplayText = "Verilen Proforma Faturası";
                                break;
                            case "13":
                                e.DisplayText = "Alınan Fiyat Farkı Faturası";
                                break;
                            case "14":
                                e.DisplayText = "Verilen Fiyat Farkı Faturası";
                                break;
                            case "26":
                                e.DisplayText = "Müstahsil Makbuzu";
                                break;

                            default:
                                e.DisplayText = "Bilinmeyen";
                                break;
                        }
                    }
                }
            };
        }

    }
}
