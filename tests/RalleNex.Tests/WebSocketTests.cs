using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BrabeNor;
using BrabeNor.Report;
using Newtonsoft.Json;
using WebSocketSharp;
using Xunit;

namespace RalleNex.Tests
{
    /// <summary>The login window of the first running copy, which starts the WebSocket service on port 3420.</summary>
    public sealed class WsServisi : IDisposable
    {
        public readonly frmGiris Form;

        public WsServisi()
        {
            Form = Forms.Ac(() => new frmGiris(1));
            // Construction of the fixture fails if lblMesaj shows any text, so every test runs
            // against a window that opened without a message.
            Assert.Equal("", Ui.Run(() => Forms.Al<Control>(Form, "lblMesaj").Text));
        }

        public void Dispose() => Forms.Kapat(Form);
    }

    /// <summary>The cylinder-label service: a WebSocket client on loopback sends ISLEM 601 and 600.</summary>
    [Collection("db")]
    public class WebSocketTests : IClassFixture<WsServisi>
    {
        static string Gonder(object istek)
        {
            // Messages arrive on the socket's event thread; the collection lets the test thread
            // block until the first one arrives.
            BlockingCollection<string> cevaplar = new BlockingCollection<string>();
            using (WebSocket ws = new WebSocket("ws://127.0.0.1:3420/tupBarkod"))
            {
                // The handler is attached before Connect and Send, so a reply that arrives
                // immediately is not lost.
                ws.OnMessage += (s, e) => cevaplar.Add(e.Data);
                ws.Connect();
                ws.Send(JsonConvert.SerializeObject(istek));
                // Waits at most 60 seconds and returns only the first reply; the using block then
                // disposes the socket.
                Assert.True(cevaplar.TryTake(out string cevap, 60000), "no reply");
                return cevap;
            }
        }

        [Fact]
        public void Islem_601_tasarim_listesi()
        {
            string klasor = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalleNex", "Design", "Tüp");
            Directory.CreateDirectory(klasor);
            string tasarim = Path.Combine(klasor, "WsListeTup.repx");
            // Puts a known .repx into the Tüp design folder under the program directory so the 601
            // reply has an entry to list; finally removes it again.
            new rprBarkodTup().SaveLayout(tasarim);
            try
            {
                dynamic cevap = JsonConvert.DeserializeObject(Gonder(new { ISLEM = 601 }));
                Assert.Equal(601, (int)cevap.TasarimSayisi);
                Assert.Contains("WsListeTup.repx", ((object)cevap.TasarimKonum).ToString());
            }
            finally { File.Delete(tasarim); }
        }

        [Fact]
        public void Islem_600_kimlik_kartini_yazdirir()
        {
            // the design's path holds no other dot than the extension's: the service takes the part after the first dot as its kind
            string tasarim = Path.Combine(Path.GetTempPath(), "rallenex-ws-" + Guid.NewGuid().ToString("N") + ".repx");
            new rprBarkodTup().SaveLayout(tasarim);
            // Exactly one new spool file must appear. Singleline lets .* cross line breaks, so the
            // printer, ID and serial number may sit on separate lines.
            string[] once = Directory.GetFiles(StandIn.Spool);
            try
            {
                dynamic cevap = JsonConvert.DeserializeObject(Gonder(new { ISLEM = 600, ID = 1, TASARIM = tasarim, MIKTAR = 1, YAZICI = "WsEtiket" }));
                Assert.StartsWith("yazdırma işlemi başarılı ID: 1 Miktar: 1", (string)cevap.MESAJ);
                string baski = File.ReadAllText(Directory.GetFiles(StandIn.Spool).Except(once).Single());
                Assert.Matches(new Regex("Printer: WsEtiket.*ID=1.*SERI_NO=TP-2019-0001", RegexOptions.Singleline), baski);
            }
            finally { File.Delete(tasarim); }
        }

        [Fact]
        public void Islem_600_bos_liste_yazdirmaz_ve_loglar()
        {
            // Today's log is named dd.MM.yyyy_logs.txt under Logs; satir counts the lines ending
            // with the no-data marker, or gives 0 while the file does not exist.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", DateTime.Now.ToString("dd.MM.yyyy") + "_logs.txt");
            Func<int> satir = () => File.Exists(log) ? File.ReadAllLines(log).Count(l => l.EndsWith("-> Yazdırılacak veri yok ")) : 0;
            int once = satir();
            string[] baskilar = Directory.GetFiles(StandIn.Spool);
            // An empty TUP_LISTESI gets a plain-text reply, not JSON.
            Assert.Equal("Yazdırılacak bir veri yok...", Gonder(new { ISLEM = 600, TUP_LISTESI = new object[0] }));
            // The log line may be written after the reply, so this polls up to 25 times at 200 ms
            // (about 5 s) until the count changes.
            for (int i = 0; i < 25 && satir() == once; i++) Thread.Sleep(200);
            Assert.Equal(once + 1, satir());
            Assert.Equal(baskilar, Directory.GetFiles(StandIn.Spool));
        }
    }
}
