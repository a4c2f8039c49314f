/*
 * Reads and saves rows of BRC_001_01_CLCARD for the configured FirmaNo and DonemNo. Paged reads
 * and text search run stored procedures through raw SQL on a new A_MODEL, and the object names
 * come from BaseRepository.firmaConfig. Full lists, ROW_ID lookups, counts, saves and deletes go
 * through the inherited base methods.
 */
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace LandeRia.Business.View
{
   public class BllViewMusteriler : BllBaseAbstract<BRC_001_01_CLCARD>
    {  
        public List<BRC_001_01_CLCARD> Musteriler(int sayfadakiverisayisi, int pageindex, long Total ,int customWhereQery)
        {
            using A_MODEL db = new A_MODEL(BaseRepository.conStr);            
            db.Database.CommandTimeout = 0;
            // With FirmaNo 001 and DonemNo 01 this runs BRC_001_01_Pagging over the view
            // BRC_001_01_CLCARD. The SqlParameters bind by name, so their order need not follow
            // the placeholder order.
            var musteri= db.Database.SqlQuery<BRC_001_01_CLCARD>("BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_Pagging " + " @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
                       new SqlParameter("@PageSize", sayfadakiverisayisi),
                       new SqlParameter("@PageIndex", pageindex),
                       new SqlParameter("@Total", Total),
                       new SqlParameter("@CustomWhereQuery", ""),
                       new SqlParameter("@SelectView", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_CLCARD")).Distinct().AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return musteri;
        }
        public List<BRC_001_01_CLCARD> TumMusteriler(int customWhereQery)
        {
            return GetAll().ToList();
        }
        public List<BRC_001_01_CLCARD> MusteriId(List<long> rowid, int customWhereQery)
        {
            // A null ROW_ID becomes -1, so those rows match only when rowid contains -1.
            return GetAll(p => rowid.Contains(p.ROW_ID ?? -1L)).ToList();
        }
        public int MusterilerlerCount(int customWhereQery)
        {
            return GetAll().Count;
        }
        public List<BRC_001_01_CLCARD> MusteriAra(string aranan)
        {
            using A_MODEL db = new A_MODEL(BaseRepository.conStr);
            db.Database.CommandTimeout = 0;
          
            var arama = db.Database.SqlQuery<BRC_001_01_CLCARD>("BRC_TABLE_VIEW_SEARCH " + " @TABLENAME, @SEARCHSTRING",
            new SqlParameter("@TABLENAME", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_CLCARD"),
            new SqlParameter("@SEARCHSTRING", aranan)).AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return arama;
        }

        public BRC_001_01_CLCARD EkleGuncelle(BRC_001_01_CLCARD cari)
        {
            // A LOGICALREF of 0 or below means a new record. The same instance is returned in
            // either case.
            if (cari.LOGICALREF > 0)
                Update(cari);
            else
            {
                Add(cari);
            }
            return cari;
        }

        public void Sil(int CariID)
        {
            // Delete receives a stub that carries only the key.
            Delete(new BRC_001_01_CLCARD { LOGICALREF = CariID });
        }
    }
}
