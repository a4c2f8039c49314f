#region NameSpaces Required
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
#endregion

namespace LandeRia.Business.Other
{
    public class BllSlsman : BllBaseAbstract<LG_SLSMAN>
    {
        public List<LG_SLSMAN> Slsman(int client)
        {
            return GetAll(x => client == -1 ? true : x.LOGICALREF == client).ToList();
        }
        MMX_CLIENT mmx = new MMX_CLIENT();
        LG_SLSMAN sls = new LG_SLSMAN();

    }

}
