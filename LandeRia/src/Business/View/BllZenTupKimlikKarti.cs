/*
 * Inserts or updates a ZEN_TUP_KIMLIK_KARTI: a positive ID means update, otherwise add. Dispatch
 * on the dynamic argument happens at run time.
 */
using MELVEREX;
using MELVEREX.Model;

namespace LandeRia.Business.View
{
    public class BllZenTupKimlikKarti : BllBaseAbstract<ZEN_TUP_KIMLIK_KARTI>
    {
        public ZEN_TUP_KIMLIK_KARTI EkleGuncelle(dynamic tup)
        {
            if (tup.ID > 0)
                this.Update(tup );
            else
                this.Add(tup );
            return tup;
        }

    }
}
