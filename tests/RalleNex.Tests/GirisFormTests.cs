/*
 * Drives the login window through the Forms helpers, checking a failed and a successful login, and
 * checks the price adaptation code taken from the salesman record. Giris opens a frmGiris, fills
 * the user and password boxes on the UI thread and clicks btnGiris, requiring that no message box
 * appeared. Each test closes every window it opened in finally, so later tests in the db
 * collection find no leftover forms in OpenForms. Ayarlar.Default is process-wide settings state,
 * so the tests that change it clear or restore it.
 */
using System.Linq;
using System.Windows.Forms;
using BrabeNor;
using BrabeNor.Class;
using LandeRia.Business.View;
using Newtonsoft.Json;
using Xunit;
using Ayarlar = RalleNex.Properties.Settings;

namespace RalleNex.Tests
{
    /// <summary>The login window (frmGiris) and the client code of the price adaptation.</summary>
    [Collection("db")]
    public class GirisFormTests
    {
        /// <summary>
        /// Returns the form still open after the click; the caller must close it.
        /// </summary>
        static frmGiris Giris(string kullanici, string sifre)
        {
            frmGiris form = Forms.Ac(() => new frmGiris(0));
            Ui.Run(() =>
            {
                Forms.Al<TextBox>(form, "txtKullaniciAdi").Text = kullanici;
                Forms.Al<TextBox>(form, "txtSifre").Text = sifre;
            });
            // A wrong password is reported through lblMesaj rather than a message box, so any box
            // here is a failure in either case.
            Assert.Empty(Forms.Tikla(form, "btnGiris"));
            return form;
        }

        [Fact]
        public void Yanlis_sifre_reddedilir_pencere_kalir()
        {
            frmGiris form = Giris("demo", "yanlis");
            try
            {
                // Joined into one string so a single assertion shows the label text, the form's
                // visibility and both groups' visibility at once.
                Assert.Equal("Kullanıcı Bulunamadı|True|True|False", Ui.Run(() => string.Join("|",
                    Forms.Al<Control>(form, "lblMesaj").Text, form.Visible, Forms.Al<Control>(form, "grpGiris").Visible, Forms.Al<Control>(form, "grpEkranlar").Visible)));
            }
            finally { Forms.Kapat(form); }
        }

        [Fact]
        public void Dogru_giris_kullaniciyi_tutar_ve_ekranlari_acar()
        {
            // Cleared first so the user record read below can only have come from this login.
            Ayarlar.Default.KullaniciBilgisi = "";
            frmGiris form = Giris("demo", "demo");
            Form ekran = null;
            try
            {
                dynamic kullanici = JsonConvert.DeserializeObject(Ayarlar.Default.KullaniciBilgisi);
                Assert.Equal("demo|1", $"{kullanici.KullaniciBilgileri.SLS_USER_NAME}|{kullanici.KullaniciBilgileri.CLIENT_SLSMAN_REF}");
                Assert.Equal("False|True", Ui.Run(() => $"{Forms.Al<Control>(form, "grpGiris").Visible}|{Forms.Al<Control>(form, "grpEkranlar").Visible}"));
                // The 300 ms pump lets the click's queued work open the bulk price window before
                // OpenForms is searched for it.
                Forms.Tikla(form, "btnTopluFiyat", 300);
                ekran = Ui.Run(() => Application.OpenForms.OfType<frmUrunFiyatToplu>().SingleOrDefault());
                Assert.NotNull(ekran);
            }
            finally
            {
                if (ekran != null) Forms.Kapat(ekran);
                Forms.Kapat(form);
            }
        }

        [Fact]
        public void FiyatUyarlama_saticinin_CYPHCODE_ve_SPECODE_kodu()
        {
            Ayarlar ayar = Ayarlar.Default;
            string eski = ayar.uyarlama;
            // Built from a real login so FiyatUyarlama reads the salesman's codes in the form the
            // login stores them.
            string kullanici = JsonConvert.SerializeObject(new BllGiris().Giris("demo", "demo"));
            try
            {
                // Each setting value names the salesman field that becomes ayar.client; the
                // expected codes follow the order of the names.
                Assert.Equal(new[] { "Y01", "OZ01" }, new[] { "CYPHCODE", "SPECODE" }.Select(u =>
                {
                    ayar.uyarlama = u;
                    new FiyatUyarlama().Client(kullanici);
                    return ayar.client;
                }));
            }
            finally
            {
                // Restored before Save, which persists the settings, so the test's values do not
                // carry over to later runs.
                ayar.uyarlama = eski;
                ayar.client = "";
                ayar.Save();
            }
        }
    }
}
