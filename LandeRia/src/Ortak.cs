using System;
using System.Globalization;
using System.Web;
using System.Web.UI.WebControls;
using MELVEREX;
using MELVEREX.Model;

namespace LandeRia
{
    public static class Ortak
    {
        /// <summary>
        /// Ortak
        /// </summary>
        /// <Module>SystemGenel</Module>
        /// <Date>03.03.2015 16:13</Date>
        public static IRepository repository = new Repository(new A_MODEL());

        /// <summary>
        /// Ekranı yeniler
        /// </summary>
        /// <Module>SystemGenel</Module>
        /// <Date>09.03.2015 11:44</Date>
        public static void Refresh()
        {
            HttpContext.Current.Response.Redirect(
              HttpContext.Current.Request.Url.ToString());
        }

        private static CultureInfo yerelKultur;

        /// <summary>
        /// Proje Kulturu Bilgileri
        /// </summary>
        /// <Module>SystemGenel</Module>
        /// <Date>12.03.2015 10:52</Date>
        public static CultureInfo ProjeKulturu
        {
            get
            {
                if (yerelKultur == null)
                {
                    yerelKultur = new CultureInfo("tr-TR");
                }
                return yerelKultur;
            }
        }

        /// <summary>
        /// PopUp hatayı gösterir
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private static string ErorMessage(string errorMessage)
        {
            string rstr = Guid.NewGuid().ToString("N");
            return
                "<DIV id=\"" + rstr +
                "\" style=\"width:350px;\" class=\"alertPosition\">" +
                "<table width=\"100%\"><tr>" +
                 "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/MelveVik/Images/ErrorCircle-48x48.png\" /></td>" +
                "<td widht=\"60%\" valign=\"top\">" + errorMessage + "</td></tr>" +
                "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + rstr
                + "');\" /></td></tr>" +
                "</table>" +
                "</div>";
        }

        /// <summary>
        /// PopUp bilgiyi gösterir
        /// </summary>
        /// <param name="okMessage"></param>
        /// <returns></returns>
        private static string OKMessage(string okMessage)
        {
            string rstr = Guid.NewGuid().ToString("N");
            return "<DIV id=\"" + rstr +
            "\" style=\"width:350px;\" class=\"alertPosition\">" +
            "<table width=\"100%\"><tr>" +
             "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/MelveVik/Images/OKShield-48x48.png\" /></td>" +
            "<td widht=\"60%\" valign=\"top\">" + okMessage + "</td></tr>" +
            "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + rstr
            + "');\" /></td></tr>" +
           "</table>" +
              "</div>";
        }

        /// <summary>
        /// GUID Oluştur
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>14.03.2017 13:17</Date>
        public static Guid GuidOlustur()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// GUID Oluştur (metin)
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        public static string GuidOlusturToString()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// GUID Oluştur (biçimli metin)
        /// </summary>
        /// <param name="toStrParam"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        public static string GuidOlusturToString(string toStrParam)
        {
            return Guid.NewGuid().ToString(toStrParam);
        }

        /// <summary>
        /// Tarih Getir
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>15.03.2017 12:52</Date>
        public static DateTime TarihGetir()
        {
            return TarihGetir(DateTime.Now);
        }

