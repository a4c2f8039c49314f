/*
 * Serves rows of BRC_001_01_SERILOT with the same scheme as the other view classes. Paged and
 * search reads execute firm- and period-specific stored procedures through raw SQL, and the rest
 * uses the BllBaseAbstract methods. Here the paged read applies no Distinct to the procedure's
 * rows. The count comes from the base Count() as a long.
 */
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.SqlClient;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace LandeRia.Business.View
{
    public class BllViewSeri : BllBaseAbstract<BRC_001_01_SERILOT>
    {
        public List<BRC_001_01_SERILOT> Series(int sayfadakiverisayisi, int pageindex, long Total, int customWhereQery)
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);
            db.Database.CommandTimeout = 0;
            // Parameters bind by name, so @PageIndex reaches the procedure first even though
            // @PageSize is listed first here.
            var seriler = db.Database.SqlQuery<BRC_001_01_SERILOT>("BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_Pagging " + " @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
            new SqlParameter("@PageSize", sayfadakiverisayisi),
            new SqlParameter("@PageIndex", pageindex),
            new SqlParameter("@Total", Total),
            new SqlParameter("@CustomWhereQuery", ""),
            new SqlParameter("@SelectView", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_SERILOT")).AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return seriler;
        }
        public List<BRC_001_01_SERILOT> TumSeri(int customWhereQery)
        {
            return GetAll().AsParallel().ToList();
        }
        public List<BRC_001_01_SERILOT> SeriId(List<long> rowid, int customWhereQery)
        {
            // The ?? -1L fallback lets a rowid list that contains -1 pick up rows whose ROW_ID is
            // null.
            return GetAll(p => rowid.Contains(p.ROW_ID ?? -1L)).AsParallel().ToList();
        }
        public long SeriCount(int customWhereQery)
        {
            return Count();
        }
        public List<BRC_001_01_SERILOT> seriAra(string aranan)
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);
            db.Database.CommandTimeout = 0;
          
            var arama = db.Database.SqlQuery<BRC_001_01_SERILOT>("BRC_TABLE_VIEW_SEARCH " + " @TABLENAME, @SEARCHSTRING",
            new SqlParameter("@TABLENAME", "BRC_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_SERILOT"),
            new SqlParameter("@SEARCHSTRING", aranan)).AsParallel().ToList();
            db.Database.CommandTimeout = 600;
            return arama;
        }

        public BRC_001_01_SERILOT EkleGuncelle(BRC_001_01_SERILOT seri)
        {
            if (seri.LOGICALREF > 0)
                Update(seri);
            else
                Add(seri);
            return seri;
        }

        public void Sil(int seriID)
        {
            // Sil takes an int key, while rowid lookups use long ROW_ID values. The stub sets only
            // LOGICALREF.
            Delete(new BRC_001_01_SERILOT { LOGICALREF = seriID });
        }
    }
}
