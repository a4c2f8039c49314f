namespace BrabeNor
{
    partial class frmUrunFiyatToplu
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUrunFiyatToplu));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnYenile = new DevExpress.XtraEditors.SimpleButton();
            this.SayfaListeMod = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::BrabeNor.frmLoading), true, true, true);
            this.txtVerisayısı = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grpYuvarla = new System.Windows.Forms.GroupBox();
            this.rdrDusuk = new System.Windows.Forms.RadioButton();
            this.rdrYuksek = new System.Windows.Forms.RadioButton();
            this.lblSayfadakiKayitSayisi = new DevExpress.XtraEditors.LabelControl();
            this.sayfadakiKayit = new DevExpress.XtraEditors.LabelControl();
            this.lblToplamKayitSayisi = new DevExpress.XtraEditors.LabelControl();
            this.toplamKayit = new DevExpress.XtraEditors.LabelControl();
            this.chkYuvarla = new System.Windows.Forms.CheckBox();
            this.grpGuncelle = new System.Windows.Forms.GroupBox();
            this.rdrDusus = new System.Windows.Forms.RadioButton();
            this.rdrArtis = new System.Windows.Forms.RadioButton();
            this.rdrTam = new System.Windows.Forms.RadioButton();
            this.rdrYuzde = new System.Windows.Forms.RadioButton();
            this.rdrFiyat = new System.Windows.Forms.RadioButton();
            this.txtYuzde = new System.Windows.Forms.TextBox();
            this.txtYeniFiyat = new System.Windows.Forms.TextBox();
            this.btnGuncelle = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rdrGirilen = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerisayısı.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.grpYuvarla.SuspendLayout();
            this.grpGuncelle.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Corbel", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(1316, 34);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Toplu Fiyat Güncelle";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 34);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1316, 519);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.ReadOnly = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.ColumnFilterChanged += new System.EventHandler(this.gridView1_ColumnFilterChanged_1);
            // 
            // btnYenile
            // 
            this.btnYenile.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnYenile.Appearance.Options.UseBackColor = true;
            this.btnYenile.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnYenile.ImageOptions.Image")));
            this.btnYenile.Location = new System.Drawing.Point(0, 6);
            this.btnYenile.Name = "btnYenile";
            this.btnYenile.Size = new System.Drawing.Size(71, 30);
            this.btnYenile.TabIndex = 24;
            this.btnYenile.Text = "Yenile";
            this.btnYenile.Click += new System.EventHandler(this.btnYenile_Click);
            // 
            // SayfaListeMod
            // 
            this.SayfaListeMod.ImageOptions.Image = global::RalleNex.Properties.Resources.file;
            this.SayfaListeMod.Location = new System.Drawing.Point(77, 4);
            this.SayfaListeMod.Name = "SayfaListeMod";
            this.SayfaListeMod.Size = new System.Drawing.Size(103, 30);
            this.SayfaListeMod.TabIndex = 26;
            this.SayfaListeMod.Text = "Sayfa Modu";
            this.SayfaListeMod.Click += new System.EventHandler(this.SayfaListeMod_Click);
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // txtVerisayısı
            // 
            this.txtVerisayısı.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVerisayısı.Location = new System.Drawing.Point(1249, 11);
            this.txtVerisayısı.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtVerisayısı.Name = "txtVerisayısı";
            this.txtVerisayısı.Size = new System.Drawing.Size(61, 20);
            this.txtVerisayısı.TabIndex = 27;
            this.txtVerisayısı.EditValueChanged += new System.EventHandler(this.txtVerisayısı_EditValueChanged);
            this.txtVerisayısı.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVerisayısı_KeyPress);
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl6.Location = new System.Drawing.Point(1141, 14);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(102, 13);
            this.labelControl6.TabIndex = 28;
            this.labelControl6.Text = "Sayfadaki Veri Sayısı:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.grpYuvarla);
            this.groupControl1.Controls.Add(this.lblSayfadakiKayitSayisi);
            this.groupControl1.Controls.Add(this.sayfadakiKayit);
            this.groupControl1.Controls.Add(this.lblToplamKayitSayisi);
            this.groupControl1.Controls.Add(this.toplamKayit);
            this.groupControl1.Controls.Add(this.chkYuvarla);
            this.groupControl1.Controls.Add(this.grpGuncelle);
            this.groupControl1.Controls.Add(this.rdrTam);
            this.groupControl1.Controls.Add(this.rdrYuzde);
            this.groupControl1.Controls.Add(this.rdrFiyat);
            this.groupControl1.Controls.Add(this.txtYuzde);
            this.groupControl1.Controls.Add(this.txtYeniFiyat);
            this.groupControl1.Controls.Add(this.btnGuncelle);
            this.groupControl1.Controls.Add(this.flowLayoutPanel1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 553);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1316, 88);
            this.groupControl1.TabIndex = 31;
            this.groupControl1.Text = "İşlemler";
            // 
            // grpYuvarla
            // 
            this.grpYuvarla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grpYuvarla.Controls.Add(this.rdrDusuk);
            this.grpYuvarla.Controls.Add(this.rdrYuksek);
            this.grpYuvarla.Location = new System.Drawing.Point(567, 21);
            this.grpYuvarla.Name = "grpYuvarla";
            this.grpYuvarla.Size = new System.Drawing.Size(183, 67);
            this.grpYuvarla.TabIndex = 32;
            this.grpYuvarla.TabStop = false;
            this.grpYuvarla.Text = "Yuvarlama Seçenekleri";
            this.grpYuvarla.Visible = false;
            // 
            // rdrDusuk
            // 
            this.rdrDusuk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrDusuk.AutoSize = true;
            this.rdrDusuk.Location = new System.Drawing.Point(17, 45);
            this.rdrDusuk.Name = "rdrDusuk";
            this.rdrDusuk.Size = new System.Drawing.Size(126, 17);
            this.rdrDusuk.TabIndex = 31;
            this.rdrDusuk.TabStop = true;
            this.rdrDusuk.Text = "Düşük Fiyata Yuvarla";
            this.rdrDusuk.UseVisualStyleBackColor = true;
            // 
            // rdrYuksek
            // 
            this.rdrYuksek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrYuksek.AutoSize = true;
            this.rdrYuksek.Location = new System.Drawing.Point(15, 25);
            this.rdrYuksek.Name = "rdrYuksek";
            this.rdrYuksek.Size = new System.Drawing.Size(130, 17);
            this.rdrYuksek.TabIndex = 30;
            this.rdrYuksek.TabStop = true;
            this.rdrYuksek.Text = "Yüksek Fiyata Yuvarla";
            this.rdrYuksek.UseVisualStyleBackColor = true;
            // 
            // lblSayfadakiKayitSayisi
            // 
            this.lblSayfadakiKayitSayisi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSayfadakiKayitSayisi.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSayfadakiKayitSayisi.Appearance.Options.UseFont = true;
            this.lblSayfadakiKayitSayisi.Location = new System.Drawing.Point(115, 58);
            this.lblSayfadakiKayitSayisi.Name = "lblSayfadakiKayitSayisi";
            this.lblSayfadakiKayitSayisi.Size = new System.Drawing.Size(8, 18);
            this.lblSayfadakiKayitSayisi.TabIndex = 35;
            this.lblSayfadakiKayitSayisi.Text = "0";
            this.lblSayfadakiKayitSayisi.Visible = false;
            // 
            // sayfadakiKayit
            // 
            this.sayfadakiKayit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sayfadakiKayit.Appearance.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sayfadakiKayit.Appearance.Options.UseFont = true;
            this.sayfadakiKayit.Location = new System.Drawing.Point(12, 58);
            this.sayfadakiKayit.Name = "sayfadakiKayit";
            this.sayfadakiKayit.Size = new System.Drawing.Size(97, 18);
            this.sayfadakiKayit.TabIndex = 34;
            this.sayfadakiKayit.Text = "Sayfadaki Kayıt:";
            this.sayfadakiKayit.Visible = false;
            // 
            // lblToplamKayitSayisi
            // 
            this.lblToplamKayitSayisi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblToplamKayitSayisi.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblToplamKayitSayisi.Appearance.Options.UseFont = true;
            this.lblToplamKayitSayisi.Location = new System.Drawing.Point(102, 36);
            this.lblToplamKayitSayisi.Name = "lblToplamKayitSayisi";
            this.lblToplamKayitSayisi.Size = new System.Drawing.Size(8, 18);
            this.lblToplamKayitSayisi.TabIndex = 33;
            this.lblToplamKayitSayisi.Text = "0";
            this.lblToplamKayitSayisi.Click += new System.EventHandler(this.lblToplamKayitSayisi_Click);
            // 
            // toplamKayit
            // 
            this.toplamKayit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.toplamKayit.Appearance.Font = new System.Drawing.Font("Corbel", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toplamKayit.Appearance.Options.UseFont = true;
            this.toplamKayit.Location = new System.Drawing.Point(12, 36);
            this.toplamKayit.Name = "toplamKayit";
            this.toplamKayit.Size = new System.Drawing.Size(84, 18);
            this.toplamKayit.TabIndex = 32;
            this.toplamKayit.Text = "Toplam Kayıt:";
            // 
            // chkYuvarla
            // 
            this.chkYuvarla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkYuvarla.AutoSize = true;
            this.chkYuvarla.Location = new System.Drawing.Point(751, 48);
            this.chkYuvarla.Name = "chkYuvarla";
            this.chkYuvarla.Size = new System.Drawing.Size(62, 17);
            this.chkYuvarla.TabIndex = 31;
            this.chkYuvarla.Text = "Yuvarla";
            this.chkYuvarla.UseVisualStyleBackColor = true;
            this.chkYuvarla.Visible = false;
            this.chkYuvarla.CheckedChanged += new System.EventHandler(this.chkYuvarla_CheckedChanged);
            // 
            // grpGuncelle
            // 
            this.grpGuncelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGuncelle.Controls.Add(this.rdrGirilen);
            this.grpGuncelle.Controls.Add(this.rdrDusus);
            this.grpGuncelle.Controls.Add(this.rdrArtis);
            this.grpGuncelle.Location = new System.Drawing.Point(819, 21);
            this.grpGuncelle.Name = "grpGuncelle";
            this.grpGuncelle.Size = new System.Drawing.Size(170, 67);
            this.grpGuncelle.TabIndex = 30;
            this.grpGuncelle.TabStop = false;
            this.grpGuncelle.Text = "Güncelleme Seçenekleri";
            this.grpGuncelle.Visible = false;
            // 
            // rdrDusus
            // 
            this.rdrDusus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrDusus.AutoSize = true;
            this.rdrDusus.Location = new System.Drawing.Point(16, 42);
            this.rdrDusus.Name = "rdrDusus";
            this.rdrDusus.Size = new System.Drawing.Size(54, 17);
            this.rdrDusus.TabIndex = 31;
            this.rdrDusus.TabStop = true;
            this.rdrDusus.Text = "Düşüş";
            this.rdrDusus.UseVisualStyleBackColor = true;
            // 
            // rdrArtis
            // 
            this.rdrArtis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrArtis.AutoSize = true;
            this.rdrArtis.Location = new System.Drawing.Point(16, 22);
            this.rdrArtis.Name = "rdrArtis";
            this.rdrArtis.Size = new System.Drawing.Size(47, 17);
            this.rdrArtis.TabIndex = 30;
            this.rdrArtis.TabStop = true;
            this.rdrArtis.Text = "Artış";
            this.rdrArtis.UseVisualStyleBackColor = true;
            this.rdrArtis.CheckedChanged += new System.EventHandler(this.rdrArtis_CheckedChanged);
            // 
            // rdrTam
            // 
            this.rdrTam.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrTam.AutoSize = true;
            this.rdrTam.Location = new System.Drawing.Point(1221, 2);
            this.rdrTam.Name = "rdrTam";
            this.rdrTam.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdrTam.Size = new System.Drawing.Size(90, 17);
            this.rdrTam.TabIndex = 29;
            this.rdrTam.TabStop = true;
            this.rdrTam.Text = "Tama Yuvarla";
            this.rdrTam.UseVisualStyleBackColor = true;
            this.rdrTam.Visible = false;
            // 
            // rdrYuzde
            // 
            this.rdrYuzde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrYuzde.AutoSize = true;
            this.rdrYuzde.Location = new System.Drawing.Point(995, 61);
            this.rdrYuzde.Name = "rdrYuzde";
            this.rdrYuzde.Size = new System.Drawing.Size(89, 17);
            this.rdrYuzde.TabIndex = 29;
            this.rdrYuzde.TabStop = true;
            this.rdrYuzde.Text = "Yüzde Giriniz:";
            this.rdrYuzde.UseVisualStyleBackColor = true;
            this.rdrYuzde.CheckedChanged += new System.EventHandler(this.rdrYuzde_CheckedChanged);
            // 
            // rdrFiyat
            // 
            this.rdrFiyat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrFiyat.AutoSize = true;
            this.rdrFiyat.Location = new System.Drawing.Point(995, 38);
            this.rdrFiyat.Name = "rdrFiyat";
            this.rdrFiyat.Size = new System.Drawing.Size(84, 17);
            this.rdrFiyat.TabIndex = 28;
            this.rdrFiyat.TabStop = true;
            this.rdrFiyat.Text = "Fiyat Giriniz:";
            this.rdrFiyat.UseVisualStyleBackColor = true;
            this.rdrFiyat.CheckedChanged += new System.EventHandler(this.rdrFiyat_CheckedChanged);
            // 
            // txtYuzde
            // 
            this.txtYuzde.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtYuzde.Location = new System.Drawing.Point(1088, 58);
            this.txtYuzde.Name = "txtYuzde";
            this.txtYuzde.Size = new System.Drawing.Size(121, 21);
            this.txtYuzde.TabIndex = 26;
            // 
            // txtYeniFiyat
            // 
            this.txtYeniFiyat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtYeniFiyat.Location = new System.Drawing.Point(1088, 34);
            this.txtYeniFiyat.Name = "txtYeniFiyat";
            this.txtYeniFiyat.Size = new System.Drawing.Size(121, 21);
            this.txtYeniFiyat.TabIndex = 24;
            // 
            // btnGuncelle
            // 
            this.btnGuncelle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuncelle.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnGuncelle.ImageOptions.SvgImage")));
            this.btnGuncelle.Location = new System.Drawing.Point(1215, 36);
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Size = new System.Drawing.Size(89, 40);
            this.btnGuncelle.TabIndex = 23;
            this.btnGuncelle.Text = "Güncelle";
            this.btnGuncelle.Click += new System.EventHandler(this.btnGuncelle_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(155, 34);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(443, 42);
            this.flowLayoutPanel1.TabIndex = 20;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // rdrGirilen
            // 
            this.rdrGirilen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdrGirilen.AutoSize = true;
            this.rdrGirilen.Location = new System.Drawing.Point(79, 30);
            this.rdrGirilen.Name = "rdrGirilen";
            this.rdrGirilen.Size = new System.Drawing.Size(81, 17);
            this.rdrGirilen.TabIndex = 32;
            this.rdrGirilen.TabStop = true;
            this.rdrGirilen.Text = "Girilen Fiyat";
            this.rdrGirilen.UseVisualStyleBackColor = true;
            this.rdrGirilen.Visible = false;
            // 
            // frmUrunFiyatToplu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Tile;
            this.BackgroundImageStore = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImageStore")));
            this.ClientSize = new System.Drawing.Size(1316, 641);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtVerisayısı);
            this.Controls.Add(this.SayfaListeMod);
            this.Controls.Add(this.btnYenile);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "frmUrunFiyatToplu";
            this.Text = "Toplu Fiyat";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUrunFiyatToplu_FormClosed);
            this.Load += new System.EventHandler(this.frmUrunFiyatToplu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVerisayısı.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.grpYuvarla.ResumeLayout(false);
            this.grpYuvarla.PerformLayout();
            this.grpGuncelle.ResumeLayout(false);
            this.grpGuncelle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnYenile;
        private DevExpress.XtraEditors.SimpleButton SayfaListeMod;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.TextEdit txtVerisayısı;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        internal DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.SimpleButton btnGuncelle;
        private System.Windows.Forms.TextBox txtYeniFiyat;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TextBox txtYuzde;
        private System.Windows.Forms.RadioButton rdrYuzde;
        private System.Windows.Forms.RadioButton rdrFiyat;
        private System.Windows.Forms.GroupBox grpGuncelle;
        private System.Windows.Forms.RadioButton rdrTam;
        private System.Windows.Forms.RadioButton rdrDusus;
        private System.Windows.Forms.RadioButton rdrArtis;
        private System.Windows.Forms.CheckBox chkYuvarla;
        private DevExpress.XtraEditors.LabelControl lblToplamKayitSayisi;
        private DevExpress.XtraEditors.LabelControl toplamKayit;
        private DevExpress.XtraEditors.LabelControl lblSayfadakiKayitSayisi;
        private DevExpress.XtraEditors.LabelControl sayfadakiKayit;
        private System.Windows.Forms.GroupBox grpYuvarla;
        private System.Windows.Forms.RadioButton rdrDusuk;
        private System.Windows.Forms.RadioButton rdrYuksek;
        private System.Windows.Forms.RadioButton rdrGirilen;
    }
}