        /// <summary>
        /// Tarih Getir
        /// </summary>
        /// <param name="tarih"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>15.03.2017 12:52</Date>
        public static DateTime TarihGetir(DateTime tarih)
        {
            return DateTime.Parse(tarih.ToString("o"), ProjeKulturu, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// Tarihden Yıl Getir
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>24.08.2017 10:24</Date>
        public static string TarihYilGetir()
        {
            return DateTime.Now.Year.ToString();
        }

        /// <summary>
        /// Tarihden Yıl Getir
        /// </summary>
        /// <param name="tarih"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>24.08.2017 10:24</Date>
        public static string TarihYilGetir(string tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Year.ToString();
        }

        /// <summary>
        /// Tarihden Ay Getir
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>24.08.2017 10:25</Date>
        public static string TarihAyGetir()
        {
            return DateTime.Now.Month.ToString();
        }

        /// <summary>
        /// Tarihden Ay Getir
        /// </summary>
        /// <param name="tarih"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>24.08.2017 10:25</Date>
        public static string TarihAyGetir(string tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Month.ToString();
        }

        /// <summary>
        /// Tarihden Gun Getir
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>24.08.2017 10:25</Date>
        public static string TarihGunGetir()
        {
            return DateTime.Now.Day.ToString();
        }

        /// <summary>
        /// Tarihden Gun Getir
        /// </summary>
        /// <param name="tarih"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>24.08.2017 10:25</Date>
        public static string TarihGunGetir(string tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Day.ToString();
        }

        /// <summary>
        /// Detay Göster
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:06</Date>
        public static string DetayGosterGetir()
        {
            return "Detaylar ...";
        }

        /// <summary>
        /// Seçiniz
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:06</Date>
        public static string SecinizGetir()
        {
            return "---";
        }

        /// <summary>
        /// Seçiniz
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:06</Date>
        public static int SecinizKoduGetir()
        {
            return 0;
        }

        /// <summary>
        /// Gösterilecek Değer Bulunamadı
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string GosterilecekDegerYokGetir()
        {
            return "Gösterilecek Değer Bulunamadı";
        }

        /// <summary>
        /// Datasource Yok
        /// </summary>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string GosterilecekDataSourceYok()
        {
            return "Bu liste hiç bir değer içermiyor...";
        }

        /// <summary>
        /// PopupWindowOlustur
        /// </summary>
        /// <param name="sayfaUri"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string PopupWindowOlustur(string sayfaUri)
        {
            return
                string.Format(
                    "<script type='text/javascript'>yenipencere=window.open(\"{0}\",null,\"width=730,height=400,top=100,left=200,scrollbars=1 \");</script>",
                    sayfaUri);
        }

        /// <summary>
        /// PopupWindowOlustur
        /// </summary>
        /// <param name="sayfaUri"></param>
        /// <param name="genislik"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string PopupWindowOlustur(string sayfaUri, string genislik)
        {
            return
                string.Format(
                    "javascript:var a = window.open(\"{0}\",null,\"width={1},height=400,top=100,left=200,scrollbars=1 \");"
                    , sayfaUri, genislik);
        }

        /// <summary>
        /// PopupWindowOlustur
        /// </summary>
        /// <param name="sayfaUri"></param>
        /// <param name="genislik"></param>
        /// <param name="yukseklik"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string PopupWindowOlustur(string sayfaUri, string genislik, string yukseklik)
        {
            return "javascript:var a = window.open(\"" + sayfaUri + "\",null,\"width=" + genislik +
                    ",height=" + yukseklik + ",top=100,left=200,scrollbars=1 \");";
        }

        /// <summary>
        /// OpenPopUp
        /// </summary>
        /// <param name="opener"></param>
        /// <param name="PagePath"></param>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 14:55</Date>
        public static void OpenPopUp(WebControl opener, string PagePath)
        {
            string Script = "window.open('" + PagePath + "')";
            opener.Attributes.Add("onClick", Script);
        }

        /// <summary>
        /// ClientClic Mesajı
        /// </summary>
        /// <param name="mesaj"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string ClientClickMesajiOlustur(string mesaj)
        {
            return string.Format("return confirm('{0}');", HttpUtility.JavaScriptStringEncode(mesaj));
        }

        /// <summary>
        /// ClientClic Mesajı
        /// </summary>
        /// <param name="mesaj"></param>
        /// <param name="returnValue"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string ClientClickMesajiOlustur(string mesaj, bool returnValue)
        {
            return string.Format("alert('{0}'); return {1};", HttpUtility.JavaScriptStringEncode(mesaj), returnValue.ToString().ToLower());
        }

        /// <summary>
        /// ClientClic Mesajı
        /// </summary>
        /// <param name="mesaj"></param>
        /// <returns></returns>
        /// <Module>BaseCode</Module>
        /// <Date>23.06.2019 15:07</Date>
        public static string LinkClientClickMesajiOlustur(string mesaj)
        {
            return string.Format("javascript:alert('{0}');", HttpUtility.JavaScriptStringEncode(mesaj));
        }

        public static string QueryStringGetir(String ifade)
        {
            string QueryStringDegeri = HttpContext.Current.Request.QueryString[ifade];
            if (string.IsNullOrEmpty(QueryStringDegeri))
            {
                return null;
            }
            else
            {
                return QueryStringDegeri;
            }
        }

        public static void Sayfayayonlendir(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }
    }
}
