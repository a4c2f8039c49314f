using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using MELVEREX.Model;

namespace BrabeNor
{
    /// <summary>
    /// One list screen for nine record types; the type given to the constructor picks the list,
    /// its captions, design folder, saved layout and built-in label report.
    /// </summary>
    public partial class frmUrunler : DevExpress.XtraEditors.XtraForm
    {
        #region Alanlar
        private Type dataTypeS;
        private string getDataS;
        private RefreshHelper helper;
        private BrabeNor.Class.TR tr = new BrabeNor.Class.TR();

        // Each thread gets its own answer object, so the background page loader of reloadData
        // and the screen never read each other's lists.
        private readonly ThreadLocal<RalleNex.Class.LoadDataModel> yuklemeModelleri = new ThreadLocal<RalleNex.Class.LoadDataModel>(() => new RalleNex.Class.LoadDataModel());
        private RalleNex.Class.LoadDataModel LoadDataModel { get { return yuklemeModelleri.Value; } }

        private XtraReport defaultDesign;
        private List<string> hiddenColumns = new List<string>();
        private string[] columnNames = new string[0];
        private string saveLayoutData;
        private string saveCaptionData;
        private bool designData;
        private string folderPath;
        private string programKlasoru = AppDomain.CurrentDomain.BaseDirectory;

        private int PageSize = 250;
        private int aktifSayfa = 1;
        private bool all;
        private bool isLastPage;
        private bool firstRun = true;
        // 0, 1 and 2 are the list filter (unpriced / priced / all products, unprinted / printed /
        // all cylinder cards); every list starts with all records.
        private int customWhereQuery = 2;
        private IEnumerable<object> allData;
        private List<IEnumerable<object>> pagesData = new List<IEnumerable<object>>();
        private List<ZenTiger.Page> pages = new List<ZenTiger.Page>();
        private List<Control> ctls = new List<Control>();

        private CancellationTokenSource tokenSource = new CancellationTokenSource();
        private CancellationToken token;
        private List<Task> tasks = new List<Task>();

        private bool otoReload;
        private HashSet<BRC_001_01_TUP_KIMLIK_KARTI> isaretlenenKartlar = new HashSet<BRC_001_01_TUP_KIMLIK_KARTI>();
        private List<BRC_001_01_TUP_KIMLIK_KARTI> updatedData = new List<BRC_001_01_TUP_KIMLIK_KARTI>();

        private string strDefaultPrinter;
        private string fileExtension;
        private string param = "";
        private int koliSayisi;

        private bool sayfaGizli;
        private bool tasarimGizli;
        private bool yazdirmaGizli;
        private bool sayfaGosterildi;
        private bool tasarimGosterildi;
        private bool yazdirmaGosterildi;
        #endregion

        public frmUrunler(Type type)
        {
            InitializeComponent();
            dataTypeS = type;
        }

        private void frmUrunler_Load(object sender, EventArgs e)
        {
            // Only cylinder cards carry a printed flag that can be taken back.
            simpleButton1.Visible = dataTypeS == typeof(BRC_001_01_TUP_KIMLIK_KARTI);
            init(dataTypeS);
        }

        /// <summary>
        /// Copies rows into a list of the screen's record type, so the grid and the reports see
        /// the record's fields even when the list is empty.
        /// </summary>
        private IList turluListe(IEnumerable<object> satirlar)
        {
            IList liste = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(dataTypeS));
            foreach (object satir in satirlar ?? Enumerable.Empty<object>())
            {
                liste.Add(satir);
            }
            return liste;
        }

        /// <summary>
        /// Enter searches the whole list; Enter on an empty box brings back the page or list.
        /// </summary>
        private void txtAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;

            if (string.IsNullOrWhiteSpace(txtAra.Text))
            {
                reloadData(false, false);
                return;
            }

            LoadDataModel.IsError = false;
            LoadDataModel.Search = null;
            var sonuc = getDataList(dataTypeS, "search", all, aktifSayfa, customWhereQuery, null, txtAra.Text.Trim());
            if (sonuc.IsError)
            {
                MessageBox.Show(sonuc.ResultMessage, "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            gridControl1.DataSource = turluListe(sonuc.Search);
            lblSayfadakiKayitSayisiC.Text = gridView1.RowCount.ToString();
            helper?.LoadSelectionViewInfo(dataTypeS);
        }

        /// <summary>
        /// A checked entry hides its column; the checked positions are saved for the list.
        /// </summary>
        private void checkedListBoxControl1_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            object alan = checkedListBoxControl1.GetItemValue(e.Index);
            if (alan != null && gridView1.Columns[alan.ToString()] != null)
            {
                gridView1.Columns[alan.ToString()].Visible = e.State != CheckState.Checked;
            }
            saveFilter();
        }

        /// <summary>
        /// Keeps the shared selection of this list in step with the ticks, across pages. A row
        /// comes back as a new object each time its page is fetched, so the entries are matched
        /// by ROW_ID as well.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (helper == null)
                return;

