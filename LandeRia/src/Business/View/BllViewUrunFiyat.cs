/*
 * Serves product price rows: one paged read runs a stored procedure named from firmaConfig.FirmaNo
 * and DonemNo against a matching ITEMS_PRICE view. The other operations use the base repository:
 * full list, lookup by row ids, count, name search, and save or delete keyed on LOGICALREF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace LandeRia.Business.View
{
    public class BllViewUrunFiyat : BllBaseAbstract<BRC_001_01_ITEMS_PRICE>
    {

        public List<BRC_001_01_ITEMS_PRICE> UrunFiyatSayfa(int sayfadakiverisayisi, int pageindex, string client,long Total)
        {
            using A_MODEL ctx = new A_MODEL(MELVEREX.BaseRepository.conStr);
            // A timeout of 0 lets the paging procedure run without a time limit. The value is set
            // to 600 seconds again once the results are read.
            ctx.Database.CommandTimeout = 0;
            var prolist = ctx.Database.SqlQuery<BRC_001_01_ITEMS_PRICE>
             ("BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_"
             + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_Pagging  @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
                 new SqlParameter("@PageSize", sayfadakiverisayisi),
                 new SqlParameter("@PageIndex", pageindex),
                                  new SqlParameter("@Total", Total),
                                                  new SqlParameter("@CustomWhereQuery", ""),
                 new SqlParameter("@SelectView", "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_"
                 + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_ITEMS_PRICE")).AsParallel().ToList();
            ctx.Database.CommandTimeout = 600;
            return prolist;
        }

        public List<BRC_001_01_ITEMS_PRICE> UrunFiyatListe(string client)
        {
            return GetAll().AsParallel().ToList();
        }


        public List<BRC_001_01_ITEMS_PRICE> UrunFiyatId(List<long> rowid, string client)
        {
            // GetAll runs on a thread-pool task while the caller blocks on Result. Any failure
            // therefore reaches the caller wrapped in an AggregateException.
            return Task.Run(() => { return  GetAll(p => rowid.Contains(p.ROW_ID ?? -1)).AsParallel().ToList(); }).Result;
        



        }
        public long UrunFiyatListeCount(string client)
        {
            // Returns the base class Count, not the length of a loaded list.
            return Count();
        }


        public List<BRC_001_01_ITEMS_PRICE> itemAra(string aranan, string client)
        {
            // An empty search string returns all rows. Otherwise only NAME is compared, in lower
            // case, so barcodes are not searched.
            return GetAll
                (a => aranan == string.Empty || a.NAME.ToString().ToLower().Contains(aranan.ToLower()))
                .AsParallel().ToList();
        }

        public BRC_001_01_ITEMS_PRICE EkleGuncelle(BRC_001_01_ITEMS_PRICE item)
        {
            // A positive LOGICALREF updates an existing row, and anything else inserts a new one.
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
            // Deletes through a stub entity carrying only the key.
            Delete(new BRC_001_01_ITEMS_PRICE { LOGICALREF = itemID });
        }
        



           
        }
}
