/*
 * Reads and writes rows of BRC_001_01_STFICHE. Paging and text search run stored procedures
 * through their own A_MODEL on the configured connection string, with names built from the firm
 * and period numbers. Listing, lookup by row id, counting, saving and deleting use the repository
 * inherited from BllBaseAbstract.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace LandeRia.Business.View
{
    public class BllViewIrsaliye : BllBaseAbstract<BRC_001_01_STFICHE>
    {
        public List<BRC_001_01_STFICHE> Irsaiye(int sayfadakiverisayisi, int pageindex, long Total, int customWhereQery)
        {
            using A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);
            string IndexQueryString = "";
            db.Database.CommandTimeout = 0;
            // SqlParameters bind by name, so their order need not match the call text. With
            // FirmaNo 001 and DonemNo 01, this runs BRC_001_01_Pagging over the view
            // BRC_001_01_STFICHE.
            var mlist =
                db.Database.SqlQuery<BRC_001_01_STFICHE>(
                        "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo 
                        + "_Pagging  @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
                        new SqlParameter("@PageSize", sayfadakiverisayisi),
                        new SqlParameter("@PageIndex", pageindex),
                        new SqlParameter("@Total", Total),
                        new SqlParameter("@CustomWhereQuery", IndexQueryString),
                        new SqlParameter("@SelectView", "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo 
                        + "_STFICHE"))
                    .Distinct().AsParallel().ToList();
            // ToList has already run the query under timeout 0, meaning no limit, before 600
            // seconds is set back.
            db.Database.CommandTimeout = 600;
            return mlist;
        }

        public List<BRC_001_01_STFICHE> TumIrsaliye(int customWhereQery)
        {
            return GetAll().ToList();
        }
        public List<BRC_001_01_STFICHE> IrsaliyeId(List<long> rowid, int customWhereQery)
        {
            // A null ROW_ID is compared as -1, so such rows match only when rowid holds -1.
            return GetAll(x => rowid.Contains(x.ROW_ID ?? -1)).ToList();
        }
        public long IrsaliyeCount(int customWhereQery)
        {
            // Counts the whole table through the repository's Count without loading rows.
            return Count();
        }

        public List<BRC_001_01_STFICHE> IrsaliyeAra(string aranan)
        {
            using A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);

            db.Database.CommandTimeout = 0;
            // The view name and the search text are passed as parameter values, not spliced into
            // the command text.
            var mlist = db.Database.SqlQuery<BRC_001_01_STFICHE>(
                                "BRC_TABLE_VIEW_SEARCH  @TABLENAME, @SEARCHSTRING",
                                new SqlParameter("@TABLENAME", "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_STFICHE")
                                , new SqlParameter("@SEARCHSTRING", aranan)
                                ).AsParallel().ToList();

            db.Database.CommandTimeout = 600;
            return mlist;
        }

        

        public BRC_001_01_STFICHE EkleGuncelle(BRC_001_01_STFICHE irsaliye)
        {
            // A LOGICALREF above zero means update, and zero or less means insert. The bool result
            // of Update or Add is dropped.
            if (irsaliye.LOGICALREF > 0)
            {
                //update
                Update(irsaliye);
            }
            else
            {
                //insert
                Add(irsaliye);
            }
            return irsaliye;
        }

        public void Sil(int irsaliyeID)
        {
            // Only LOGICALREF is set, and every other field keeps its default when the object is
            // handed to Delete.
            BRC_001_01_STFICHE irsaliye = new BRC_001_01_STFICHE();
            irsaliye.LOGICALREF = irsaliyeID;
            Delete(irsaliye);
        }
    }
}
