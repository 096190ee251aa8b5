using System.Diagnostics;

namespace DJ_Required_Setup
{
    public partial class Updater : Form
    {
        public Updater()
        {
            InitializeComponent();
        }

        // Downloads the new installer beside the program, starts it and quits so that it can
        // replace the program.
        private async void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled = false;
            label1.Text = "Downloading The Update...";
            string path = Path.Combine(Application.StartupPath, "setup.exe");
            await Main.SaveFile("https://downloads.example/djrequester/setup.exe", path);
            Process.Start(path);
            Close();
            Application.Exit();
        }
    }
}
