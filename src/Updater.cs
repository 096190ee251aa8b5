using System.Diagnostics;
using System.Net.Http;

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
            using (var client = new HttpClient())
            {
                File.WriteAllBytes(path, await client.GetByteArrayAsync("https://downloads.example/djrequester/setup.exe"));
            }
            Process.Start(path);
            Application.Exit();
        }
    }
}
