using System;
using System.Windows.Forms;
using LandeRia.Business;
using LandeRia.Business.View;
using Newtonsoft.Json;
using PL_WINFORMS.WebSocketServis;

namespace BrabeNor
{
    /// <summary>
    /// The login window. After a successful login it shows the buttons that open every screen and
    /// holds the price-adaptation choice. While it is open it also runs the WebSocket service for
    /// cylinder labels.
    /// </summary>
    public partial class frmGiris : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies of the program running, this one included. Program passes 0 for a copy opened
        /// while another one runs.
        /// </summary>
        private readonly int calisanKopya;
        private WsServerProvider wsServer;
        private LoginModel kullanici;

        public frmGiris(int calisanKopya)
        {
            InitializeComponent();
            this.calisanKopya = calisanKopya;
            lblSurum.Text = "Sürüm: " + Settings.surumBilgisi;
            cmbUyarlama.Text = Settings.Default.uyarlama;
            cbUyarlama.Checked = Settings.Default.cbUyarlama;
        }

        private void frmGiris_Load(object sender, EventArgs e)
        {
            // Only one copy can listen on the service's port, so a further copy runs without it.
            if (calisanKopya == 1)
            {
                try
                {
                    wsServer = new WsServerProvider(this);
                    wsServer.SocketAc("/tupBarkod");
                }
                catch (Exception ex)
                {
                    wsServer = null;
                    lblMesaj.Text = "WebSocket servisi başlatılamadı: " + ex.Message;
                }
            }
        }

        private void frmGiris_FormClosed(object sender, FormClosedEventArgs e)
        {
            wsServer?.SocketKapat();
        }

        /// <summary>
        /// A wrong user name or password shows the message of BllGiris and the window stays. The
        /// right pair is kept in KullaniciBilgisi as the JSON of the login, which FiyatUyarlama
        /// reads the user's salesman from, and the screen buttons are shown.
        /// </summary>
        private void btnGiris_Click(object sender, EventArgs e)
        {
            LoginModel giris = new BllGiris().Giris(txtKullaniciAdi.Text, txtSifre.Text);
            if (!giris.girisYapildi)
            {
                lblMesaj.Text = giris.sonucMesajı;
                return;
            }
            kullanici = giris;
            Settings.Default.KullaniciBilgisi = JsonConvert.SerializeObject(giris);
            uyarlamaKaydet();
            grpGiris.Visible = false;
            grpEkranlar.Visible = true;
        }

        /// <summary>
        /// Saves the price-adaptation choice. When it is on, FiyatUyarlama stores the user's client
        /// code (the salesman's CYPHCODE or SPECODE, as chosen) that the lists are narrowed to;
        /// when it is off the code is cleared. Before login there is no user, so nothing is saved.
        /// </summary>
        private void uyarlamaKaydet()
        {
            if (kullanici == null)
                return;
            Settings.Default.cbUyarlama = cbUyarlama.Checked;
            Settings.Default.uyarlama = cmbUyarlama.Text;
            Settings.Default.client = "";
            if (cbUyarlama.Checked)
            {
                new BrabeNor.Class.FiyatUyarlama().Client(Settings.Default.KullaniciBilgisi);
            }
            Settings.Default.Save();
        }

        private void cbUyarlama_CheckedChanged(object sender, EventArgs e)
        {
            uyarlamaKaydet();
        }

        private void cmbUyarlama_SelectedIndexChanged(object sender, EventArgs e)
        {
            uyarlamaKaydet();
        }

        /// <summary>
        /// The list buttons carry in Tag the record type that frmUrunler opens with.
        /// </summary>
        private void btnEkran_Click(object sender, EventArgs e)
        {
            new frmUrunler((Type)((Control)sender).Tag).Show();
        }

        private void btnTopluBarkod_Click(object sender, EventArgs e)
        {
            new frmUrunBarkodToplu().Show();
        }

        private void btnVaryantliBarkod_Click(object sender, EventArgs e)
        {
            new frmUrunBarkodVaryantlı().Show();
        }

        private void btnTopluFiyat_Click(object sender, EventArgs e)
        {
            new frmUrunFiyatToplu().Show();
        }
    }
}
