/*
 * Carries the outcome of a login attempt: a numeric result, the client record, a message, and
 * flags for login, error and saved file.
 */
namespace LandeRia.Business
{
    public class LoginModel
    {
        public LoginModel()
        {
             
        }

        public int sonuc { get; set; }
        public MELVEREX.Model.MMX_CLIENT KullaniciBilgileri { get; set; }
        public string sonucMesajı { get; set; }
        public bool girisYapildi { get; set; }
        public bool isError { get; set; }
        public bool isFileSaved { get; set; }
    }
}
