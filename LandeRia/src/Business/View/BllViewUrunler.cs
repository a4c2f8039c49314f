/*
 * Reads and writes product item rows for the firm and period set in BaseRepository.firmaConfig.
 * Some reads run SQL commands whose object names are built as "BRC_" + FirmaNo + "_" + DonemNo;
 * the rest filter the base class's GetAll or Count results. Several methods share an integer price
 * flag: 0 keeps rows whose PRICE is zero or null, 1 keeps rows whose PRICE is set and non-zero,
 * and any other value keeps every row. Barcode and scale (Terazi) lists keep one row per BIRIMLOG
 * group, or per NAME with the latest modified date. EkleGuncelle and Sil write through the base
 * class's Update, Add and Delete.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace LandeRia.Business.View
{
    /// <summary>
    /// Bound to BRC_001_01_ITEMS, so GetAll, Count, Add, Update and Delete from BllBaseAbstract all
    /// act on that entity.
    /// </summary>
    public class BllViewUrunler : BllBaseAbstract<BRC_001_01_ITEMS>
    {


        /// <summary>
        /// Fetches one page through the per-firm "_Pagging" command, passing the per-firm "_ITEMS"
        /// view name and a WHERE clause text chosen by the price flag; Total is passed through
        /// unchanged.
        /// </summary>
        public List<BRC_001_01_ITEMS> Urunler(int sayfadakiverisayisi, int pageindex, long Total, int customWhereQery)
        {
            using A_MODEL Db = new A_MODEL(BaseRepository.conStr);
            // A timeout of 0 lets the paging command run with no time limit; the value is set to
            // 600 seconds once the query has finished.
            Db.Database.CommandTimeout = 0;
            // Flag 0 gives "WHERE (PRICE = 0 OR PRICE IS NULL) ", flag 1 gives the priced clause,
            // and flag 2 gives an empty string, so the command applies no filter.
            string whereKosulu = customWhereQery == 0 ? "WHERE (PRICE = 0 OR PRICE IS NULL) " : customWhereQery == 1 ? "WHERE (PRICE != 0 AND PRICE IS NOT NULL) " : "";
            // ToList runs the query while the context is still open, before Db is disposed at the
            // end of the method.
            var urunler = Db.Database.SqlQuery<BRC_001_01_ITEMS>("BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_Pagging  @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery", new SqlParameter("@PageSize", sayfadakiverisayisi), new SqlParameter("@PageIndex", pageindex), new SqlParameter("@Total", Total), new SqlParameter("@CustomWhereQuery", whereKosulu), new SqlParameter("@SelectView", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_ITEMS")).AsParallel().ToList();
            Db.Database.CommandTimeout = 600;

            return urunler;
        }

        public List<BRC_001_01_ITEMS> TumUrunler(int customWhereQery)
        {
            // Applies the same three-way price flag as Urunler, but as a lambda over GetAll rather
            // than as SQL text.
            return GetAll(x => (customWhereQery == 0 ? x.PRICE == null || x.PRICE == 0 : customWhereQery == 1 ? x.PRICE != 0 && x.PRICE != null : true)).AsParallel().ToList();
        }

        public List<BRC_001_01_ITEMS> BarkodluUrunler(string client)
        {
            // Keeps items with a non-empty BARCODE, then one row for each distinct BIRIMLOG value.
            // The result length therefore equals the number of distinct BIRIMLOG values among
            // barcoded items.
            return GetAll(x => !string.IsNullOrEmpty(x.BARCODE)).Distinct().AsParallel().OrderBy(s => s.ROW_ID).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
        }

        public List<BRC_001_01_ITEMS> BarkodluUrunlerSayfa(int sayfadakiverisayisi, int pageindex, string client)
        {
            // Page 1 skips 0 rows; page 3 with a size of 50 skips 100 and takes 50. Grouping
            // happens after the slice, so a page returns fewer rows than its size when BIRIMLOG
            // values repeat within it.
            return GetAll(x => !string.IsNullOrEmpty(x.BARCODE)).Distinct().AsParallel().OrderBy(s => s.ROW_ID).Skip(pageindex == 1 ? 0 : (pageindex - 1) * sayfadakiverisayisi).Take(sayfadakiverisayisi).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
        }

        public List<BRC_001_01_ITEMS> BarkodluUrunlerToplu(string client)
        {
            // Same grouping as BarkodluUrunler, but with no barcode filter, so items without a
            // barcode are included.
            return GetAll().Distinct().AsParallel().OrderBy(s => s.ROW_ID).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
        }

        public List<BRC_001_01_ITEMS> BarkodluUrunlerTopluSayfa(int sayfadakiverisayisi, int pageindex, string client)
        {
            return GetAll().Distinct().AsParallel().OrderBy(s => s.ROW_ID).Skip(pageindex == 1 ? 0 : (pageindex - 1) * sayfadakiverisayisi).Take(sayfadakiverisayisi).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
        }

        /// <summary>
        /// Gathers scale items, meaning barcodes exactly 7 characters long that start with 27, 28
        /// or 29, querying once for each prefix.
        /// </summary>
        public List<BRC_001_01_ITEMS> TumUrunlerTerazi(string client, bool sonFiyat)
        {
            List<BRC_001_01_ITEMS> items = new List<BRC_001_01_ITEMS>();
            List<BRC_001_01_ITEMS> maxunlist = null;

            foreach (var item in new List<string> { "27", "28", "29" })
            {
                if (sonFiyat)
                {
                    // With sonFiyat set, keeps one row per NAME with the latest
                    // CAPIBLOCK_MODIFIEDDATE. Grouping is done per prefix, so a name found under
                    // two prefixes yields two rows.
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE.Length == 7).GroupBy(x => x.NAME).Select(x => x.OrderByDescending(d => d.CAPIBLOCK_MODIFIEDDATE).FirstOrDefault()).ToList();
                }
                else
                {
                    // Without sonFiyat, keeps one row per BIRIMLOG within the prefix.
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE.Length == 7).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
                }
                items.AddRange(maxunlist);
            }

            return items;
        }

        public List<BRC_001_01_ITEMS> UrunlerTerazi(int sayfadakiverisayisi, int pageindex, string client, bool sonFiyat)
        {
            List<BRC_001_01_ITEMS> items = new List<BRC_001_01_ITEMS>();
            List<BRC_001_01_ITEMS> maxunlist = null;

            foreach (var item in new List<string> { "27", "28", "29" })
            {
                if (sonFiyat)
                {
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE.Length == 7).GroupBy(x => x.NAME).Select(x => x.OrderByDescending(d => d.CAPIBLOCK_MODIFIEDDATE).FirstOrDefault()).ToList();
                }
                else
                {
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE.Length == 7).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
                }
                items.AddRange(maxunlist);
            }

            // Paging runs after all three prefixes are joined in order 27, 28, 29. For example,
            // size 20 on page 2 returns rows 21 to 40 of that combined list.
            return items.Skip(pageindex == 1 ? 0 : (pageindex - 1) * sayfadakiverisayisi).Take(sayfadakiverisayisi).ToList();
        }

        public List<BRC_001_01_ITEMS> UrunId(List<long> rowid, int customWhereQery)
        {
            // A null ROW_ID is mapped to -1, so such rows match only if rowid contains -1. The
            // price flag then applies as in TumUrunler.
            return GetAll(x => rowid.Contains((x.ROW_ID ?? -1)) && (customWhereQery == 0 ? x.PRICE == null || x.PRICE == 0 : customWhereQery == 1 ? x.PRICE != 0 && x.PRICE != null : true)).AsParallel().ToList();
        }

        public List<BRC_001_01_ITEMS> UrunIdBarkod(List<long> rowid, string client)
        {
            // An empty client keeps every row; otherwise only rows whose CYPHCODE equals client
            // are kept. The rowid filter and BIRIMLOG grouping then follow.
            return GetAll(x => client == string.Empty ? true : x.CYPHCODE == client).Where(p => rowid.Contains((p.ROW_ID ?? -1))).Distinct().AsParallel().OrderBy(s => s.ROW_ID).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
        }

        public List<BRC_001_01_ITEMS> UrunIdTerazi(List<long> rowid, string client, bool sonFiyat)
        {
            List<BRC_001_01_ITEMS> items = new List<BRC_001_01_ITEMS>();
            List<BRC_001_01_ITEMS> maxunlist = null;

            foreach (var item in new List<string> { "27", "28", "29" })
            {
                if (sonFiyat)
                {
                    // Same prefix and grouping rules as TumUrunlerTerazi, limited to the given
                    // ROW_IDs before grouping.
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE.Length == 7).Where(p => rowid.Contains((p.ROW_ID ?? -1))).GroupBy(x => x.NAME).Select(x => x.OrderByDescending(d => d.CAPIBLOCK_MODIFIEDDATE).FirstOrDefault()).ToList();
                }
                else
                {
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE.Length == 7).Where(p => rowid.Contains((p.ROW_ID ?? -1))).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();
                }
                items.AddRange(maxunlist);
            }

            return items;
        }



        /// <summary>
        /// Builds the same list as TumUrunlerTerazi for the same sonFiyat value and returns only
        /// its length, for use as a total beside the paged UrunlerTerazi.
        /// </summary>
        public int UrunlerCountTerazi(string client, bool sonFiyat)
        {
            List<BRC_001_01_ITEMS> items = new List<BRC_001_01_ITEMS>();
            List<BRC_001_01_ITEMS> maxunlist = null;

            foreach (var item in new List<string> { "27", "28", "29" })
            {
                if (sonFiyat)
                {
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE != null && x.BARCODE.Length == 7).GroupBy(x => x.NAME).Select(x => x.OrderByDescending(d => d.CAPIBLOCK_MODIFIEDDATE).FirstOrDefault()).ToList();

                }
                else
                {
                    maxunlist = GetAll(x => x.BARCODE.StartsWith(item) && x.BARCODE != null && x.BARCODE.Length == 7).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList();

                }
                items.AddRange(maxunlist);
            }
            return items.Count();
        }

        public long UrunlerCount(int customWhereQery)
        {
            // Counts through the base Count with the same price flag as TumUrunler, so it matches
            // that list's length.
            return Count(x => (customWhereQery == 0 ? x.PRICE == null || x.PRICE == 0 : customWhereQery == 1 ? x.PRICE != 0 && x.PRICE != null : true));
        }

        public int UrunlerCountBarkod(string client)
        {
            // Counts rows grouped by BIRIMLOG after the client filter, with no barcode filter;
            // with an empty client this matches the length of BarkodluUrunlerToplu.
            return GetAll(x => client == string.Empty ? true : x.CYPHCODE == client).Distinct().AsParallel().OrderBy(s => s.ROW_ID).GroupBy(x => x.BIRIMLOG).Select(x => x.OrderByDescending(d => d.BIRIMLOG).FirstOrDefault()).ToList().Count();
        }

        public List<BRC_001_01_ITEMS> itemAra(string aranan)
        {

            using A_MODEL Db = new A_MODEL(BaseRepository.conStr);
            Db.Database.CommandTimeout = 0;

            // Search runs in BRC_TABLE_VIEW_SEARCH, with the per-firm table name and the search
            // text both passed as parameters.
            var arama = Db.Database.SqlQuery<BRC_001_01_ITEMS>("BRC_TABLE_VIEW_SEARCH  @TABLENAME, @SEARCHSTRING", new SqlParameter("@TABLENAME", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_ITEMS"), new SqlParameter("@SEARCHSTRING", aranan)).AsParallel().ToList();
            Db.Database.CommandTimeout = 600;


            return arama;
        }

        public BRC_001_01_ITEMS EkleGuncelle(BRC_001_01_ITEMS item)
        {

            // A positive LOGICALREF is treated as an existing row and updated; zero or negative
            // adds a new one. The same instance is returned either way.
            if (item.LOGICALREF > 0)
            {
                Update(item);
            }
            else
            {
                Add(item);
            }
            return item;
        }

        public void Sil(int itemID)
        {
            // Deletes through a new entity that has only its key set, so no read happens before
            // the delete.
            Delete(new BRC_001_01_ITEMS { LOGICALREF = itemID });
        }
    }
}