            if (e.Action == CollectionChangeAction.Remove)
            {
                helper.SaveSelectionViewInfo(CollectionChangeAction.Remove, e.ControllerRow, dataTypeS);
                object id = gridView1.GetRowCellValue(e.ControllerRow, gridView1.Columns["ROW_ID"]);
                RefreshHelper.hashSet.RemoveWhere(x => x.type == dataTypeS && Equals(x.Id, id));
            }
            else
            {
                // A refresh (the header box, a page shown again) reports the page's ticks anew, so
                // the shown rows are dropped first and only the ticked ones are saved again.
                if (e.Action == CollectionChangeAction.Refresh)
                    RefreshHelper.hashSet.RemoveWhere(x => x.type == dataTypeS && Enumerable.Range(0, gridView1.RowCount).Any(i => Equals(gridView1.GetRowCellValue(i, "ROW_ID"), x.Id)));
                helper.SaveSelectionViewInfo(CollectionChangeAction.Add, e.ControllerRow, dataTypeS);
                var fazlalar = RefreshHelper.hashSet.Where(x => x.type == dataTypeS).GroupBy(x => x.Id).SelectMany(g => g.Skip(1)).ToList();
                foreach (var fazla in fazlalar)
                {
                    RefreshHelper.hashSet.Remove(fazla);
                }
            }
            lblSecilenKayıt.Text = RefreshHelper.hashSet.Where(x => x.type == dataTypeS).Count().ToString();
        }

        /// <summary>
        /// Prints the rows selected on any page. They are read again by ROW_ID as one list of the
        /// record type, which PrintMod takes as its first item.
        /// </summary>
        private void btnYazdir_Click(object sender, EventArgs e)
        {
            List<long> secilenler = RefreshHelper.hashSet.Where(x => x.type == dataTypeS).Select(x => Convert.ToInt64(x.Id)).ToList();
            if (secilenler.Count == 0)
            {
                MessageBox.Show("Herhangi bir seçim yapılmadı!", "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            LoadDataModel.IsError = false;
            LoadDataModel.DataId = null;
            var sonuc = getDataList(dataTypeS, "id", all, aktifSayfa, customWhereQuery, secilenler);
            if (sonuc.IsError)
            {
                MessageBox.Show(sonuc.ResultMessage, "RalleNex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            PrintMod(new List<object> { turluListe(sonuc.DataId) });
        }

        /// <summary>
        /// Opens the list's built-in label in the report designer; a design saved there into the
        /// list's folder shows in the design box afterwards.
        /// </summary>
        private void btnTasarla_Click(object sender, EventArgs e)
        {
            getDataList(dataTypeS, "design", all, aktifSayfa, customWhereQuery);
            defaultDesign.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(report_DesignerLoaded);
            ReportDesignTool designTool = new ReportDesignTool(defaultDesign);
            designTool.ShowDesignerDialog();
            Dosyalar();
        }

        private void cbYazici_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbYazici.SelectedItem == null)
                return;
            strDefaultPrinter = cbYazici.SelectedItem.ToString();
            RalleNex.Properties.Settings.Default.yazici = strDefaultPrinter;
            RalleNex.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Delete or Backspace drops the chosen design, so the built-in label is printed again; the
        /// list is read anew with nothing chosen.
        /// </summary>
        private void cbTasarim_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                Dosyalar();
                e.Handled = true;
            }
        }

        private void SayfaListeMod_Click(object sender, EventArgs e)
        {
            splashScreenManager1.ShowWaitForm();
            ListMod(0, true);
            splashScreenManager1.CloseWaitForm();
        }

        /// <summary>
        /// Reloads the list like F5. Cylinder cards changed without the automatic reload are shown
        /// as they are now, so the title's pending count is dropped.
        /// </summary>
        private void btnYenile_Click(object sender, EventArgs e)
        {
            tokenSource.Cancel();
            if (tasks.Count > 0)
                tasks[0].Wait(CancellationToken.None);
            tokenSource.Dispose();
            tokenSource = new CancellationTokenSource();
            reloadData(true, false);
            if (updatedData.Count > 0)
            {
                Text = labelControl1.Text;
                isaretlenenKartlar.Clear();
                updatedData.Clear();
            }
        }

        /// <summary>
        /// Enter applies and saves the page size like the page limit box does; the pages already
        /// loaded were cut to the old size, so the list is then loaded again. An empty box is not
        /// applied, so the list stays as it is.
        /// </summary>
        private void txtVerisayisi_KeyDown(object sender, KeyEventArgs e)
        {
            txtSayfaLimit_KeyDown(sender, e);
            if (e.KeyData == Keys.Return && PageSize > 0 && txtVerisayisi.Text != "")
            {
                btnYenile_Click(sender, e);
            }
        }

        #region winspool
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In] DOCINFOA di);

        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);
        #endregion
    }
}
