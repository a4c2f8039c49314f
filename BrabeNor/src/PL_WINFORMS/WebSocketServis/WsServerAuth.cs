/*
 * Handles JSON messages arriving on a WebSocket session and branches on their integer ISLEM field.
 * Code 600 builds a list of BRC_001_01_TUP_KIMLIK_KARTI records, loaded by ID or read from the
 * message, and passes it to frmUrunler.HizliYazdirma; code 601 returns tasarimListesi. Every reply
 * goes only to the sending session on the "/tupBarkod" path, through a new WsServerProvider built
 * from the stored form. An empty list or a caught exception in code 600 is also appended to a
 * per-day text file under Logs in the application base directory.
 */
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WebSocketSharp.Server;
using BrabeNor;
using LandeRia.Business.View;

namespace PL_WINFORMS.WebSocketServis
{
    public class WsServerAuth : WebSocketBehavior
    {
        /// <summary>
        /// Passed on to each WsServerProvider created to send a reply.
        /// </summary>
        private frmGiris frm;

        public WsServerAuth(ref frmGiris _frm)
        {
            frm = _frm;
        }

        protected override void OnMessage(WebSocketSharp.MessageEventArgs e)
        {
            dynamic gelen = JsonConvert.DeserializeObject<dynamic>(e.Data);
            // This cast runs outside any try block, so a missing or non-numeric ISLEM throws out
            // of OnMessage and no reply is sent.
            int ISLEM = (int)gelen.ISLEM;
            var dizinAdres = AppDomain.CurrentDomain.BaseDirectory;
                
            if (ISLEM == 600)
            {
                try
                {
                    // With no ID the default of -1 fails the ID > 0 test, so the records come from
                    // TUP_LISTESI instead.
                    int ID = (int)(gelen.ID ?? -1);
                    string TASARIM = (string)(gelen.TASARIM ?? "");
                    int MIKTAR = (int)(gelen.MIKTAR ?? 1);
                    // The default printer lookup builds a frmUrunler only when the message has no
                    // YAZICI value.
                    string YAZICI = (string)(gelen.YAZICI ?? new frmUrunler(typeof(BRC_001_01_TUP_KIMLIK_KARTI)).defaultPrinter());
                    List<BRC_001_01_TUP_KIMLIK_KARTI> tupListesi = new List<BRC_001_01_TUP_KIMLIK_KARTI>();
                    frmUrunler frmTup = new frmUrunler(typeof(BRC_001_01_TUP_KIMLIK_KARTI));
                    if (ID > 0)
                    {
                        tupListesi = new BllViewTup().TupYazdir(ID).ToList();
                    }
                    else
                    {
                        // Serializing the dynamic value and reading it back turns it into typed
                        // records; if TUP_LISTESI is absent this yields null and the Count() below
                        // throws into the catch.
                        tupListesi = JsonConvert.DeserializeObject<List<BRC_001_01_TUP_KIMLIK_KARTI>>(JsonConvert.SerializeObject(gelen.TUP_LISTESI));
                    }
                    if (tupListesi.Count() != 0)
                    {
                        frmTup.HizliYazdirma(tupListesi, TASARIM, MIKTAR,YAZICI,false);
                        dynamic cevap = new
                        {
                            ISLEM = 600,
                            ID = 1,
                            MESAJ = $"yazdırma işlemi başarılı ID: {ID} Miktar: {MIKTAR} sessionID: {this.ID}"
                        };
                        string JSON = JsonConvert.SerializeObject(cevap);
                        WsServerProvider prov = new WsServerProvider(frm);
                        prov.SendToClient("/tupBarkod", this.ID, JSON);
                    }
                    else {
                        WsServerProvider prov = new WsServerProvider(frm);
                        prov.SendToClient("/tupBarkod", this.ID, "Yazdırılacak bir veri yok...");                        
                        var dizin = $"{dizinAdres}\\\\Logs";
                        if (!Directory.Exists(dizin))
                        {
                            Directory.CreateDirectory(dizin);
                        }
                        // The file name carries the day in dd.MM.yyyy form, so entries from one
                        // day share a file.
                        System.IO.File.AppendAllText($"{dizin}\\\\{DateTime.Now.ToString("dd.MM.yyyy")}_logs.txt", $"[{DateTime.Now.ToString()}] -> Yazdırılacak veri yok \n");
                    }
                }
                catch (Exception ex)
                {
                    WsServerProvider prov = new WsServerProvider(frm);
                    // The reply includes the whole exception text, stack trace included.
                    prov.SendToClient("/tupBarkod", this.ID, "Bir hata ile karşılaşıldı... \n" + ex);
                    var dizin = $"{dizinAdres}\\\\Logs";
                    if (!Directory.Exists(dizin))
                    {
                        Directory.CreateDirectory(dizin);
                    }
                    System.IO.File.AppendAllText($"{dizin}\\\\{DateTime.Now.ToString("dd.MM.yyyy")}_logs.txt", $"[{DateTime.Now.ToString()}] -> Bir hata ile karşılaşıldı... \n {ex.ToString()}  \n");
                }
            }

            // A separate if rather than else; this branch has no try block, so a failure in
            // tasarimListesi leaves OnMessage.
            if (ISLEM == 601)
            {
                frmUrunler frmTup = new frmUrunler(typeof(BRC_001_01_TUP_KIMLIK_KARTI));
                string tasarim = frmTup.tasarimListesi();
                WsServerProvider prov = new WsServerProvider(frm);
                prov.SendToClient("/tupBarkod", this.ID, tasarim);
            }
        }
    }
}
