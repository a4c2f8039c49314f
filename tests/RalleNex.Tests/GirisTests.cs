/*
 * Calls BllGiris.Giris directly: the right password sets girisYapildi and fills the user record,
 * and a wrong one clears it and returns the not-found message.
 */
using LandeRia.Business.View;
using Xunit;

namespace RalleNex.Tests
{
    [Collection("db")]
    public class GirisTests
    {
        [Fact]
        public void Giris_dogru_ve_yanlis_sifre()
        {
            var dogru = new BllGiris().Giris("demo", "demo");
            Assert.True(dogru.girisYapildi);
            Assert.Equal("demo", dogru.KullaniciBilgileri.SLS_USER_NAME);
            var yanlis = new BllGiris().Giris("demo", "yanlis");
            Assert.False(yanlis.girisYapildi);
            Assert.Equal("Kullanıcı Bulunamadı", yanlis.sonucMesajı);
        }
    }
}
