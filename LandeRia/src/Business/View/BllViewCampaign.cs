using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LandeRia.Business.View
{
    public class BllViewCampaign : BllBaseAbstract<BRC_001_01_CAMPAIGN>
    {
        public List<BRC_001_01_CAMPAIGN> KampanyaSayfa(int sayfadakiverisayisi, int pageindex, string client,long Total)
        {
           
            var sonuc = GetAll().Distinct().AsParallel().AsOrdered().OrderBy(x => x.ROW_ID)
               .Skip(pageindex == 1 ? 0 : (pageindex - 1) * sayfadakiverisayisi)
               .Take(sayfadakiverisayisi)
               .ToList();

            return sonuc;
        }

        public List<BRC_001_01_CAMPAIGN> KampanyaListe(string client)
        {
            var sonuc = GetAll().Distinct().AsParallel()
                .ToList();

            return sonuc;
        }

        public List<BRC_001_01_CAMPAIGN> KampanyaId(List<long> rowid, string client)
        {

            var modelList = Task.Run(() =>
           {
               return GetAll().Distinct().AsParallel().AsOrdered().OrderBy(x => x.MAIN_LOGICALREF)
              .Where(p => rowid.Contains(p.MAIN_LOGICALREF)).ToList();
           }).Result;

            return modelList;
        }

        public long KampanyaListeCount(string client)
        {
            long Total;
            Total = Count();

            return Total;
        }
        public long kampanyaSayfaCount(int sayfadakiverisayisi, int pageindex, string client)
        {
            long Total;
            Total = Count();
            return Total;
        }

        public List<BRC_001_01_CAMPAIGN> itemAra(string aranan, string client)
        {

            var modelList = GetAll(a => aranan == string.Empty ? true : a.ITEM_NAME.ToString().ToLower().Contains(aranan.ToLower())).Distinct().AsParallel().AsOrdered().OrderBy(x => x.MAIN_LOGICALREF).ToList();
            return modelList;
        }

        public BRC_001_01_CAMPAIGN EkleGuncelle(BRC_001_01_CAMPAIGN item)
        {
            if (item.MAIN_LOGICALREF > 0)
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
            Delete(new BRC_001_01_CAMPAIGN { MAIN_LOGICALREF = itemID });
        }
    }
}
