/*
 * Handles the main window's menu items, its tray icons and the tall-window check box, and keeps
 * the layout in step with a font the user picks. A font chosen in the font dialog is stored in
 * Settings.xml as an invariant font string. The check box handler reads it back through
 * MasterSettings.Globals.Font, applies it to the controls and picks one of three fixed layouts
 * from its point size. Several handlers edit the settings file by line position: lineChanger
 * replaces one 1-based line, FindLine leaves the number of a matching line in label2 for its
 * caller, and other handlers read fixed lines such as the ninth and twelfth. Failures are appended
 * to a ServerLog.log file, and several handlers then call Application.Restart.
 */
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Data;
using System.Diagnostics;
using System.Drawing.Text;
using System.IO.Compression;
using System.Management;
using System.Media;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Principal;

namespace DJ_Required_Setup
{
    public partial class Main : Form
    {
        /// <summary>
        /// Sets the window height from checkBox4, where checked gives the tall window that shows
        /// the lower pane. When a font is saved, it also reapplies that font and moves the controls
        /// to match. The same three layouts are repeated in fontToolStripMenuItem_Click, so a
        /// change to one layout has to be made in both places. Any exception, including one from an
        /// unparsable font string, lands in the catch, which blanks the saved font.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no saved font the controls keep their designer positions and only the
                // height changes: 917 x 812 when checked, 917 x 335 when not.
                if (MasterSettings.Globals.Font == "")
                {
                    if (checkBox4.Checked)
                    {
                        Size = new Size(917, 812);
                    }
                    else
                    {
                        Size = new Size(917, 335);
                    }
                }
                else
                {
                    // The stored string is the invariant form written by
                    // fontToolStripMenuItem_Click, so it parses the same way under any culture. It
                    // is converted again for each control, so each control gets its own Font
                    // object.
                    var converter = new FontConverter();
                    var x = MasterSettings.Globals.Font;
                    menuStrip1.Font = converter.ConvertFromInvariantString(x) as Font;
                    dataGridView1.Font = converter.ConvertFromInvariantString(x) as Font;
                    dataGridView2.Font = converter.ConvertFromInvariantString(x) as Font;
                    label3.Font = converter.ConvertFromInvariantString(x) as Font;
                    Console.Font = converter.ConvertFromInvariantString(x) as Font;
                    MessageBox1.Font = converter.ConvertFromInvariantString(x) as Font;
                    comboBox1.Font = converter.ConvertFromInvariantString(x) as Font;
                    comboBox2.Font = converter.ConvertFromInvariantString(x) as Font;
                    comboBox3.Font = converter.ConvertFromInvariantString(x) as Font;
                    comboBox4.Font = converter.ConvertFromInvariantString(x) as Font;
                    comboBox5.Font = converter.ConvertFromInvariantString(x) as Font;
                    comboBox6.Font = converter.ConvertFromInvariantString(x) as Font;
                    checkBox4.Font = converter.ConvertFromInvariantString(x) as Font;
                    checkBox2.Font = converter.ConvertFromInvariantString(x) as Font;
                    button2.Font = converter.ConvertFromInvariantString(x) as Font;
                    button1.Font = converter.ConvertFromInvariantString(x) as Font;
                    button3.Font = converter.ConvertFromInvariantString(x) as Font;
                    label4.Font = converter.ConvertFromInvariantString(x) as Font;
                    label1.Font = converter.ConvertFromInvariantString(x) as Font;
                    //ok now this is where its gonna get a bit ugly!
                    if (button1.Font.Size == 9 || button1.Font.Size == 9.25)
                    {
                        // The layout is chosen from button1's font, which is assigned above, so
                        // those assignments must stay before the size tests. Each list is an exact
                        // match on the point size, and this block covers only 9 and 9.25 pt. For
                        // example, a saved 12 pt font skips this block and runs the third one,
                        // giving 920 x 852 when checked. A size in no list, such as 10.5, changes
                        // the fonts but leaves every control where it was.
                        if (checkBox4.Checked)
                        {
                            Size = new Size(917, 812);
                        }
                        else
                        {
                            Size = new Size(917, 335);
                        }
                        // In the smallest layout, label4 is hidden and label3 is given the whole
                        // key-note text as one string.
                        dataGridView1.Location = new Point(12, 32);
                        label3.Location = new Point(13, 189);
                        label3.Visible = false;
                        label3.Text = "Key Notes: Hour = Hour of Request in Format DD-MM-HH:00:00, Dedicated Name, Message, Requester.";
                        Console.Location = new Point(12, 218);
                        MessageBox1.Location = new Point(13, 247);
                        comboBox4.Location = new Point(651, 32);
                        comboBox1.Location = new Point(594, 32);
                        comboBox5.Location = new Point(594, 61);
                        comboBox2.Location = new Point(594, 86);
                        comboBox6.Location = new Point(651, 115);
                        checkBox4.Location = new Point(594, 144);
                        label1.Location = new Point(604, 118);
                        checkBox2.Location = new Point(748, 144);
                        label4.Hide();
                        button5.Location = new Point(750, 169);
                        button5.Size = new Size(132, 124);
                        button2.Location = new Point(594, 169);
                        button3.Location = new Point(594, 234);
                        webView21.Location = new Point(3, 299);
                        dataGridView2.Location = new Point(3, 299);
                    }
                    // For 15 to 20 pt the window widens to 929 and the key-note text is split in
                    // two. label3 gets the first half, and label4, placed below it, gets the rest.
                    if (button1.Font.Size == 15 || button1.Font.Size == 15.25 || button1.Font.Size == 16 || button1.Font.Size == 15.75 || button1.Font.Size == 17 || button1.Font.Size == 17.25 || button1.Font.Size == 18.25 || button1.Font.Size == 18 || button1.Font.Size == 18.75 || button1.Font.Size == 19 || button1.Font.Size == 20.25|| button1.Font.Size == 20)
                    {
                        if (checkBox4.Checked)
                        {
                            Size = new Size(929, 954);
                        }
                        else
                        {
                            Size = new Size(929, 476);
                        }
                        dataGridView1.Location = new Point(12, 48);
                        label3.Location = new Point(12, 250);
                        label3.Visible = false;
                        label3.Text = "Key Notes: Hour = Hour of Request in Format DD-MM-HH:00:00,";
                        label4.Location = new Point(139, 289);
                        label4.Text = "Dedicated Name, Message, Requester.";
                        label1.Location = new Point(589, 204);
                        Console.Location = new Point(12, 204);
                        MessageBox1.Location = new Point(22, 387);
                        comboBox1.Location = new Point(594, 48);
                        comboBox2.Location = new Point(594, 153);
                        comboBox4.Location = new Point(651, 48);
                        comboBox5.Location = new Point(594, 97);
                        comboBox6.Location = new Point(673, 201);
                        checkBox4.Location = new Point(12, 331);
                        checkBox2.Location = new Point(342, 331);
                        button2.Location = new Point(683, 302);
                        button2.Size = new Size(150, 74);
                        button3.Location = new Point(683, 367);
                        button3.Size = new Size(150, 72);
                        button5.Location = new Point(772, 292);
                        button5.Size = new Size(146, 152);
                        webView21.Location = new Point(12, 447);
                        dataGridView2.Location = new Point(12, 447);
                    }
                    // This is the middle layout, for 9.75 to 14.25 pt. For example, 11.25 pt
                    // matches here and gives 920 x 389 when the check box is cleared.
                    if (button1.Font.Size == 10 || button1.Font.Size == 11 || button1.Font.Size == 12 || button1.Font.Size == 13 || button1.Font.Size == 14 || button1.Font.Size == 9.75 || button1.Font.Size == 11.25 || button1.Font.Size == 12 || button1.Font.Size == 12.75 || button1.Font.Size == 14.25)
                    {
                        if (checkBox4.Checked)
                        {
                            Size = new Size(920, 852);
                        }
                        else
                        {
                            Size = new Size(920, 389);
                        }
                        dataGridView1.Location = new Point(13, 36);
                        label3.Location = new Point(13, 189);
                        label3.Visible = false;
                        label3.Text = "Key Notes: Hour = Hour of Request in Format DD-MM-HH:00:00, Dedicated Name, Message, Requester.";
                        Console.Location = new Point(13, 232);
                        MessageBox1.Location = new Point(13, 271);
                        comboBox1.Location = new Point(594, 36);
                        comboBox2.Location = new Point(594, 114);
                        comboBox4.Location = new Point(651, 36);
                        comboBox5.Location = new Point(594, 75);
                        comboBox6.Location = new Point(651, 153);
                        label1.Location = new Point(600, 156);
                        checkBox4.Location = new Point(43, 321);
                        checkBox2.Location = new Point(311, 321);
                        label4.Hide();
                        button2.Location = new Point(595, 221);
                        button3.Location = new Point(595, 286);
                        button5.Location = new Point(760, 221);
                        button5.Size = new Size(132, 124);
                        webView21.Location = new Point(12, 348);
                        dataGridView2.Location = new Point(12, 348);
                    }
                }
            }
            catch (Exception)
            {
                // The saved font is blanked only when the exact text "<Font>" plus the current
                // value plus "</Font>" is found. The file is read from
                // MasterSettings.Setup.FileName, and the result is written to Settings.xml under
                // the startup folder. On the next run Font is empty, and the first branch keeps
                // the designer layout.
                MessageBox.Show("Error With Fonts, Flushing Fonts back to default!", "Error Code 0005");
                // The log name is joined to StartupPath with no separator added. Every log write
                // in this file builds the path the same way, so they all reach one file.
                var path = Application.StartupPath + "ServerLog.log";
                if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                {
                    File.WriteAllText(path, DateTime.Now.ToString() + " [ERROR] Requester: Font Issue. Flushing Back To Defaults.");
                }
                else
                {
                    File.AppendAllText(path, Environment.NewLine + DateTime.Now.ToString() + " [ERROR] Requester: Font Issue. Flushing Back To Defaults.");
                }
                if (File.ReadAllText(Application.StartupPath + "\\Settings.xml").Contains("<Font>"))
                { 
                    string text = File.ReadAllText(MasterSettings.Setup.FileName).Replace("<Font>" + MasterSettings.Globals.Font + "</Font>", "<Font></Font>");
                    File.WriteAllText(Application.StartupPath + "\\Settings.xml", text);
                }
            }
        }

        /// <summary>
        /// The registry path under the current user whose values Windows runs at logon.
        /// startOnSystemBootToolStripMenuItem_Click adds or removes the program's entry here.
        /// </summary>
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Both tray icons restore the window in the same way.
            notifyIcon2_MouseDoubleClick(sender, e);
        }

        private void notifyIcon2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Show alone would leave a minimized window minimized, so the state is also reset to
            // Normal before the tray icon is hidden. Under Mono, Show raises Resize while the
            // window is still minimized, and Form1_Resize would hide it again.
            Resize -= Form1_Resize;
            Show();
            WindowState = FormWindowState.Normal;
            Resize += Form1_Resize;
            notifyIcon2.Visible = false;
        }
        /// <summary>
        /// Left empty, so a selection change in comboBox2 does nothing here.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void openConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings file opens in Notepad as a separate process. Changes made there are not
            // read back until code reloads the file. The path is quoted so that it reaches Notepad
            // whole: Mono splits the arguments as a shell does, where a bare backslash escapes.
            Process.Start("notepad.exe",
                          "\"" + Application.StartupPath + "\\Settings.xml\"");
        }
        /// <summary>
        /// Left empty, so clicking the Help item does nothing by itself.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the stored setting between 1 and 0 and sets the menu check mark to the new
        /// state. Only the exact text "&lt;OldResponse&gt;1&lt;/OldResponse&gt;" counts as on, so
        /// any other content of that line is treated as off and overwritten with the on form. A
        /// file with fewer than twelve lines makes First throw, and nothing here catches it.
        /// </summary>
        private void saveDJResponsesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OldResponse sits on the twelfth line, where button3_Click reads it.
            var stored = File.ReadLines(MasterSettings.Setup.FileName).Skip(11).First() == "<OldResponse>1</OldResponse>";
            saveDJResponsesToolStripMenuItem.Checked = !stored;
            // lineChanger counts from 1, so 12 names the same line that Skip(11) read above.
            lineChanger(stored ? "<OldResponse>0</OldResponse>" : "<OldResponse>1</OldResponse>", MasterSettings.Setup.FileName, 12);
        }

        /// <summary>
        /// Toggles start at logon through a value named after the product that holds the executable
        /// path. CreateSubKey opens the Run key and creates it if it is absent.
        /// </summary>
        private void startOnSystemBootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using var key = Registry.CurrentUser.CreateSubKey(RunKey);
            if (key.GetValue(Application.ProductName) == null)
            {
                key.SetValue(Application.ProductName, Application.ExecutablePath);
            }
            else
            {
                key.DeleteValue(Application.ProductName);
            }
            // The check mark is read back from the registry after the change rather than assumed
            // from the branch taken.
            startOnSystemBootToolStripMenuItem.Checked = key.GetValue(Application.ProductName) != null;
        }

        /// <summary>
        /// The offset is fixed, so the shown time does not move with daylight saving.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // EST is UTC-5; Windows time-zone ids are not known everywhere.
            timeInESTToolStripMenuItem.Text = DateTime.UtcNow.AddHours(-5).ToString("HH:mm:ss") + " EST";
        }

        // The site's pages open in the program's own browser pane, in the tall window.
        private void ShowPage(string page)
        {
            // The page name is appended to WebSite as it is, so the base must end with a slash for
            // "donate" to become its own path segment. If the result is not an absolute URI, the
            // Uri constructor throws, and that is not caught here.
            webView21.Source = new Uri(MasterSettings.Globals.WebSite + page);
            // Checking checkBox4 raises its CheckedChanged handler only when the value actually
            // changes, and that handler grows the window so the browser pane shows. If the box was
            // already checked, the window is left as it is.
            checkBox4.Checked = true;
        }

        private void openWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty page name opens the site's base address.
            ShowPage("");
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPage("donate");
        }

        private void changeLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPage("changelog");
        }

        private void pDSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPage("pds");
        }

        private void adminPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPage("admin");
        }

        private void systemInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Everything shown comes from Environment, and nothing is logged or stored.
            MessageBox.Show("Operating System: " + Environment.OSVersion + Environment.NewLine +
                            "Machine Name: " + Environment.MachineName + Environment.NewLine +
                            "Processors: " + Environment.ProcessorCount + Environment.NewLine +
                            "64-Bit: " + Environment.Is64BitOperatingSystem, "System Information");
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // ProductVersion comes from the assembly's version attributes.
            MessageBox.Show("DJ Requester" + Environment.NewLine + "Version " + Application.ProductVersion, "About");
        }

        /// <summary>
        /// Searches the settings file for lines that contain the text and writes the number of each
        /// match into label2, where fontToolStripMenuItem_Click reads it back. With several matches
        /// the last one wins. With none, label2 keeps whatever it held before.
        /// </summary>
        public void FindLine(string text)
        {
            // Line numbers are 1-based to match lineChanger.
            var query = File.ReadLines(MasterSettings.Setup.FileName).Select((line, index) => new { line, lineNumber = index + 1 }).Where(x => x.line.Contains(text)).ToList();
            foreach (var item in query)
            {
                label2.Text = item.lineNumber.ToString();
            }
        }
        /// <summary>
        /// Lets the user pick a font, stores it on the font entry's line in Settings.xml, and
        /// applies it at once using the same layouts as checkBox4_CheckedChanged. The dialog is
        /// limited to 9 through 20 pt, and effects such as underline and strikeout can be chosen.
        /// </summary>
        private void fontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FontDialog fd = new();
                fd.ShowColor = false;
                fd.ShowApply = false;
                fd.ShowEffects= true;
                fd.ShowHelp= false;
                fd.MaxSize = 20;
                fd.MinSize = 9;
                // Any result other than Cancel goes on; Cancel leaves the font, the file and the
                // layout unchanged.
                if (fd.ShowDialog() != DialogResult.Cancel)
                {
                    var converter = new FontConverter();
                    // The invariant string holds the font name followed by the size in points.
                    // This is the form that checkBox4_CheckedChanged parses back on later runs.
                    var x = converter.ConvertToInvariantString(fd.Font);
                    // FindLine leaves the line number of the font entry in label2. If label2 does
                    // not parse as a number, int.Parse throws and the catch restarts the
                    // application.
                    FindLine(MasterSettings.Globals.FontSetup);
                    int line = int.Parse(label2.Text);
                    // The line is written before the controls change. lineChanger only logs a
                    // failed write, so the new font still shows for this session even if it was
                    // not saved.
                    lineChanger("<Font>" + x + "</Font>", Application.StartupPath + "\\Settings.xml", line);
                    menuStrip1.Font = fd.Font;
                    dataGridView1.Font = fd.Font;
                    dataGridView2.Font = fd.Font;
                    label3.Font = fd.Font;
                    Console.Font = fd.Font;
                    MessageBox1.Font = fd.Font;
                    comboBox1.Font = fd.Font;
                    comboBox2.Font = fd.Font;
                    comboBox3.Font = fd.Font;
                    comboBox4.Font = fd.Font;
                    comboBox5.Font = fd.Font;
                    comboBox6.Font = fd.Font;
                    checkBox4.Font = fd.Font;
                    checkBox2.Font = fd.Font;
                    button2.Font = fd.Font;
                    button1.Font = fd.Font;
                    button5.Font = fd.Font;
                    button3.Font = fd.Font;
                    label4.Font = fd.Font;
                    label1.Font = fd.Font;
                    if (fd.Font.Size == 9 || fd.Font.Size == 9.25)
                    {
                        if (checkBox4.Checked)
                        {
                            Size = new Size(917, 812);
                        }
                        else
                        {
                            Size = new Size(917, 335);
                        }
                        dataGridView1.Location = new Point(12, 32);
                        label3.Location = new Point(13, 189);
                        label3.Visible = false;
                        label3.Text = "Key Notes: Hour = Hour of Request in Format DD-MM-HH:00:00, Dedicated Name, Message, Requester.";
                        Console.Location = new Point(12, 218);
                        MessageBox1.Location = new Point(13, 247);
                        comboBox4.Location = new Point(651, 32);
                        comboBox1.Location = new Point(594, 32);
                        comboBox5.Location = new Point(594, 61);
                        comboBox2.Location = new Point(594, 86);
                        comboBox6.Location = new Point(651, 115);
                        checkBox4.Location = new Point(594, 144);
                        label1.Location = new Point(604, 118);
                        checkBox2.Location = new Point(748, 144);
                        label4.Hide();
                        button5.Location = new Point(750, 169);
                        button5.Size = new Size(132, 124);
                        button2.Location = new Point(594, 169);
                        button3.Location = new Point(594, 234);
                        webView21.Location = new Point(3, 299);
                        dataGridView2.Location = new Point(3, 299);
                    }
                    if (fd.Font.Size == 10 || fd.Font.Size == 11 || fd.Font.Size == 12 || fd.Font.Size == 13 || fd.Font.Size == 14 || fd.Font.Size == 9.75 || fd.Font.Size == 11.25 || fd.Font.Size == 12 || fd.Font.Size == 12.75 || fd.Font.Size == 14.25)
                    {
                        if (checkBox4.Checked)
                        {
                            Size = new Size(920, 852);
                        }
                        else
                        {
                            Size = new Size(920, 389);
                        }
                        dataGridView1.Location = new Point(13, 36);
                        label3.Location = new Point(13, 189);
                        label3.Visible = false;
                        label3.Text = "Key Notes: Hour = Hour of Request in Format DD-MM-HH:00:00, Dedicated Name, Message, Requester.";
                        Console.Location = new Point(13, 232);
                        MessageBox1.Location = new Point(13, 271);
                        comboBox1.Location = new Point(594, 36);
                        comboBox2.Location = new Point(594, 114);
                        comboBox4.Location = new Point(651, 36);
                        comboBox5.Location = new Point(594, 75);
                        comboBox6.Location = new Point(651, 153);
                        label1.Location = new Point(600, 156);
                        checkBox4.Location = new Point(43, 321);
                        checkBox2.Location = new Point(311, 321);
                        label4.Hide();
                        button2.Location = new Point(595, 221);
                        button3.Location = new Point(595, 286);
                        button5.Location = new Point(760, 221);
                        button5.Size = new Size(132, 124);
                        webView21.Location = new Point(12, 348);
                        dataGridView2.Location = new Point(12, 348);
                    }
                    // This is the same 15 to 20 pt layout as in checkBox4_CheckedChanged, except
                    // for the positions given to button2, button3 and button5.
                    if (fd.Font.Size == 15 || fd.Font.Size == 15.25 || fd.Font.Size == 16 || fd.Font.Size == 15.75 || fd.Font.Size == 17 || fd.Font.Size == 17.25 || fd.Font.Size == 18.25 || fd.Font.Size == 18 || fd.Font.Size == 18.75 || fd.Font.Size == 19 || fd.Font.Size == 20.25 || fd.Font.Size == 20)
                    {
                        if (checkBox4.Checked)
                        {
                            Size = new Size(929, 954);
                        }
                        else
                        {
                            Size = new Size(929, 476);
                        }
                        dataGridView1.Location = new Point(12, 48);
                        label3.Location = new Point(12, 250);
                        label3.Visible = false;
                        label3.Text = "Key Notes: Hour = Hour of Request in Format DD-MM-HH:00:00,";
                        label4.Location = new Point(139, 289);
                        label4.Text = "Dedicated Name, Message, Requester.";
                        label1.Location = new Point(589, 204);
                        Console.Location = new Point(12, 204);
                        MessageBox1.Location = new Point(22, 387);
                        comboBox1.Location = new Point(594, 48);
                        comboBox2.Location = new Point(594, 153);
                        comboBox4.Location = new Point(651, 48);
                        comboBox5.Location = new Point(594, 97);
                        comboBox6.Location = new Point(673, 201);
                        checkBox4.Location = new Point(12, 331);
                        checkBox2.Location = new Point(342, 331);
                        button2.Location = new Point(627, 285);
                        button2.Size = new Size(150, 74);
                        button3.Location = new Point(627, 375);
                        button3.Size = new Size(150, 72);
                        button5.Location = new Point(783, 285);
                        button5.Size = new Size(146, 152);
                        webView21.Location = new Point(12, 447);
                        dataGridView2.Location = new Point(12, 447);
                    }
                    // A size of 21 or more only shows this warning; the font has already been
                    // saved and applied, and no layout block ran.
                    if (fd.Font.Size >= 21)
                    {
                        MessageBox.Show("This Program Does NOT Support Higher than Font Size 20");
                    }
                }
            }
            catch
            {
                // Any failure in the handler is logged before the application restarts, including
                // an unparsable label2 or a font string that cannot be converted.
                MessageBox.Show("Error Found", "Error Code 0012");
                var path = Application.StartupPath + "ServerLog.log";
                if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                {
                    File.WriteAllText(path, DateTime.Now.ToString() + " [ERROR] Requester: Font Error.");
                }
                else
                {
                    File.AppendAllText(path, Environment.NewLine + DateTime.Now.ToString() + " [ERROR] Requester: Font Error.");
                }
                Application.Restart();
            }
        }
        /// <summary>
        /// Replaces one line of a text file, counting from 1, and rewrites the whole file. Writing
        /// "&lt;Font&gt;&lt;/Font&gt;" restarts the application, so the default layout is loaded.
        /// An out-of-range line number or an I/O failure is caught and logged, unless the target is
        /// the one fixed path checked below; the caller is not told either way.
        /// </summary>
        private static void lineChanger(string newText, string fileName, int line_to_edit)
        {
            try
            {
                string[] arrLine = File.ReadAllLines(fileName);
                arrLine[line_to_edit - 1] = newText;
                File.WriteAllLines(fileName, arrLine);
                if (newText == "<Font></Font>")
                {
                    Application.Restart();
                }
            }
            catch
            {
                // Failures on this one fixed path are not logged.
                if (!fileName.Equals(@"C:\Program Files (x86)\SpacialAudio\SAMBC\SAMBC.core.xml"))
                {
                    var path = Application.StartupPath + "ServerLog.log";
                    if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                    {
                        File.WriteAllText(path, DateTime.Now.ToString() + " [ERROR] Requester: Write Permissions Failed.");
                    }
                    else
                    {
                        File.AppendAllText(path, Environment.NewLine + DateTime.Now.ToString() + " [ERROR] Requester: Write Permissions Failed.");
                    }
                }
            }
        }

        private void changeThemeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the dialog modally, so this form waits until it closes; the Form4 and Support
            // handlers below work the same way.
            Theme theme = new();
            theme.ShowDialog();
        }

        private void howToUseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form4 howToUse = new();
            howToUse.ShowDialog();
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Support sup = new();
            sup.ShowDialog();
        }

        /// <summary>
        /// Toggles always-on-top using the OnTop entry on the ninth line of Settings.xml. "1" turns
        /// it off and any other value turns it on, and the matching tag text is swapped throughout
        /// the whole file. Without Settings.xml nothing happens. A failure inside the try shows a
        /// message, is logged, and restarts the application.
        /// </summary>
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "\\Settings.xml"))
            {
                // Only the tags are stripped, so any surrounding whitespace makes the value differ
                // from "1" and the setting is treated as off. This read runs before the try, so a
                // file shorter than nine lines throws out of this handler.
                var onTop = File.ReadLines(Application.StartupPath + "\\Settings.xml").Skip(8).Take(1).First().Replace("<OnTop>", "").Replace("</OnTop>", "");
                try
                {
                    if (onTop == "1")
                    {
                        TopMost = false;
                        alwaysOnTopToolStripMenuItem.Checked = false;
                        string updatedLines = "";
                        // The whole file is read and the reader is closed before WriteAllText,
                        // because the file cannot be overwritten while this reader still holds it
                        // open.
                        using (var reader = new StreamReader(Application.StartupPath + "\\Settings.xml"))
                        {
                            do
                            {
                                string line = reader.ReadLine();
                                // Empty lines are not copied, so the rewritten file has none. The
                                // fixed line positions read elsewhere in this class count lines in
                                // that compacted form.
                                if (line != "")
                                {
                                    line = line.Replace("<OnTop>1</OnTop>", "<OnTop>0</OnTop>");

                                    updatedLines = updatedLines + line + Environment.NewLine;
                                }
                            }
                            while (!reader.EndOfStream);

                        }
                        File.WriteAllText(Application.StartupPath + "\\Settings.xml", updatedLines);
                    }
                    else
                    {
                        TopMost = true;
                        alwaysOnTopToolStripMenuItem.Checked = true;
                        string updatedLines = "";
                        using (var reader = new StreamReader(Application.StartupPath + "\\Settings.xml"))
                        {
                            do
                            {
                                string line = reader.ReadLine();
                                if (line != "")
                                {
                                    line = line.Replace("<OnTop>0</OnTop>", "<OnTop>1</OnTop>");

                                    updatedLines = updatedLines + line + Environment.NewLine;
                                }
                            }
                            while (!reader.EndOfStream);

                        }
                        File.WriteAllText(Application.StartupPath + "\\Settings.xml", updatedLines);
                    }
                }
                catch (Exception)
                {
                    // Restarting reloads the form, so the window and menu state are rebuilt from
                    // the settings file as it stands after the failed edit.
                    MessageBox.Show("Error Detected; Restarting Application...", "Error Code 0006");
                    var path = Application.StartupPath + "ServerLog.log";
                    if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                    {
                        File.WriteAllText(path, DateTime.Now.ToString() + " [WARN] Requester: Error Detected Just Restarting.");
                    }
                    else
                    {
                        File.AppendAllText(path, Environment.NewLine + DateTime.Now.ToString() + " [WARN] Requester: Error Detected Just Restarting.");
                    }
                    Application.Restart();
                }
            }
        }
    }
}
