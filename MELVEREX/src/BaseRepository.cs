using System.Configuration;

namespace MELVEREX
{
    /// <summary>
    /// Firma, dönem ve bağlantı bilgileri
    /// </summary>
    public static class BaseRepository
    {
        /// <summary>
        /// Bağlantı cümlesinin programın ayarlarındaki adı
        /// </summary>
        public static string firma;

        public static string conStr;

        public static FirmaConfig firmaConfig = new FirmaConfig { FirmaNo = "001", DonemNo = "01" };

        /// <summary>
        /// conStr'yi programın ayarlarından firma adıyla doldurur
        /// </summary>
        public static void conStrDoldur()
        {
            ConnectionStringSettings ayar = ConfigurationManager.ConnectionStrings[firma];
            if (ayar == null)
                throw new ConfigurationErrorsException("'" + firma + "' adlı bağlantı cümlesi ayarlarda bulunamadı.");
            conStr = ayar.ConnectionString;
        }
    }

    /// <summary>
    /// Logo firma ve dönem numaraları (tablo, görünüm ve yordam adlarında kullanılır)
    /// </summary>
    public class FirmaConfig
    {
        public string FirmaNo { get; set; }
        public string DonemNo { get; set; }
    }
}
