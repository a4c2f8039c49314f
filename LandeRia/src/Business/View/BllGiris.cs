/*
 * Logs a user in against MMX_CLIENT rows and writes the matched row to disk, and also prepares the
 * database at startup. Giris builds one deferred query that first filters by user name and
 * password, then keeps only rows whose encrypted name and password equal the encrypted inputs. The
 * query is enumerated again in the file-writing task, in the count and in the final lookup.
 * openDatabaseMetod runs a SQL script and then uses ConnectionTest to report whether the table has
 * rows.
 */
using MELVEREX;
using MELVEREX.Model;
using static MELVEREX.BaseRepository;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
namespace LandeRia.Business.View
{
    public class BllGiris : BllBaseAbstract<MMX_CLIENT>
    {

        public LoginModel Giris(string kullanıcıAdi, string Sifre)
        {
            LoginModel LoginModel = new LoginModel();
            try
            {
                ParallelQuery<MMX_CLIENT> data = GetAll(x => x.SLS_USER_NAME.ToString() == kullanıcıAdi && x.SLS_PASSWORD.ToString() == Sifre).AsParallel().Where(x => new DalCrypto().EncryptString(x.SLS_USER_NAME.ToString()) == new DalCrypto().EncryptString(kullanıcıAdi) && new DalCrypto().EncryptString(x.SLS_PASSWORD.ToString()) == new DalCrypto().EncryptString(Sifre));

                // Wait() blocks until the file is written, so isFileSaved is set before Giris
                // returns. Errors while saving are caught inside the task and only clear that
                // flag.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        string filepahDirectory = AppDomain.CurrentDomain.BaseDirectory + @"\\Data";
                        if (!Directory.Exists(filepahDirectory))
                            Directory.CreateDirectory(filepahDirectory);
                        // With no match, FirstOrDefault yields null, which is serialized and
                        // written as well.
                        File.WriteAllText( $@"{filepahDirectory}\\UserData", new DalCrypto().EncryptString(JsonConvert.SerializeObject(data.FirstOrDefault())));

                        LoginModel.isFileSaved = true;
                    }
                    catch (Exception ex)
                    {
                        LoginModel.isFileSaved = false;
                    }
                }).Wait(); //Kullanıcı bilgilerini dosyaya kaydet

                int sonuc = data.Count(x => x.SLS_USER_NAME.ToString() == kullanıcıAdi && x.SLS_PASSWORD.ToString() == Sifre);
                LoginModel.KullaniciBilgileri = data.FirstOrDefault();
                // Any match count of one or more counts as success. For example, a count of 2
                // gives sonuc 1, and a count of 0 gives 99.
                LoginModel.sonuc = sonuc >= 1 ? 1 : 99;
                LoginModel.girisYapildi = sonuc >= 1;
                LoginModel.sonucMesajı = sonuc >= 1 ? "Giriş İşlemi Başarılı" : "Kullanıcı Bulunamadı";
                LoginModel.isError = false;
            }
            catch (Exception x)
            {
                LoginModel.KullaniciBilgileri = null;
                LoginModel.sonuc = 99;
                LoginModel.girisYapildi = false;
                LoginModel.sonucMesajı = "Bir Hata Oluştu" + x.Message;
                LoginModel.isError = true;
            }

            // Runs after both the success path and the error path, just before returning.
            BrabeNor.Class.MemoryC.clear();
            return LoginModel;
        }


        public long ConnectionTest()
        {

            return Count();


        }

        private Task firstRun()
        {
            return Task.Run(() =>
            {
                var buildFile = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + @"\\Renvatec\\firstrun.sql");
                new A_MODEL(conStr).Database.ExecuteSqlCommand(buildFile);
            });
        }

        /// <summary>
        /// The script runs first, then the inherited Count() is checked, so true means the script
        /// ran and at least one row exists. A failure in either step faults the returned task.
        /// </summary>
        public Task<bool> openDatabaseMetod()
        {
            return Task.Run(async () =>
            {
                await firstRun().ConfigureAwait(false);
                if (ConnectionTest() >= 1) { return true; } else { return false; }
            });
        }
    }


}
