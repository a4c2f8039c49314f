/*
 * Lists, pages, counts and searches barcode variant rows, all built on the base class GetAll. Each
 * operation comes in two kinds: plain names keep only rows whose BARCODE is not null or empty,
 * while the "Toplu" names use every row. Paging is done in memory after the rows are read. Saving
 * and deleting go through the base Update, Add and Delete methods, keyed on LOGICALREF.
 */
using System;
using System.Collections.Generic;
using MELVEREX.Model;
using System.Linq;

namespace LandeRia.Business.View
{
    public class BllViewUrunBarkodVaryantlı : BllBaseAbstract<BRC_001_01_ITEM_BARCODE_VARIANT>
    {



        public List<BRC_001_01_ITEM_BARCODE_VARIANT> BarkodluUrunlerListe(string client)
        {
            return GetAll(x => !String.IsNullOrEmpty(x.BARCODE)).AsParallel().AsOrdered().ToList();
        }

        public List<BRC_001_01_ITEM_BARCODE_VARIANT> BarkodluUrunlerSayfa(int sayfadakiverisayisi, int pageindex, string client)
        {
            // For pageindex 3 and a page size of 20 this skips 40 rows and takes 20. Page 1 skips
            // 0, which (1-1)*20 would also give. A pageindex of 0 gives a negative count, which
            // Skip treats as 0.
            return GetAll(x => !String.IsNullOrEmpty(x.BARCODE)).AsParallel().AsOrdered().Skip(pageindex == 1 ? 0 :
                    (pageindex - 1) * sayfadakiverisayisi).Take(sayfadakiverisayisi).ToList();
        }


        public List<BRC_001_01_ITEM_BARCODE_VARIANT> BarkodluUrunlerTopluListe(string client)
        {
            return GetAll().AsParallel().AsOrdered().ToList();
        }

        public List<BRC_001_01_ITEM_BARCODE_VARIANT> BarkodluUrunlerTopluSayfa(int sayfadakiverisayisi, int pageindex, string client)
        {
            return GetAll().AsParallel().AsOrdered().Skip(pageindex == 1 ? 0 :
                    (pageindex - 1) * sayfadakiverisayisi).Take(sayfadakiverisayisi).ToList();
        }
        public List<BRC_001_01_ITEM_BARCODE_VARIANT> UrunIdBarkod(List<long> rowid, string client)
        {
            // A null ROW_ID becomes -1, so such rows match only if the id list itself contains -1.
            return GetAll(x => (!String.IsNullOrEmpty(x.BARCODE) && rowid.Contains(x.ROW_ID ?? -1))).AsParallel().AsOrdered().ToList();
        }
        public List<BRC_001_01_ITEM_BARCODE_VARIANT> UrunIdBarkodToplu(List<long> rowid, string client)
        {
            // Same id filter as above, but without the barcode condition.
            return GetAll().Where(p => rowid.Contains(p.ROW_ID ?? -1)).AsParallel().AsOrdered().ToList();
        }


        public int barkodCount(string client)
        {
            // The filtered rows are fully materialised and then counted.
            return GetAll(x => !String.IsNullOrEmpty(x.BARCODE)).AsParallel().AsOrdered().ToList().Count;
        }


        public int barkodTopluCount(string client)
        {
            return GetAll().AsParallel().AsOrdered().ToList().Count;
        }

        public List<BRC_001_01_ITEM_BARCODE_VARIANT> itemAra(string aranan, string client)
        {
            // An empty search string returns every row. Otherwise NAME and BARCODE are joined and
            // compared in lower case, so a term may span both. For example, NAME "Cup" with
            // BARCODE "123" matches "cup12".
            return GetAll(a => aranan == string.Empty || (a.NAME.ToString() + a.BARCODE.ToString()).ToLower().Contains(aranan.ToLower())).ToList();
        }

        public BRC_001_01_ITEM_BARCODE_VARIANT EkleGuncelle(BRC_001_01_ITEM_BARCODE_VARIANT item)
        {
            // LOGICALREF is nullable here, so null counts as -1 and leads to Add.
            if ((item.LOGICALREF ?? -1) > 0)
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
            // Deletes by a stub holding only LOGICALREF.
            Delete(new BRC_001_01_ITEM_BARCODE_VARIANT { LOGICALREF = itemID });
        }



    }
}
