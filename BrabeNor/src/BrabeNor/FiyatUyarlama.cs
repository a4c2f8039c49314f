/*
 * Finds the logged-in user's salesman record and stores one of its code fields in the saved client
 * setting, choosing the field by the uyarlama setting. Any failure along the way leaves the
 * setting empty, and the settings are saved in every case.
 */
using MELVEREX.Model;
using System;
using System.Linq;
using LandeRia.Business.Other;
using Properties = RalleNex.Properties;

namespace BrabeNor.Class
{
    public class FiyatUyarlama
    {
        public void Client(dynamic kullaniciBilgisi)
        {
            try
            {
                // KullaniciBilgisi holds the login as JSON text; its members are read once parsed.
                if (kullaniciBilgisi is string) kullaniciBilgisi = Newtonsoft.Json.JsonConvert.DeserializeObject((string)kullaniciBilgisi);
                int CLIENT_SLSMAN_REF = Convert.ToInt32(kullaniciBilgisi.KullaniciBilgileri.CLIENT_SLSMAN_REF);
                // CYPHCODE is the default and is kept when uyarlama is neither "CYPHCODE" nor
                // "SPECODE".
                Properties.Settings.Default.client = new BllSlsman().Slsman(CLIENT_SLSMAN_REF).SingleOrDefault().CYPHCODE.ToString();
                if (Properties.Settings.Default.uyarlama == "CYPHCODE")
                {
                    Properties.Settings.Default.client = new BllSlsman().Slsman(CLIENT_SLSMAN_REF).SingleOrDefault().CYPHCODE.ToString();
                }
                if (Properties.Settings.Default.uyarlama == "SPECODE")
                {
                    Properties.Settings.Default.client = new BllSlsman().Slsman(CLIENT_SLSMAN_REF).SingleOrDefault().SPECODE.ToString();
                }
            }
            catch (Exception)
            {
                // Reached on a missing salesman (SingleOrDefault gives null, then dereferenced),
                // several matches, a missing member on the dynamic input, or a non-numeric ref.
                Properties.Settings.Default.client = "";
            }
            finally
            {
                Properties.Settings.Default.Save();
            }
        }
    }
}
