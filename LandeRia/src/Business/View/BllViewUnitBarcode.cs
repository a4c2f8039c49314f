/*
 * Reads, saves and deletes unit barcode rows through the base repository methods, with one paged
 * read that calls a stored procedure instead. That procedure's name and the view it reads are both
 * built from firmaConfig.FirmaNo and DonemNo, so the configured values pick the objects the query
 * reaches. Saving chooses between update and insert from the key value alone.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.SqlClient;

namespace LandeRia.Business.View
{
    public class BllViewUnitBarcode : BllBaseAbstract<LG_001_UNITBARCODE>
    {

        public List<LG_001_UNITBARCODE> Barkodlar(int sayfadakiverisayisi, int pageindex, string client,long Total,int customWhereQery)
        {

            using A_MODEL ctx = new A_MODEL(MELVEREX.BaseRepository.conStr);
            var prolist = ctx.Database.SqlQuery<LG_001_UNITBARCODE>
            ("BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_"
            + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_Pagging  @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
                new SqlParameter("@PageSize", sayfadakiverisayisi),
                new SqlParameter("@PageIndex", pageindex),
                                 new SqlParameter("@Total", Total),
                                                 new SqlParameter("@CustomWhereQuery", ""),
                new SqlParameter("@SelectView", "BRC_"+ MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_"
                + MELVEREX.BaseRepository.firmaConfig.DonemNo+ "_UNITBARCODE")).AsParallel().Distinct().ToList();
         
            return prolist;
        }
        public List<LG_001_UNITBARCODE> TumBarkodlar(int customWhereQery)
        {
            // Loads every row through GetAll, then removes duplicates by the entity type's own
            // equality and sorts by LOGICALREF in memory.
            return GetAll().AsParallel().AsOrdered().Distinct().OrderBy(s=>s.LOGICALREF).ToList();
        }

        public LG_001_UNITBARCODE EkleGuncelle(LG_001_UNITBARCODE item)
        {
            // A positive LOGICALREF means an existing row and is updated. Zero or a negative value
            // means a new row, and the same instance is returned either way.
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
            // Deletes through a stub entity that carries only the key.
            Delete(new LG_001_UNITBARCODE { LOGICALREF= itemID });
        }



    }
}
