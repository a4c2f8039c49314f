/*
 * Lists, pages, counts, searches, saves and deletes item barcode records through the inherited
 * GetAll, Add, Update and Delete methods. Most queries keep only records with a non-empty BARCODE,
 * while the "Toplu" variants take every record. Each list query sorts by ROW_ID with PLINQ,
 * keeping the order, before returning a list.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace LandeRia.Business.View
{
    public class BllViewUrunBarkod : BllBaseAbstract<BRC_001_01_ITEM_BARCODE>
    {

        public List<BRC_001_01_ITEM_BARCODE> BarkodluUrunlerListe(string client)
        {
            return GetAll(x => (!string.IsNullOrEmpty(x.BARCODE)))
                .AsParallel()
                .AsOrdered()
                .OrderBy(s=>s.ROW_ID)
                .ToList();
        }

        /// <summary>
        /// The page index is 1-based. With 20 per page, page 3 skips (3-1)*20 = 40 rows and takes
        /// rows 41 to 60, while page 1 skips nothing.
        /// </summary>
        public List<BRC_001_01_ITEM_BARCODE> BarkodluUrunlerSayfa(int sayfadakiverisayisi, int pageindex, string client)
        {
            return GetAll(x => (!string.IsNullOrEmpty(x.BARCODE)))
                .AsParallel()
                .AsOrdered()
                .OrderBy(s => s.ROW_ID)
                .Skip((pageindex == 1) ? 0 : (pageindex - 1) * sayfadakiverisayisi)
                .Take(sayfadakiverisayisi)
                .ToList();
        }

        public List<BRC_001_01_ITEM_BARCODE> BarkodluUrunlerTopluListe(string client)
        {
            return GetAll()
                .AsParallel()
                .AsOrdered()
                .OrderBy(s => s.ROW_ID)
                .ToList();
        }

        public List<BRC_001_01_ITEM_BARCODE> BarkodluUrunlerTopluSayfa(int sayfadakiverisayisi, int pageindex, string client)
        {
            return GetAll()
                .AsParallel()
                .AsOrdered()
                .OrderBy(s => s.ROW_ID)
                .Skip((pageindex == 1) ? 0 : (pageindex - 1) * sayfadakiverisayisi)
                .Take(sayfadakiverisayisi)
                .ToList();
        }        

        public List<BRC_001_01_ITEM_BARCODE> UrunIdBarkod(List<long> rowid, string client)
        {
            // A null ROW_ID is compared as -1, so such a record matches only if rowid contains -1.
            return GetAll(x => (!string.IsNullOrEmpty(x.BARCODE)) && (rowid.Contains(x.ROW_ID ?? -1)))
                .AsParallel()
                .AsOrdered()
                .OrderBy(s => s.ROW_ID)
                .ToList();
        }

        public List<BRC_001_01_ITEM_BARCODE> UrunIdBarkodToplu(List<long> rowid, string client)
        {
            // Unlike UrunIdBarkod, the rowid filter runs in memory after GetAll, and records with
            // an empty barcode are kept.
            return GetAll()
                .AsParallel()
                .AsOrdered()
                .Where(p => rowid.Contains(p.ROW_ID ?? -1))
                .OrderBy(s => s.ROW_ID)
                .ToList();
        }

        /// <summary>
        /// Counts records with a non-empty BARCODE by building the sorted list first, and the sort
        /// does not change the count.
        /// </summary>
        public int barkodCount(string client)
        {
            return GetAll(x => (!string.IsNullOrEmpty(x.BARCODE)))
                .AsParallel()
                .AsOrdered()
                .OrderBy(s => s.ROW_ID)
                .ToList()
                .Count();
        }

        public int barkodTopluCount(string client)
        {
            return GetAll()
                .AsParallel()
                .AsOrdered()
                .OrderBy(s => s.ROW_ID)
                .ToList()
                .Count();
        }

        #region Aranan Kriterance Göre Ürün Bulma
        public List<BRC_001_01_ITEM_BARCODE> itemAra(string aranan, string client)
        {
            // An empty search term matches every record. Otherwise NAME followed by BARCODE is
            // joined and compared without regard to case, so "ab" matches NAME "xa" with BARCODE
            // "b7".
            return GetAll(a => aranan == string.Empty || (a.NAME.ToString() + a.BARCODE.ToString()).ToLower().Contains(aranan.ToLower()))
                .ToList();
        }
        #endregion

        public BRC_001_01_ITEM_BARCODE EkleGuncelle(BRC_001_01_ITEM_BARCODE item)
        {
            // A positive LOGICALREF marks an existing record to update. Zero or negative adds a
            // new one, and the same instance is returned either way.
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
            // Deletes through a new instance that carries only the LOGICALREF key.
            Delete(new BRC_001_01_ITEM_BARCODE() { LOGICALREF = itemID });
        }
    }
}
