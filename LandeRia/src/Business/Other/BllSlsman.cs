/*
 * Reads LG_SLSMAN rows through the shared base, optionally narrowed to one logical reference.
 */
#region NameSpaces Required
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
#endregion

namespace LandeRia.Business.Other
{
    public class BllSlsman : BllBaseAbstract<LG_SLSMAN>
    {
        public List<LG_SLSMAN> Slsman(int slsmanRef)
        {
            // Passing -1 disables the filter and returns every row.
            return GetAll(x => slsmanRef == -1 ? true : x.LOGICALREF == slsmanRef).ToList();
        }

    }

}
