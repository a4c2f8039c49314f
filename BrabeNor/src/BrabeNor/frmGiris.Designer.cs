namespace BrabeNor
{
    partial class frmGiris
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpGiris = new DevExpress.XtraEditors.GroupControl();
            this.lblKullaniciAdi = new DevExpress.XtraEditors.LabelControl();
            this.txtKullaniciAdi = new System.Windows.Forms.TextBox();
            this.lblSifre = new DevExpress.XtraEditors.LabelControl();
            this.txtSifre = new System.Windows.Forms.TextBox();
            this.btnGiris = new DevExpress.XtraEditors.SimpleButton();
            this.lblMesaj = new DevExpress.XtraEditors.LabelControl();
            this.grpEkranlar = new DevExpress.XtraEditors.GroupControl();
            this.btnUrunler = new DevExpress.XtraEditors.SimpleButton();
            this.btnVaryantlar = new DevExpress.XtraEditors.SimpleButton();
            this.btnMusteriler = new DevExpress.XtraEditors.SimpleButton();
            this.btnIrsaliye = new DevExpress.XtraEditors.SimpleButton();
            this.btnFaturalar = new DevExpress.XtraEditors.SimpleButton();
            this.btnSeriLot = new DevExpress.XtraEditors.SimpleButton();
            this.btnSiparis = new DevExpress.XtraEditors.SimpleButton();
            this.btnSatinAlinan = new DevExpress.XtraEditors.SimpleButton();
            this.btnTup = new DevExpress.XtraEditors.SimpleButton();
            this.btnTopluBarkod = new DevExpress.XtraEditors.SimpleButton();
            this.btnVaryantliBarkod = new DevExpress.XtraEditors.SimpleButton();
            this.btnTopluFiyat = new DevExpress.XtraEditors.SimpleButton();
            this.cbUyarlama = new System.Windows.Forms.CheckBox();
            this.cmbUyarlama = new System.Windows.Forms.ComboBox();
            this.lblSurum = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpGiris)).BeginInit();
            this.grpGiris.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpEkranlar)).BeginInit();
            this.grpEkranlar.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(500, 34);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "RalleNex";
            // 
            // grpGiris
            // 
            this.grpGiris.Controls.Add(this.lblKullaniciAdi);
            this.grpGiris.Controls.Add(this.txtKullaniciAdi);
            this.grpGiris.Controls.Add(this.lblSifre);
            this.grpGiris.Controls.Add(this.txtSifre);
            this.grpGiris.Controls.Add(this.btnGiris);
            this.grpGiris.Controls.Add(this.lblMesaj);
            this.grpGiris.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpGiris.Location = new System.Drawing.Point(0, 34);
            this.grpGiris.Name = "grpGiris";
            this.grpGiris.Size = new System.Drawing.Size(500, 276);
            this.grpGiris.TabIndex = 1;
            this.grpGiris.Text = "Kullanıcı Girişi";
            // 
            // lblKullaniciAdi
            // 
            this.lblKullaniciAdi.Location = new System.Drawing.Point(110, 63);
            this.lblKullaniciAdi.Name = "lblKullaniciAdi";
            this.lblKullaniciAdi.Size = new System.Drawing.Size(70, 13);
            this.lblKullaniciAdi.TabIndex = 0;
            this.lblKullaniciAdi.Text = "Kullanıcı Adı:";
            // 
            // txtKullaniciAdi
            // 
            this.txtKullaniciAdi.Location = new System.Drawing.Point(200, 60);
            this.txtKullaniciAdi.Name = "txtKullaniciAdi";
            this.txtKullaniciAdi.Size = new System.Drawing.Size(180, 21);
            this.txtKullaniciAdi.TabIndex = 1;
            // 
            // lblSifre
            // 
            this.lblSifre.Location = new System.Drawing.Point(110, 98);
            this.lblSifre.Name = "lblSifre";
            this.lblSifre.Size = new System.Drawing.Size(28, 13);
            this.lblSifre.TabIndex = 2;
            this.lblSifre.Text = "Şifre:";
            // 
            // txtSifre
            // 
            this.txtSifre.Location = new System.Drawing.Point(200, 95);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.PasswordChar = '*';
            this.txtSifre.Size = new System.Drawing.Size(180, 21);
            this.txtSifre.TabIndex = 3;
            // 
            // btnGiris
            // 
            this.btnGiris.Location = new System.Drawing.Point(200, 130);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.Size = new System.Drawing.Size(180, 30);
            this.btnGiris.TabIndex = 4;
            this.btnGiris.Text = "Giriş";
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // lblMesaj
            // 
            this.lblMesaj.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMesaj.Appearance.Options.UseForeColor = true;
            this.lblMesaj.Location = new System.Drawing.Point(200, 172);
            this.lblMesaj.Name = "lblMesaj";
            this.lblMesaj.Size = new System.Drawing.Size(0, 13);
            this.lblMesaj.TabIndex = 5;
            // 
            // grpEkranlar
            // 
            this.grpEkranlar.Controls.Add(this.btnUrunler);
            this.grpEkranlar.Controls.Add(this.btnVaryantlar);
            this.grpEkranlar.Controls.Add(this.btnMusteriler);
            this.grpEkranlar.Controls.Add(this.btnIrsaliye);
            this.grpEkranlar.Controls.Add(this.btnFaturalar);
            this.grpEkranlar.Controls.Add(this.btnSeriLot);
            this.grpEkranlar.Controls.Add(this.btnSiparis);
            this.grpEkranlar.Controls.Add(this.btnSatinAlinan);
            this.grpEkranlar.Controls.Add(this.btnTup);
            this.grpEkranlar.Controls.Add(this.btnTopluBarkod);
            this.grpEkranlar.Controls.Add(this.btnVaryantliBarkod);
            this.grpEkranlar.Controls.Add(this.btnTopluFiyat);
            this.grpEkranlar.Controls.Add(this.cbUyarlama);
            this.grpEkranlar.Controls.Add(this.cmbUyarlama);
            this.grpEkranlar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEkranlar.Location = new System.Drawing.Point(0, 34);
            this.grpEkranlar.Name = "grpEkranlar";
            this.grpEkranlar.Size = new System.Drawing.Size(500, 276);
            this.grpEkranlar.TabIndex = 2;
            this.grpEkranlar.Text = "Ekranlar";
            this.grpEkranlar.Visible = false;
            // 
            // btnUrunler
            // 
            this.btnUrunler.Location = new System.Drawing.Point(14, 28);
            this.btnUrunler.Name = "btnUrunler";
            this.btnUrunler.Size = new System.Drawing.Size(150, 40);
            this.btnUrunler.TabIndex = 0;
            this.btnUrunler.Tag = typeof(MELVEREX.Model.BRC_001_01_ITEMS);
            this.btnUrunler.Text = "Ürünler";
            this.btnUrunler.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnVaryantlar
            // 
            this.btnVaryantlar.Location = new System.Drawing.Point(174, 28);
            this.btnVaryantlar.Name = "btnVaryantlar";
            this.btnVaryantlar.Size = new System.Drawing.Size(150, 40);
            this.btnVaryantlar.TabIndex = 1;
            this.btnVaryantlar.Tag = typeof(MELVEREX.Model.BRC_001_01_VARIANT);
            this.btnVaryantlar.Text = "Varyantlar";
            this.btnVaryantlar.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnMusteriler
            // 
            this.btnMusteriler.Location = new System.Drawing.Point(334, 28);
            this.btnMusteriler.Name = "btnMusteriler";
            this.btnMusteriler.Size = new System.Drawing.Size(150, 40);
            this.btnMusteriler.TabIndex = 2;
            this.btnMusteriler.Tag = typeof(MELVEREX.Model.BRC_001_01_CLCARD);
            this.btnMusteriler.Text = "Müşteriler";
            this.btnMusteriler.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnIrsaliye
            // 
            this.btnIrsaliye.Location = new System.Drawing.Point(14, 74);
            this.btnIrsaliye.Name = "btnIrsaliye";
            this.btnIrsaliye.Size = new System.Drawing.Size(150, 40);
            this.btnIrsaliye.TabIndex = 3;
            this.btnIrsaliye.Tag = typeof(MELVEREX.Model.BRC_001_01_STFICHE);
            this.btnIrsaliye.Text = "İrsaliye";
            this.btnIrsaliye.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnFaturalar
            // 
            this.btnFaturalar.Location = new System.Drawing.Point(174, 74);
            this.btnFaturalar.Name = "btnFaturalar";
            this.btnFaturalar.Size = new System.Drawing.Size(150, 40);
            this.btnFaturalar.TabIndex = 4;
            this.btnFaturalar.Tag = typeof(MELVEREX.Model.BRC_001_01_INVOICE);
            this.btnFaturalar.Text = "Faturalar";
            this.btnFaturalar.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnSeriLot
            // 
            this.btnSeriLot.Location = new System.Drawing.Point(334, 74);
            this.btnSeriLot.Name = "btnSeriLot";
            this.btnSeriLot.Size = new System.Drawing.Size(150, 40);
            this.btnSeriLot.TabIndex = 5;
            this.btnSeriLot.Tag = typeof(MELVEREX.Model.BRC_001_01_SERILOT);
            this.btnSeriLot.Text = "Seri / Lot";
            this.btnSeriLot.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnSiparis
            // 
            this.btnSiparis.Location = new System.Drawing.Point(14, 120);
            this.btnSiparis.Name = "btnSiparis";
            this.btnSiparis.Size = new System.Drawing.Size(150, 40);
            this.btnSiparis.TabIndex = 6;
            this.btnSiparis.Tag = typeof(MELVEREX.Model.BRC_001_01_ORFICHE);
            this.btnSiparis.Text = "Sipariş";
            this.btnSiparis.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnSatinAlinan
            // 
            this.btnSatinAlinan.Location = new System.Drawing.Point(174, 120);
            this.btnSatinAlinan.Name = "btnSatinAlinan";
            this.btnSatinAlinan.Size = new System.Drawing.Size(150, 40);
            this.btnSatinAlinan.TabIndex = 7;
            this.btnSatinAlinan.Tag = typeof(MELVEREX.Model.BRC_001_01_SATILAN_URUNLER);
            this.btnSatinAlinan.Text = "Satın Alınan Ürünler";
            this.btnSatinAlinan.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnTup
            // 
            this.btnTup.Location = new System.Drawing.Point(334, 120);
            this.btnTup.Name = "btnTup";
            this.btnTup.Size = new System.Drawing.Size(150, 40);
            this.btnTup.TabIndex = 8;
            this.btnTup.Tag = typeof(MELVEREX.Model.BRC_001_01_TUP_KIMLIK_KARTI);
            this.btnTup.Text = "Tüp";
            this.btnTup.Click += new System.EventHandler(this.btnEkran_Click);
            // 
            // btnTopluBarkod
            // 
            this.btnTopluBarkod.Location = new System.Drawing.Point(14, 166);
            this.btnTopluBarkod.Name = "btnTopluBarkod";
            this.btnTopluBarkod.Size = new System.Drawing.Size(150, 40);
            this.btnTopluBarkod.TabIndex = 9;
            this.btnTopluBarkod.Text = "Toplu Barkod";
            this.btnTopluBarkod.Click += new System.EventHandler(this.btnTopluBarkod_Click);
            // 
            // btnVaryantliBarkod
            // 
            this.btnVaryantliBarkod.Location = new System.Drawing.Point(174, 166);
            this.btnVaryantliBarkod.Name = "btnVaryantliBarkod";
            this.btnVaryantliBarkod.Size = new System.Drawing.Size(150, 40);
            this.btnVaryantliBarkod.TabIndex = 10;
            this.btnVaryantliBarkod.Text = "Varyantlı Barkod";
            this.btnVaryantliBarkod.Click += new System.EventHandler(this.btnVaryantliBarkod_Click);
            // 
            // btnTopluFiyat
            // 
            this.btnTopluFiyat.Location = new System.Drawing.Point(334, 166);
            this.btnTopluFiyat.Name = "btnTopluFiyat";
            this.btnTopluFiyat.Size = new System.Drawing.Size(150, 40);
            this.btnTopluFiyat.TabIndex = 11;
            this.btnTopluFiyat.Text = "Toplu Fiyat";
            this.btnTopluFiyat.Click += new System.EventHandler(this.btnTopluFiyat_Click);
            // 
            // cbUyarlama
            // 
            this.cbUyarlama.AutoSize = true;
            this.cbUyarlama.Location = new System.Drawing.Point(14, 220);
            this.cbUyarlama.Name = "cbUyarlama";
            this.cbUyarlama.Size = new System.Drawing.Size(100, 17);
            this.cbUyarlama.TabIndex = 12;
            this.cbUyarlama.Text = "Fiyat Uyarlama";
            this.cbUyarlama.CheckedChanged += new System.EventHandler(this.cbUyarlama_CheckedChanged);
            // 
            // cmbUyarlama
            // 
            this.cmbUyarlama.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUyarlama.Items.AddRange(new object[] {
            "CYPHCODE",
            "SPECODE"});
            this.cmbUyarlama.Location = new System.Drawing.Point(130, 218);
            this.cmbUyarlama.Name = "cmbUyarlama";
            this.cmbUyarlama.Size = new System.Drawing.Size(120, 21);
            this.cmbUyarlama.TabIndex = 13;
            this.cmbUyarlama.SelectedIndexChanged += new System.EventHandler(this.cmbUyarlama_SelectedIndexChanged);
            // 
            // lblSurum
            // 
            this.lblSurum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSurum.Location = new System.Drawing.Point(0, 310);
            this.lblSurum.Name = "lblSurum";
            this.lblSurum.Size = new System.Drawing.Size(0, 13);
            this.lblSurum.TabIndex = 3;
            // 
            // frmGiris
            // 
            this.AcceptButton = this.btnGiris;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 323);
            this.Controls.Add(this.grpGiris);
            this.Controls.Add(this.grpEkranlar);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblSurum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmGiris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RalleNex";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGiris_FormClosed);
            this.Load += new System.EventHandler(this.frmGiris_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpGiris)).EndInit();
            this.grpGiris.ResumeLayout(false);
            this.grpGiris.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpEkranlar)).EndInit();
            this.grpEkranlar.ResumeLayout(false);
            this.grpEkranlar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl grpGiris;
        private DevExpress.XtraEditors.LabelControl lblKullaniciAdi;
        private System.Windows.Forms.TextBox txtKullaniciAdi;
        private DevExpress.XtraEditors.LabelControl lblSifre;
        private System.Windows.Forms.TextBox txtSifre;
        private DevExpress.XtraEditors.SimpleButton btnGiris;
        private DevExpress.XtraEditors.LabelControl lblMesaj;
        private DevExpress.XtraEditors.GroupControl grpEkranlar;
        private DevExpress.XtraEditors.SimpleButton btnUrunler;
        private DevExpress.XtraEditors.SimpleButton btnVaryantlar;
        private DevExpress.XtraEditors.SimpleButton btnMusteriler;
        private DevExpress.XtraEditors.SimpleButton btnIrsaliye;
        private DevExpress.XtraEditors.SimpleButton btnFaturalar;
        private DevExpress.XtraEditors.SimpleButton btnSeriLot;
        private DevExpress.XtraEditors.SimpleButton btnSiparis;
        private DevExpress.XtraEditors.SimpleButton btnSatinAlinan;
        private DevExpress.XtraEditors.SimpleButton btnTup;
        private DevExpress.XtraEditors.SimpleButton btnTopluBarkod;
        private DevExpress.XtraEditors.SimpleButton btnVaryantliBarkod;
        private DevExpress.XtraEditors.SimpleButton btnTopluFiyat;
        private System.Windows.Forms.CheckBox cbUyarlama;
        private System.Windows.Forms.ComboBox cmbUyarlama;
        private DevExpress.XtraEditors.LabelControl lblSurum;
    }
}
