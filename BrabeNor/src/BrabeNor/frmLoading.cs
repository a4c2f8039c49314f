namespace BrabeNor
{
    /// <summary>
    /// The wait form the list screens show over themselves while they load data.
    /// </summary>
    public partial class frmLoading : DevExpress.XtraWaitForm.WaitForm
    {
        public frmLoading()
        {
            InitializeComponent();
        }
    }
}
