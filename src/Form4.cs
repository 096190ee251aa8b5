/*
 * A fixed dialog whose only content is the how-to-use label.
 */
namespace DJ_Required_Setup
{
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }
    }
}
