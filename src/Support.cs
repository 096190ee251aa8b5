/*
 * A fixed dialog that points users to the website set in settings.
 */
namespace DJ_Required_Setup
{
    public partial class Support : Form
    {
        public Support()
        {
            InitializeComponent();
            label1.Text = "For support, and to give feedback, visit " + MasterSettings.Globals.WebSite;
        }
    }
}
