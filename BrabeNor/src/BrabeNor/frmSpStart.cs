namespace BrabeNor
{
    /// <summary>
    /// The splash shown while the program opens its database.
    /// </summary>
    public partial class frmSpStart : DevExpress.XtraSplashScreen.SplashScreen
    {
        public frmSpStart()
        {
            InitializeComponent();
            lblSurum.Text = "Sürüm: " + Settings.surumBilgisi;
        }
    }
}
