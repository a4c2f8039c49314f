/*
 * Keeps one static WebSocketServer that every instance shares and sends text or bytes to its
 * sessions. SocketAc creates the server on a fixed port, registers a WsServerAuth service for a
 * path once, then starts listening. The send methods find the service host by path and catch all
 * exceptions, so a send to an unknown path or a closed session returns quietly.
 */
using MELVEREX.Entities.WebSocket;
using PL_WINFORMS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WebSocketSharp.Server;
using BrabeNor;

namespace PL_WINFORMS.WebSocketServis
{
    public class WsServerProvider
    {
        private frmGiris frm;
        public WsServerProvider(frmGiris _frm)
        {
            frm = _frm;
        }

        /// <summary>
        /// Static, so SocketKapat and the send methods reach the server opened by any instance.
        /// </summary>
        public static WebSocketServer wssv = null;

        public static List<WSKullanici> aktifKullaniciListesi = new List<WSKullanici>();


        public void SocketAc(string path)
        {
            if (wssv == null)
            {
                wssv = new WebSocketServer(3420);
            }

            // Checks for the path first so calling SocketAc again with it doesn't register a
            // second service.
            if (wssv.WebSocketServices.Paths.Where(a => a == path).FirstOrDefault() == null)
            {
                // The factory runs for each new connection, and every WsServerAuth it makes gets
                // this instance's form.
                wssv.AddWebSocketService<WsServerAuth>(path, () => new WsServerAuth(ref frm));
            }

            if (!wssv.IsListening)
            {
                wssv.Start();
            }
        }

        public void SocketKapat()
        {
            if (wssv != null)
            {
                // wssv is not reset to null, so the message below shows only when the server was
                // never opened.
                wssv.Stop();
            }
            else
            {
                MessageBox.Show("Zaten kapalı");
            }
        }

        public WebSocketServiceHost GetHostByPath(string path)
        {
            // Returns null when no service has this path, which makes the sends' calls on it throw
            // into their catch blocks.
            return wssv.WebSocketServices.Hosts.Where(a => a.Path == path).FirstOrDefault();
        }

        public void SendToClient(string path, string sessionID, string text)
        {
            try
            {
                GetHostByPath(path).Sessions.SendTo(text, sessionID);
            }
            catch (Exception ex)
            {

            }
        }

        public void SendToClients(string path, string text)
        {
            try
            {
                var host = GetHostByPath(path);
                // Sends only to users in aktifKullaniciListesi whose SessionID matches a live
                // session on this host, compared case-insensitively.
                foreach (var item in aktifKullaniciListesi.Where(a => host.Sessions.Sessions.Select(b => b.ID.ToLower()).ToList().Contains(a.SessionID.ToLower())).ToList())
                {
                    host.Sessions.SendTo(text, item.SessionID);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public void SendToClient(string path, string sessionID, byte[] data)
        {
            try
            {
                GetHostByPath(path).Sessions.SendTo(data, sessionID);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
