/*
 * Queries price list rows for a client through the inherited repository. An empty client string
 * drops the CYPHCODE filter, so any row whose PRIORITY text is not empty matches.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace LandeRia.Business.View
{
    public class BllPriceList : BllBaseAbstract<LG_001_PRCLIST>
    {
        public List<LG_001_PRCLIST> Price(string client)
        {
            return GetAll(x => x.PRIORITY.ToString() != "" && (client == string.Empty ? true : x.CYPHCODE == client)).ToList();
        }

        public string GetLastPrcCode(string client)
        {
            // LastOrDefault takes the final row of the fetched list, and ?. yields null when no
            // row matches.
            return GetAll(x => x.PRIORITY.ToString() != "" && (client == string.Empty ? true : x.CYPHCODE == client)).LastOrDefault()?.CODE;
        }
        public long PriceCount(string client)
        {
            return Count(x => x.PRIORITY.ToString() != "" && (client == string.Empty ? true : x.CYPHCODE == client));
        }
    }
}
