/*
 * Runs the main window of a DJ request tool. On load, and on each timer1 tick, it pulls pending
 * song requests from a MySQL samrequest table into a grid and a set of linked combo boxes. It also
 * records the DJ's online state in a broadcasting table, driven by Started.txt and Stopped.txt
 * marker files, and stops the local encoder through the Reset control when that table's Allowed
 * column reads FALSE. button3_Click writes a status and message back for one request, or rejects
 * every request when auto rejection is on, and then refreshes through button2. Each step logs to
 * ServerLog.log under the startup path; closing the form logs, requests the encoder stop and
 * exits, while menu handlers download and launch an installer or compare versions with a server.
 */
using static DJ_Required_Setup.MasterSettings;
using MySqlConnector;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace DJ_Required_Setup
{
    public partial class Main : Form
    {
        /// <summary>
        /// Created and started with a 30-second interval in Loopy; it is a System.Timers timer,
        /// separate from the designer's timer1 whose Tick runs the refresh.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Holds the argument last passed to Loopy; Form1_Load passes 1.
        /// </summary>
        private int count;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: settings and theme are applied first, then the tick is wired, then
        /// one refresh runs immediately so the grid is filled without waiting for the first
        /// interval.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The OnTop setting is compared to the string "1", so any other value, including
            // empty, leaves both the window and the menu check off.
            TopMost = alwaysOnTopToolStripMenuItem.Checked = MasterSettings.Globals.OnTop == "1";
            saveDJResponsesToolStripMenuItem.Checked = MasterSettings.Globals.OldResponse == "1";
            // The startup item is checked only when the current user's RunKey holds a value named
            // after the product; a missing key gives null through the ?. and leaves it unchecked.
            startOnSystemBootToolStripMenuItem.Checked = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RunKey)?.GetValue(Application.ProductName) != null;
            Theme.Apply(this, MasterSettings.Globals.Theme);
            // PrePlayed must hold an absolute URI; the Uri constructor throws on a relative or
            // empty string, and nothing here catches it.
            webView21.Source = new Uri(MasterSettings.Globals.PrePlayed);
            // Runs checkBox4's change handler with the load arguments so its effect applies at
            // start, not only when the box is toggled.
            checkBox4_CheckedChanged(sender, e);
            timer2.Start();

            Loopy(1);
            // Direct call, so the first data load happens now rather than after the timer's first
            // tick.
            timer1_Tick(sender, e);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // A manual refresh runs the whole tick handler: the request list, the marker-file
            // online update and the Allowed check, not just the grid.
            timer1_Tick(sender, e);
        }

        private void showAllRequestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both items take the same toggled value; adminToolStripMenuItem.Checked is what
            // timer1_Tick reads to drop the DJ_Name filter and list every DJ's requests.
            adminToolStripMenuItem.Checked = showAllRequestsToolStripMenuItem.Checked = !showAllRequestsToolStripMenuItem.Checked;
            // Refreshes at once so the grid matches the new filter instead of waiting for the next
            // tick.
            button2.PerformClick();
        }

        private void alertOnNewRequestsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only toggles the check; timer1_Tick reads it each refresh to decide whether to show
            // the tray balloon.
            alertOnNewRequestsToolStripMenuItem.Checked = !alertOnNewRequestsToolStripMenuItem.Checked;
        }

        // The Resetter: a DJ who is no longer Allowed gets the encoder stopped, as on exit.
        private void button6_Click(object sender, EventArgs e)
        {
            // Same log path used throughout the file; the file name is appended straight onto
            // StartupPath.
            string path = Application.StartupPath + "ServerLog.log";
            if (!File.Exists(path))
            {
                // The first entry of a new log has no leading newline; later entries start with
                // one, so each entry sits on its own line.
                File.WriteAllText(path, DateTime.Now.ToString() + " [ALERT] Requester: DJ Not Allowed! Turning Off Encoder....");
            }
            else
            {
                File.AppendAllText(path, Environment.NewLine + DateTime.Now.ToString() + " [ALERT] Requester: DJ Not Allowed! Turning Off Encoder....");
            }
            // Assigning Source makes the Reset control load the local stop URL, which is the
            // request that turns the encoder off.
            Reset.Source = new Uri("http://127.0.0.1:1221/event/Stop");
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        private void refreshAutoDJToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prepares the periodic refresh and writes the start-up status text; Form1_Load calls it
        /// once before the first refresh.
        /// </summary>
        private void Loopy(int times)
        {
            Console.Visible = false;
            // Appends two status lines to whatever Console already shows, each stamped with the
            // current time.
            Console.Text = Console.Text + "\n\n" + DateTime.Now.ToString("HH:mm:ss") + " Now Getting Data...\n\n" + "\n\n" + DateTime.Now.ToString("HH:mm:ss") + " Connecting To Server....\n\n";
            // Saved to the field as given; nothing below in this method uses it.
            count = times;

            // Each call replaces the field with a new System.Timers timer, and the previous
            // instance is not stopped here.
            timer = new System.Timers.Timer();
            timer.Interval = 30000; // 30000 milliseconds = 30 seconds

            // attach the handler to timer1.Tick
            timer1.Tick += new EventHandler(timer1_Tick);

            // start the timer execution
            timer.Start();
        }

        // event handler method
        // executes when timer1.Tick event triggers
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The connection string names no database; the queries below qualify the table
                // with Globals.DataBase instead.
                using var connection = new MySqlConnection($"server={MasterSettings.Globals.ServerIP4};user={MasterSettings.Globals.UserName};password={MasterSettings.Globals.Password};");
                using var cmd = connection.CreateCommand();

                Console.Visible = false;
                cmd.Connection = connection;
                // Console is overwritten here rather than appended to, so only the latest status
                // line stays visible.
                Console.Text = DateTime.Now.ToString("HH:mm:ss") + " Connection Made! Now Getting Data From Server...";

                string path = Application.StartupPath + "ServerLog.log";

                // This text is always added, making the file longer over time
                // if it is not deleted.
                if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                {
                    // Logs the status text just set on Console, tagged [Information]; a missing
                    // file is created, an existing one is appended to.
                    File.WriteAllText(path, DateTime.Now.ToString() + " [Information] " + Console.Text);
                }
                else
                {
                    string appendText = Environment.NewLine + DateTime.Now.ToString() + " [Information] " + Console.Text;
                    File.AppendAllText(path, appendText);
                }

                // Checked means admin view: every DJ's pending requests; unchecked limits the rows
                // to Globals.DJ_Name.
                if (adminToolStripMenuItem.Checked == true)
                {
                    dataGridView1.ClearSelection();
                    // normal DataGridView population
                    MySqlCommand command = new("SELECT DJ_Name, ID, Hour, Artist, Song_Name, Genre, D_Name, Message, Req_From from " + MasterSettings.Globals.DataBase + ".samrequest where code='200' AND NOT Status='ignored' AND NOT Status='rejected' AND NOT Status='played';", connection);
                    connection.Open();
                    DataTable dt1 = new DataTable();
                    DbDataAdapter adapter = new MySqlDataAdapter(command);
                    // The adapter uses the already opened connection and leaves it open for the
                    // second Fill below.
                    adapter.Fill(dt1);
                    //---Refresh data in DataGridView---
                    dataGridView1.DataSource = dt1;

                    //---Fill Comboxbox Here---
                    DataTable dt = new DataTable();
                    // Runs the query a second time into its own table, so the grid and the combo
                    // boxes are bound to different DataTables.
                    adapter.Fill(dt);
                    this.comboBox3.DisplayMember = "ID";
                    this.comboBox3.ValueMember = "ID";
                    // All five combo boxes get the same DataTable, so through the form's binding
                    // context they stay on the same row; the ID in comboBox1 therefore matches the
                    // Artist and Song_Name shown in comboBox4 and comboBox5.
                    this.comboBox3.DataSource = dt;

                    this.comboBox4.DisplayMember = "Artist";
                    this.comboBox4.ValueMember = "Artist";
                    this.comboBox4.DataSource = dt;

                    this.comboBox5.DisplayMember = "Song_Name";
                    this.comboBox5.ValueMember = "Song_Name";
                    this.comboBox5.DataSource = dt;

                    this.comboBox1.DisplayMember = "ID";
                    this.comboBox1.ValueMember = "ID";
                    this.comboBox1.DataSource = dt;

                    this.comboBox6.DisplayMember = "Req_From";
                    this.comboBox6.ValueMember = "Req_From";
                    this.comboBox6.DataSource = dt;

                    // Fires on every refresh while at least one pending row is listed, not only
                    // when a row is new; the balloon names the current row's artist and song.
                    if ((alertOnNewRequestsToolStripMenuItem.Checked == true) && (comboBox1.Items.Count != 0))
                    {
                        notifyIcon2.Visible = true;
                        notifyIcon2.BalloonTipText = "New Request In! " + comboBox4.Text + " - " + comboBox5.Text;
                        notifyIcon2.ShowBalloonTip(1000);
                    }
                }
                else
                {
                    dataGridView1.ClearSelection();
                    // normal DataGridView with where DJ_Name requester populate
                    MySqlCommand command = new("SELECT DJ_Name, ID, Hour, Artist, Song_Name, Genre, D_Name, Message, Req_From from " + MasterSettings.Globals.DataBase + ".samrequest where code='200' AND NOT Status='ignored' AND NOT Status='rejected' AND NOT Status='played' AND DJ_Name=@DJ_Name ;", connection);
                    // The DJ name is passed as a parameter, while the database name is still
                    // joined into the text.
                    command.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                    connection.Open();
                    DataTable dt1 = new DataTable();
                    DbDataAdapter adapter = new MySqlDataAdapter(command);
                    adapter.Fill(dt1);
                    //---Refresh data in DataGridView---
                    dataGridView1.DataSource = dt1;

                    //---Fill Comboxbox Here---
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);

                    this.comboBox3.DisplayMember = "ID";
                    this.comboBox3.ValueMember = "ID";
                    this.comboBox3.DataSource = dt;

                    this.comboBox4.DisplayMember = "Artist";
                    this.comboBox4.ValueMember = "Artist";
                    this.comboBox4.DataSource = dt;

                    this.comboBox5.DisplayMember = "Song_Name";
                    this.comboBox5.ValueMember = "Song_Name";
                    this.comboBox5.DataSource = dt;

                    this.comboBox1.DisplayMember = "ID";
                    this.comboBox1.ValueMember = "ID";
                    this.comboBox1.DataSource = dt;

                    this.comboBox6.DisplayMember = "Req_From";
                    this.comboBox6.ValueMember = "Req_From";
                    this.comboBox6.DataSource = dt;

                    if ((alertOnNewRequestsToolStripMenuItem.Checked == true) && (comboBox1.Items.Count != 0))
                    {
                        notifyIcon2.Visible = true;
                        notifyIcon2.BalloonTipText = "New Request In! " + comboBox4.Text + " - " + comboBox5.Text;
                        notifyIcon2.ShowBalloonTip(1000);
                    }
                }

                // The using declarations also dispose the connection and command when the try
                // block ends.
                connection.Close();

                // With auto rejection on, every refresh goes on to reject this DJ's requests
                // through button3_Click.
                if (checkBox2.Checked == true)
                {
                    button3_Click(sender, e);
                }
            }
            catch (Exception)
            {
                // Any failure in the block, from connecting to binding, ends up here; the status
                // is logged as [ERROR] and the next tick tries again.
                Console.Visible = false;
                Console.Text = DateTime.Now.ToString("HH:mm:ss") + " Error On Timer...Re-attempting Shortly!";

                string path = Application.StartupPath + "ServerLog.log";

                // This text is always added, making the file longer over time
                // if it is not deleted.
                if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                {
                    File.WriteAllText(path, DateTime.Now.ToString() + " [ERROR] " + Console.Text);
                }
                else
                {
                    string appendText = Environment.NewLine + DateTime.Now.ToString() + " [ERROR] " + Console.Text;
                    File.AppendAllText(path, appendText);
                }
            }

            // Second block: it reports the DJ's online state to the broadcasting table whenever a
            // marker file is present.
            try
            {
                // Relative file names resolve against the current working directory, not
                // StartupPath, so the marker files must sit there.
                if (File.Exists("Started.txt"))
                {
                    //---To Get Queue---
                    string Getting_queue;
                    Getting_queue = "SELECT DJ_Name, Online, Name from samrequest.broadcasting where Name=@Name AND DJ_Name=@DJ_Name AND Company=@Company;";

                    //---Connect String to MYSQL Server---
                    string connectionString;
                    // A fixed server, port and account, separate from the settings-based
                    // connection used for the request list.
                    connectionString = "server=db.example;port=3307;user=broadcasting;password=YOUR_PASSWORD;";

                    string Get_Queue_DJ_Name = "";

                    //---Connection String to MYSQL Code---
                    using (MySqlConnection con1 = new MySqlConnection(connectionString))
                    {
                        con1.Open();
                        using (MySqlCommand command1 = new MySqlCommand(Getting_queue, con1))
                        {
                            command1.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                            command1.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                            command1.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);
                            // Only the first matching row is read: its DJ_Name, plus its Name,
                            // which is written to the form's Name property.
                            MySqlDataReader reader = command1.ExecuteReader();

                            while (reader.Read())
                            {
                                Get_Queue_DJ_Name = reader[0] as string;
                                base.Name = reader[2] as string;

                                break;
                            }
                        }
                        con1.Close();

                        // label11 holds the DJ name that was found; when no row matched it stays
                        // at the empty initial value.
                        label11.Text = Get_Queue_DJ_Name;

                        // The query already filters on DJ_Name, so this branch in effect means no
                        // row exists yet; for example, no match leaves "" here, which differs, and
                        // a new row is inserted.
                        if (label11.Text.Trim() != MasterSettings.Globals.DJ_Name)
                        {
                            using (var cmd = con1.CreateCommand())
                            {
                                con1.Open();

                                // New rows are created online ('1'); Allowed is not set here.
                                cmd.CommandText = "Insert into samrequest.broadcasting (DJ_Name, Online, Name, Company) VALUES (@DJ_Name, '1', @Name, @Company)";
                                cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                cmd.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                                cmd.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);

                                cmd.ExecuteNonQuery();

                                con1.Close();
                            }
                        }

                        else if (label11.Text.Trim() == MasterSettings.Globals.DJ_Name)
                        {
                            using (var cmd = con1.CreateCommand())
                            {
                                con1.Open();

                                // The online update matches on DJ_Name and Company only, while the
                                // offline updates below also match Name.
                                cmd.CommandText = "UPDATE samrequest.broadcasting SET Online='1' WHERE DJ_Name=@DJ_Name AND Company=@Company;";
                                cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                cmd.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);

                                cmd.ExecuteNonQuery();

                                con1.Close();
                            }
                        }
                    }
                }

                // Stopped.txt marks the DJ offline; Started.txt is not deleted on the online path,
                // so while it alone exists every tick sets Online '1' again.
                if (File.Exists("Stopped.txt"))
                {
                    if (File.Exists("Started.txt"))
                    {
                        // When both files exist, the block above has just set Online to '1'; this
                        // branch deletes both markers and sets '0', so the same tick ends offline
                        // and later ticks skip both blocks.
                        File.Delete("Stopped.txt");
                        File.Delete("Started.txt");

                        //---To Get Queue---
                        string Getting_queue;
                        Getting_queue = "SELECT DJ_Name, Online, Name from samrequest.broadcasting where Name=@Name AND DJ_Name=@DJ_Name AND Company=@Company;";

                        //---Connect String to MYSQL Server---
                        string connectionString;
                        connectionString = "server=db.example;port=3307;user=broadcasting;password=YOUR_PASSWORD;";

                        string Get_Queue_DJ_Name = "";

                        //---Connection String to MYSQL Code---
                        using (MySqlConnection con1 = new MySqlConnection(connectionString))
                        {
                            con1.Open();
                            using (MySqlCommand command1 = new MySqlCommand(Getting_queue, con1))
                            {
                                command1.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                                command1.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                command1.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);
                                MySqlDataReader reader = command1.ExecuteReader();

                                while (reader.Read())
                                {
                                    Get_Queue_DJ_Name = reader[0] as string;
                                    base.Name = reader[2] as string;

                                    break;
                                }
                            }
                            con1.Close();

                            label11.Text = Get_Queue_DJ_Name;

                            if (label11.Text.Trim() != MasterSettings.Globals.DJ_Name)
                            {
                                using (var cmd = con1.CreateCommand())
                                {
                                    con1.Open();

                                    cmd.CommandText = "Insert into samrequest.broadcasting (DJ_Name, Online, Name, Company) VALUES (@DJ_Name, '0', @Name, @Company)";
                                    cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                    cmd.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                                    cmd.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);

                                    cmd.ExecuteNonQuery();

                                    con1.Close();
                                }
                            }

                            else if (label11.Text.Trim() == MasterSettings.Globals.DJ_Name)
                            {
                                using (var cmd = con1.CreateCommand())
                                {
                                    con1.Open();

                                    cmd.CommandText = "UPDATE samrequest.broadcasting SET Online='0' WHERE DJ_Name=@DJ_Name AND Name=@Name AND Company=@Company ;";
                                    cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                    cmd.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                                    cmd.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);

                                    cmd.ExecuteNonQuery();

                                    con1.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only Stopped.txt exists: it is removed and the DJ is marked offline
                        // once.
                        File.Delete("Stopped.txt");

                        //---To Get Queue---
                        string Getting_queue;
                        Getting_queue = "SELECT DJ_Name, Online, Name from samrequest.broadcasting where Name=@Name AND DJ_Name=@DJ_Name AND Company=@Company;";

                        //---Connect String to MYSQL Server---
                        string connectionString;
                        connectionString = "server=db.example;port=3307;user=broadcasting;password=YOUR_PASSWORD;";

                        string Get_Queue_DJ_Name = "";

                        //---Connection String to MYSQL Code---
                        using (MySqlConnection con1 = new MySqlConnection(connectionString))
                        {
                            con1.Open();
                            using (MySqlCommand command1 = new MySqlCommand(Getting_queue, con1))
                            {
                                command1.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                                command1.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                command1.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);
                                MySqlDataReader reader = command1.ExecuteReader();

                                while (reader.Read())
                                {
                                    Get_Queue_DJ_Name = reader[0] as string;
                                    base.Name = reader[2] as string;

                                    break;
                                }
                            }
                            con1.Close();

                            label11.Text = Get_Queue_DJ_Name;

                            if (label11.Text.Trim() != MasterSettings.Globals.DJ_Name)
                            {
                                using (var cmd = con1.CreateCommand())
                                {
                                    con1.Open();

                                    cmd.CommandText = "Insert into samrequest.broadcasting (DJ_Name, Online, Name, Company) VALUES (@DJ_Name, '0', @Name, @Company)";
                                    cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                    cmd.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                                    cmd.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);

                                    cmd.ExecuteNonQuery();

                                    con1.Close();
                                }
                            }

                            else if (label11.Text.Trim() == MasterSettings.Globals.DJ_Name)
                            {
                                using (var cmd = con1.CreateCommand())
                                {
                                    con1.Open();

                                    cmd.CommandText = "UPDATE samrequest.broadcasting SET Online='0' WHERE DJ_Name=@DJ_Name AND Name=@Name AND Company=@Company ;";
                                    cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                                    cmd.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                                    cmd.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);

                                    cmd.ExecuteNonQuery();

                                    con1.Close();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // The message box is modal and shows the code as its caption; the log entry is
                // written after it is dismissed.
                MessageBox.Show("Error Found", "Error Code 0014");

                string path = Application.StartupPath + "ServerLog.log";

                // This text is always added, making the file longer over time
                // if it is not deleted.
                if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                {
                    File.WriteAllText(path, DateTime.Now.ToString() + " [ERROR] Requester: Blocked Connections.");
                }
                else
                {
                    string appendText = Environment.NewLine + DateTime.Now.ToString() + " [ERROR] Requester: Blocked Connections.";
                    File.AppendAllText(path, appendText);
                }
            }

            // Third block: it reads the DJ's Allowed value and stops the encoder when access is
            // withdrawn.
            try
            {

                //---To Get Queue---
                string Getting_queue;
                Getting_queue = "SELECT Name, Allowed, DJ_Name, Online from samrequest.broadcasting where Name=@Name AND DJ_Name=@DJ_Name AND Company=@Company;";

                //---Connect String to MYSQL Server---
                string connectionString;
                connectionString = "server=db.example;port=3307;user=broadcasting;password=YOUR_PASSWORD;";

                //---Connection String to MYSQL Code---
                using (MySqlConnection con1 = new MySqlConnection(connectionString))
                {
                    con1.Open();
                    using (MySqlCommand command1 = new MySqlCommand(Getting_queue, con1))
                    {
                        command1.Parameters.AddWithValue("@Name", MasterSettings.Globals.UserName);
                        command1.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);
                        command1.Parameters.AddWithValue("@Company", MasterSettings.Globals.Company);
                        MySqlDataReader reader = command1.ExecuteReader();

                        while (reader.Read())
                        {
                            // Column 1 is Allowed; if no row matches, label13 keeps the text it
                            // had before.
                            label13.Text = reader[1] as string;

                            break;
                        }
                    }
                    con1.Close();
                }

                // The comparison is exact and case-sensitive: "FALSE" triggers the stop, while
                // "false", "0" or empty do not.
                if (label13.Text.Trim() == "FALSE")
                {
                    // Reuses the button handler so the log entry and the stop request match a
                    // manual reset.
                    button6_Click(sender, e);
                }
            }
            catch
            {
                MessageBox.Show("Error Found", "Error Code 0018");

                string path = Application.StartupPath + "ServerLog.log";

                // This text is always added, making the file longer over time
                // if it is not deleted.
                if (!File.Exists(Application.StartupPath + "ServerLog.log"))
                {
                    File.WriteAllText(path, DateTime.Now.ToString() + " [ERROR] Requester: Blocked Connections.");
                }
                else
                {
                    string appendText = Environment.NewLine + DateTime.Now.ToString() + " [ERROR] Requester: Blocked Connections.";
                    File.AppendAllText(path, appendText);
                }
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Minimizing sends the window to the tray instead of the taskbar; the balloon tells
            // the user where it went.
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide(); // hides from taskbar
                notifyIcon2.Visible = true;
                notifyIcon2.BalloonTipText = "Minimized To System Tray";
                notifyIcon2.ShowBalloonTip(1000);
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes DJ decisions back to samrequest: a bulk rejection when auto rejection is on,
        /// otherwise one status and message for the request selected in comboBox1.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkBox2.Checked == true)
                {
                    // The rejection text is placed in MessageBox1 so it is stored as the
                    // DJ_Message of every row rejected below.
                    MessageBox1.Text = "Sorry " + MasterSettings.Globals.DJ_Name + " Has Auto Rejection Turned On! Therefore Requests to This DJ Has Been Disabled!";

                    using var con = new MySqlConnection($"server={MasterSettings.Globals.ServerIP4};user={MasterSettings.Globals.UserName};password={MasterSettings.Globals.Password};");
                    using var cmd = con.CreateCommand();

                    con.Open();

                    // This matches every code '200' row for the DJ, whatever its current status,
                    // so rows already played or ignored are also set to rejected.
                    cmd.CommandText = "UPDATE " + MasterSettings.Globals.DataBase + ".samrequest SET Status='rejected', DJ_Message=@DJ_Message where code='200' AND DJ_Name=@DJ_Name ;";
                    cmd.Parameters.AddWithValue("@DJ_Message", MessageBox1.Text);
                    cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);

                    cmd.ExecuteNonQuery();
                    con.Close();

                    //---MessageBox Display---
                    Console.Visible = false;
                    Console.Text = DateTime.Now.ToString("HH:mm:ss") + " Auto Rejection Turned ON; Therefore, all Requests has been REJECTED (That was new!)";
                    // Cleared afterwards so the rejection notice does not carry over into a later
                    // manual reply.
                    MessageBox1.Text = "";
                }
                else
                {
                    // Strips or replaces characters before the text is stored; for example "Rock &
                    // Roll (live)!" becomes "Rock And Roll live!". "&" turns into "And", "==" and
                    // "!=" are removed as pairs, and the other listed characters are dropped.
                    MessageBox1.Text = MessageBox1.Text.Replace("'", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("&", "And");
                    MessageBox1.Text = MessageBox1.Text.Replace(";", "");
                    MessageBox1.Text = MessageBox1.Text.Replace(":", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("(", "");
                    MessageBox1.Text = MessageBox1.Text.Replace(")", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("{", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("}", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("[", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("]", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("==", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("!=", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("*", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("^", "");
                    MessageBox1.Text = MessageBox1.Text.Replace("%", "");

                    // A status must be chosen in comboBox2; without one the method returns before
                    // any database work, leaving the cleaned message in place.
                    if (string.IsNullOrEmpty(comboBox2.Text))
                    {
                        MessageBox.Show("Error: Selected Box Not Selected! Please Check Again!", "Missing Variable");
                        return;
                    }

                    using (var con = new MySqlConnection($"server={MasterSettings.Globals.ServerIP4};user={MasterSettings.Globals.UserName};password={MasterSettings.Globals.Password};"))
                    using (var cmd = con.CreateCommand())
                    {
                        con.Open();

                        // The row is picked by the ID shown in comboBox1 and also by DJ_Name, so
                        // an admin viewing another DJ's request updates nothing.
                        cmd.CommandText = "UPDATE " + MasterSettings.Globals.DataBase + ".samrequest SET Status=@Status, DJ_Message=@DJ_Message where code='200' AND ID=@ID AND DJ_Name=@DJ_Name ;";
                        cmd.Parameters.AddWithValue("@Status", comboBox2.Text);
                        cmd.Parameters.AddWithValue("@DJ_Message", MessageBox1.Text);
                        cmd.Parameters.AddWithValue("@ID", comboBox1.Text);
                        cmd.Parameters.AddWithValue("@DJ_Name", MasterSettings.Globals.DJ_Name);

                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                    // Shown after ExecuteNonQuery returns, even when no row matched the ID.
                    MessageBox.Show("Submitted The Update", "DJ Requester");

                    // Unbinding first lets the refresh below bind the combo boxes to fresh tables.
                    comboBox1.DataSource = null;
                    comboBox4.DataSource = null;
                    comboBox5.DataSource = null;

                    // PerformClick runs button2_Click, which refreshes through timer1_Tick.
                    button2.PerformClick();

                    //---Clear MessageBox1---
                    if (File.Exists(Application.StartupPath + "\\Settings.xml"))
                    {
                        // Reads the twelfth line of Settings.xml directly (Skip(11)) and strips
                        // the OldResponse tags; only the value "1" keeps the reply text for the
                        // next request, and a missing file always clears it.
                        if (File.ReadLines(Application.StartupPath + "\\Settings.xml").Skip(11).Take(1).First().Replace("<OldResponse>", "").Replace("</OldResponse>", "") != "1")
                        {
                            MessageBox1.Text = "";
                        }
                    }
                    else
                    {
                        MessageBox1.Text = "";
                    }
                }
            }
            catch (Exception)
            {
                // Any failure here, including during the refresh or the settings read after the
                // update, shows this same message.
                MessageBox.Show("Error: Update Not Submitted! Please Check Again!", "DJ Requester");
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit below raises FormClosing again under Mono; the handler runs once.
            FormClosing -= Main_FormClosing;
            // The window is hidden first so it disappears at once while the five-second wait below
            // runs.
            this.Hide();

            if (File.Exists(Application.StartupPath + "ServerLog.log"))
            {
                string path = Application.StartupPath + "ServerLog.log";
                File.AppendAllText(path, Environment.NewLine + DateTime.Now.ToString() + " [ALERT] Requester ShutDown Request Sent! Turning Off Encoder....");
                // Same stop request as button6_Click; the success line is logged right after
                // assigning Source, without waiting for any reply.
                Reset.Source = new Uri("http://127.0.0.1:1221/event/Stop");
                File.AppendAllText(path, Environment.NewLine + DateTime.Now.ToString() + " [ALERT] Requester: Encoder Shutdown Successful!");
                // Blocks the UI thread for five seconds before exiting.
                System.Threading.Thread.Sleep(5000);
                Application.Exit();
            }
            else
            {
                // When the log does not exist yet, only the opening alert is written, not the
                // success line.
                File.WriteAllText(Application.StartupPath + "ServerLog.log", DateTime.Now.ToString() + " [ALERT] Requester ShutDown Request Sent! Turning Off Encoder....");
                Reset.Source = new Uri("http://127.0.0.1:1221/event/Stop");
                System.Threading.Thread.Sleep(5000);
                Application.Exit();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // File > Exit shuts down as closing the window does: log, stop the encoder, quit.
            Main_FormClosing(sender, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }

        /// <summary>
        /// Downloads fileUrl to pathToSave; File.Create replaces any file already at that path, and
        /// the body is copied synchronously once the response arrives.
        /// </summary>
        internal static async Task SaveFile(string fileUrl, string pathToSave)
        {
            using var client = new HttpClient();
            using var response = await client.GetAsync(fileUrl);
            using var s = await response.Content.ReadAsStreamAsync();
            using var fs = File.Create(pathToSave);
            s.CopyTo(fs);
        }

        /// <summary>
        /// Downloads the installer into the working directory, puts the product key on the
        /// clipboard, then starts the installer with elevation.
        /// </summary>
        private async void setupSamBroadcasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Globals.OnTop == "1")
            {
                // Minimizing raises Form1_Resize, which hides the topmost window to the tray so it
                // cannot sit over the installer.
                WindowState = FormWindowState.Minimized;
            }

            if (File.Exists("sambc-up.exe"))
            {
                // An old copy is removed before downloading, although File.Create in SaveFile
                // would overwrite it anyway.
                File.Delete("sambc-up.exe");
            }

            // Awaiting keeps the UI responsive during the download; execution continues on the UI
            // thread afterwards.
            await SaveFile("https://downloads.example/djrequester/sambc-up.exe", "sambc-up.exe");

            Console.Text = "Product Key For Sam: YOUR-PRODUCT-KEY";

            Clipboard.SetText("YOUR-PRODUCT-KEY");
            // After this box is dismissed the installer starts through the shell with the runas
            // verb, which prompts for elevation; UseShellExecute must be true for Verb to apply.
            MessageBox.Show("Product Key Saved To ClipBoard");

            //---Installs Sam Broadcaster Here---
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
            {
                FileName = "sambc-up.exe",
                WorkingDirectory = "",
                UseShellExecute = true,
                Verb = "runas"
            });
        }

        /// <summary>
        /// Fetches the latest version string from the update endpoint and compares it with this
        /// build's ProductVersion.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using HttpClient httpClient = new HttpClient();

            HttpRequestMessage requestMessage = new HttpRequestMessage();
            requestMessage.RequestUri = new Uri("https://downloads.example/djrequester/update.php");
            requestMessage.Method = HttpMethod.Get;

            // .Result waits synchronously, so the UI is frozen until the server answers.
            HttpResponseMessage response = httpClient.SendAsync(requestMessage).Result;

            using StreamReader sr = new StreamReader(response.Content.ReadAsStreamAsync().Result, Encoding.UTF8);

            string output = sr.ReadToEnd();

            // An exact string match is checked first; anything else goes to a numeric comparison.
            if (output == Application.ProductVersion)
            {
                MessageBox.Show("You Currently Have The Latest Version of DJ Requester", "Update Check");
            }
            else
            {
                Version your_version = Version.Parse(Application.ProductVersion);
                Version Current_version = Version.Parse(output);

                if (your_version > Current_version)
                {
                    MessageBox.Show("This Version Is Beta", "Version Check");
                }
                else
                {
                    //---Loads Up Update Here---
                    Updater updater = new Updater();
                    // A server version higher than this build opens the Updater modally.
                    updater.ShowDialog();
                }
            }
        }
    }
}
