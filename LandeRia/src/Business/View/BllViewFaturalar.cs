/*
 * Reads and writes rows of BRC_001_01_INVOICE. Paging and text search run stored procedures
 * through their own A_MODEL on the configured connection string, with the procedure and view names
 * built from the firm and period numbers. Listing, lookup by row id, counting, saving and deleting
 * go through the repository inherited from BllBaseAbstract.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace LandeRia.Business.View
{
    public class BllViewFaturalar : BllBaseAbstract<BRC_001_01_INVOICE>
    {
        public List<BRC_001_01_INVOICE> Faturalar(int sayfadakiverisayisi, int pageindex, long Total,
            int customWhereQery)
        {
            using A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);
            string IndexQueryString = "";
            db.Database.CommandTimeout = 0;
            // SqlParameters bind by name, so their order need not match the call text. With
            // FirmaNo 001 and DonemNo 01, this runs BRC_001_01_Pagging over the view
            // BRC_001_01_INVOICE.
            var mlist =
                db.Database.SqlQuery<BRC_001_01_INVOICE>(
                        "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo +  "_Pagging  @PageIndex, @PageSize, @Total, @SelectView, @CustomWhereQuery",
                        new SqlParameter("@PageSize", sayfadakiverisayisi),
                        new SqlParameter("@PageIndex", pageindex),
                        new SqlParameter("@Total", Total),
                        new SqlParameter("@CustomWhereQuery", IndexQueryString),
                        new SqlParameter("@SelectView", "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_INVOICE"))
                    .Distinct().AsParallel().ToList();
            // ToList has already run the query while the timeout was 0, meaning no limit, before
            // the 600-second value is set back.
            db.Database.CommandTimeout = 600;
            return mlist;
        }

        public List<BRC_001_01_INVOICE> TumFaturalar(int customWhereQery)
        {
            return GetAll().ToList();
        }
        public List<BRC_001_01_INVOICE> FaturaId(List<long> rowid)
        {
            // A null ROW_ID is compared as -1, so such rows match only when rowid holds -1.
            return GetAll(x => rowid.Contains(x.ROW_ID ?? -1)).ToList();
        }
        public List<BRC_001_01_INVOICE> faturaAra(string aranan)
        {
            using A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);

            db.Database.CommandTimeout = 0;
            // The search text goes in as a parameter value, not spliced into the command text.
            var mlist = db.Database.SqlQuery<BRC_001_01_INVOICE>(
                                "BRC_TABLE_VIEW_SEARCH  @TABLENAME, @SEARCHSTRING",
                                new SqlParameter("@TABLENAME", "BRC_" + MELVEREX.BaseRepository.firmaConfig.FirmaNo + "_" + MELVEREX.BaseRepository.firmaConfig.DonemNo + "_INVOICE")
                                , new SqlParameter("@SEARCHSTRING", aranan)
                                ).AsParallel().ToList();

            db.Database.CommandTimeout = 600;
            return mlist;
        }

        public int FaturaCount(int customWhereQery)
        {
            // Counts by loading every row through GetAll rather than through the repository's
            // Count.
            return GetAll().ToList().Count();
        }

        public BRC_001_01_INVOICE EkleGuncelle(BRC_001_01_INVOICE fatura)
        {
            // A LOGICALREF above zero is treated as an existing row to update, and zero or less is
            // inserted. The bool result is dropped, and the same object is returned.
            if (fatura.LOGICALREF > 0)
            {
                //update
                Update(fatura);
            }
            else
            {
                //insert
                Add(fatura);
            }
            return fatura;
        }

        public void Sil(int faturaID)
        {
            BRC_001_01_INVOICE fatura = new BRC_001_01_INVOICE();
            fatura.LOGICALREF = faturaID;
            Delete(fatura);
        }
    }
}
