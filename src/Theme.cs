namespace DJ_Required_Setup
{
    public partial class Theme : Form
    {
        public Theme()
        {
            InitializeComponent();
            comboBox1.SelectedItem = MasterSettings.Globals.Theme == "Dark" ? "Dark" : "Light";
        }

        // Light is the designer's colours; Dark is a dark background with light text.
        public static void Apply(Control control, string theme)
        {
            control.BackColor = theme == "Dark" ? Color.FromArgb(45, 45, 48) : Color.Empty;
            control.ForeColor = theme == "Dark" ? Color.WhiteSmoke : Color.Empty;
            foreach (Control child in control.Controls)
            {
                Apply(child, theme);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Globals.Themes is the text between "<Them" and "</Theme>", so it finds the Theme line.
            string text = File.ReadAllText(MasterSettings.Setup.FileName).Replace("<Them" + MasterSettings.Globals.Themes + "</Theme>", "<Theme>" + comboBox1.Text + "</Theme>");
            File.WriteAllText(MasterSettings.Setup.FileName, text);
            MasterSettings.Globals.Theme = comboBox1.Text;
            MasterSettings.Globals.Themes = "e>" + comboBox1.Text;

            foreach (Form form in Application.OpenForms)
            {
                Apply(form, comboBox1.Text);
            }
            Close();
        }
    }
}
