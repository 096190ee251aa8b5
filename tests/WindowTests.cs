using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;
using Microsoft.Web.WebView2.WinForms;

namespace DJ_Required_Setup.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Returns one line of the settings file, counting from 1, so Line(9) skips eight lines;
        /// First throws if the file is shorter.
        /// </summary>
        private static string Line(int number) => File.ReadLines(Harness.SettingsFile).Skip(number - 1).First();

        [Fact]
        public void TheStoredSettingsApplyAtStart()
        {
            using var harness = new Harness();
            // The settings are written before Run so the window reads them at start; with a 12pt
            // font, button3 and the window are expected at the positions and sizes below.
            Harness.Settings(("OnTop", "1"), ("OldResponse", "1"), ("Theme", "Dark"), ("Font", "Arial, 12pt"));
            harness.Run(main =>
            {
                Assert.True(main.TopMost);
                Assert.True(Harness.Menu(main, "File", "Always On Top").Checked);
                Assert.True(Harness.Menu(main, "File", "Save DJ Responses").Checked);
                Assert.Equal(Color.FromArgb(45, 45, 48), main.BackColor);
                Assert.Equal(Color.WhiteSmoke, Harness.Find<Button>(main, "button3").ForeColor);
                Assert.Equal(12, Harness.Find<Button>(main, "button3").Font.Size);
                Assert.Equal(new Point(595, 286), Harness.Find<Button>(main, "button3").Location);
                Assert.Equal(new Size(920, 389), main.Size);
            });
        }

        [Fact]
        public void AnUnreadableFontIsFlushedBackToDefault()
        {
            using var harness = new Harness();
            Harness.Settings(("Font", "Arial, twelve"));
            harness.Run(main =>
            {
                Assert.Contains("Error Code 0005: Error With Fonts, Flushing Fonts back to default!", harness.Dialogs);
                Assert.Contains("[ERROR] Requester: Font Issue. Flushing Back To Defaults.", harness.NewLog());
                Assert.Equal("<Font></Font>", Line(16));
            });
        }

        [Fact]
        public void MinimisingHidesInTheTrayAndADoubleClickRestores()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                // The balloon checks always use notifyIcon2, while the loop restores the window
                // through each icon in turn.
                var tray = Harness.Field<NotifyIcon>(main, "notifyIcon2");
                foreach (var icon in new[] { "notifyIcon1", "notifyIcon2" })
                {
                    main.WindowState = FormWindowState.Minimized;
                    // Hiding may not be finished when the state changes, so the test polls with
                    // Until before it asserts.
                    Harness.Until(() => !main.Visible);
                    Assert.False(main.Visible);
                    Assert.True(tray.Visible);
                    Assert.Equal("Minimized To System Tray", tray.BalloonTipText);

                    var notifyIcon = Harness.Field<NotifyIcon>(main, icon);
                    // NotifyIcon has no public way to raise a double-click, so its protected
                    // OnMouseDoubleClick is called by reflection with a two-click left-button
                    // event.
                    typeof(NotifyIcon).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(notifyIcon, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                    Harness.Until(() => main.WindowState == FormWindowState.Normal);
                    Assert.True(main.Visible);
                    Assert.Equal(FormWindowState.Normal, main.WindowState);
                }
            });
        }

        [Fact]
        public void ExitAndClosingLogStopTheEncoderAndEnd()
        {
            // Both ways out, the Exit item and Close, get a fresh harness, which the using
            // disposes at the end of each pass.
            foreach (var close in new Action<Main>[] { main => Harness.Menu(main, "File", "Exit").PerformClick(), main => main.Close() })
            {
                using var harness = new Harness();
                harness.Run(main =>
                {
                    var reset = Harness.Find<WebView2>(main, "Reset");
                    close(main);
                    Assert.True(main.IsDisposed);
                    Assert.Equal("http://127.0.0.1:1221/event/Stop", reset.Source.ToString());
                    Assert.Contains("[ALERT] Requester ShutDown Request Sent! Turning Off Encoder....", harness.NewLog());
                    Assert.Contains("[ALERT] Requester: Encoder Shutdown Successful!", harness.NewLog());
                });
            }
        }

        [Fact]
        public void AlwaysOnTopTogglesAndIsStored()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                var item = Harness.Menu(main, "File", "Always On Top");
                item.PerformClick();
                Assert.True(main.TopMost && item.Checked);
                Assert.Equal("<OnTop>1</OnTop>", Line(9));
                item.PerformClick();
                Assert.False(main.TopMost || item.Checked);
                Assert.Equal("<OnTop>0</OnTop>", Line(9));
            });
        }

        [Fact]
        public void SaveDjResponsesKeepsTheReplyAfterSubmit()
        {
            using var harness = new Harness();
            // Two pending requests are queued, so a request is still open for the second submit.
            var first = Harness.Request("DJ Demo", "pending");
            var second = Harness.Request("DJ Demo", "pending");
            harness.Run(main =>
            {
                var item = Harness.Menu(main, "File", "Save DJ Responses");
                var reply = Harness.Find<TextBox>(main, "MessageBox1");
                item.PerformClick();
                Assert.True(item.Checked);
                Assert.Equal("<OldResponse>1</OldResponse>", Line(12));
                // Submit sends the chosen status and the reply; with the option on, the reply
                // stays in MessageBox1.
                Harness.Find<ComboBox>(main, "comboBox2").SelectedItem = "Played";
                reply.Text = "Thanks";
                Harness.Find<Button>(main, "button3").PerformClick();
                Assert.Equal("Thanks", reply.Text);

                // With the option off, the next submit still sends the kept 'Thanks' and then
                // clears the box, so the second answer joins status and reply with ' | '.
                item.PerformClick();
                Assert.False(item.Checked);
                Assert.Equal("<OldResponse>0</OldResponse>", Line(12));
                Harness.Find<Button>(main, "button3").PerformClick();
                Assert.Equal("", reply.Text);
                Assert.Equal("Played | Thanks", Harness.Answer(second));
            });
        }

        [Fact]
        public void StartOnSystemBootTogglesTheRunValue()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                var item = Harness.Menu(main, "File", "Start On System Boot");
                // Reads the value named after the product from the current user's Run key; a
                // missing key or value gives null, which is expected before the first click and
                // after the second.
                string Stored() => Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run")?.GetValue(Application.ProductName) as string;
                Assert.Null(Stored());
                item.PerformClick();
                Assert.True(item.Checked);
                Assert.Equal(Application.ExecutablePath, Stored());
                item.PerformClick();
                Assert.False(item.Checked);
                Assert.Null(Stored());
            });
        }

        [Fact]
        public void ChangeThemeRecoloursNowAndAfterARestart()
        {
            using var harness = new Harness();
            var choice = "Dark";
            // Answers the theme dialog by picking from comboBox1 and pressing button1; choice is
            // read each time the dialog opens, so changing it later changes the second pick.
            harness.OnDialog = form =>
            {
                Harness.Find<ComboBox>(form, "comboBox1").SelectedItem = choice;
                Harness.Find<Button>(form, "button1").PerformClick();
            };
            harness.Run(main =>
            {
                Harness.Menu(main, "File", "Change Theme").PerformClick();
                Assert.Equal(Color.FromArgb(45, 45, 48), main.BackColor);
                Assert.Equal("<Theme>Dark</Theme>", Line(10));
            });
            // A new start must apply the stored Dark theme before the test switches to Light.
            Harness.Restart();
            harness.Run(main =>
            {
                Assert.Equal(Color.FromArgb(45, 45, 48), main.BackColor);
                choice = "Light";
                Harness.Menu(main, "File", "Change Theme").PerformClick();
                Assert.Equal(SystemColors.Control, main.BackColor);
                Assert.Equal("<Theme>Light</Theme>", Line(10));
            });
        }

        [Fact]
        public void FontIsStoredAppliedAndKeptAfterARestart()
        {
            using var harness = new Harness();
            // The dialog and the start each place the controls of the large band a little differently.
            foreach (var (size, chosen, restarted) in new[] { (12, new Point(595, 286), new Point(595, 286)), (16, new Point(627, 375), new Point(683, 367)) })
            {
                harness.OnDialog = form =>
                {
                    // The FontDialog sits in the form's owner field; only the size changes and the
                    // family is kept, then OK is pressed.
                    var dialog = Harness.Field<FontDialog>(form, "owner");
                    dialog.Font = new Font(dialog.Font.FontFamily, size);
                    form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                harness.Run(main =>
                {
                    Harness.Menu(main, "File", "Font").PerformClick();
                    Assert.Equal(size, Harness.Find<Button>(main, "button3").Font.Size);
                    Assert.Equal(chosen, Harness.Find<Button>(main, "button3").Location);
                    Assert.Contains(size + "pt</Font>", Line(16));
                });
                // A restart and a new Run check that the stored size is read back and gives the
                // restarted position from the tuple.
                Harness.Restart();
                harness.Run(main =>
                {
                    Assert.Equal(size, Harness.Find<Button>(main, "button3").Font.Size);
                    Assert.Equal(restarted, Harness.Find<Button>(main, "button3").Location);
                });
            }
        }

        [Fact]
        public void ShowPreviouslyPlayedMakesTheWindowTallWithThePlayedPage()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                var pane = Harness.Find<WebView2>(main, "webView21");
                // Checking checkBox4 makes the window taller, from 335 to 812 at a width of 917,
                // and loads the played page into webView21.
                Harness.Find<CheckBox>(main, "checkBox4").Checked = true;
                Assert.Equal(new Size(917, 812), main.Size);
                Assert.Equal("http://localhost/djrequester/played", pane.Source.ToString());
                // The pane must end below the middle of the client area and start inside it, so
                // part of it lies in the lower half.
                Assert.True(pane.Bottom > main.ClientSize.Height / 2 && pane.Top < main.ClientSize.Height);
                Harness.Find<CheckBox>(main, "checkBox4").Checked = false;
                Assert.Equal(new Size(917, 335), main.Size);
            });
        }

        [Fact]
        public void OpenConfigShowsTheSettingsFile()
        {
            using var harness = new Harness();
            // A new folder placed first on PATH holds a shell script named notepad.exe that runs
            // stubs/notepad.exe and sends its output to shown.txt, so the window's notepad launch
            // is caught there.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "notepad-" + Guid.NewGuid())).FullName;
            var stub = Harness.InRepository("stubs/notepad.exe");
            var output = Path.Combine(folder, "shown.txt");
            File.WriteAllText(Path.Combine(folder, "notepad.exe"), $"#!/bin/sh\nexec '{stub}' \"$@\" > '{output}'\n");
            Process.Start("chmod", $"+x {folder}/notepad.exe").WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                harness.Run(main =>
                {
                    Harness.Menu(main, "File", "Open Config").PerformClick();
                    // The output file can exist before it is fully written, so the wait lasts
                    // until the closing Settings tag appears.
                    Harness.Until(() => File.Exists(output) && File.ReadAllText(output).Contains("</Settings>"));
                });
                // The output must be the settings path on one line, followed by the whole file.
                Assert.Equal(Harness.SettingsFile + "\n" + File.ReadAllText(Harness.SettingsFile), File.ReadAllText(output));
            }
            finally
            {
                // PATH is restored even when a check fails, so later tests do not pick up the
                // script.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void TheClockShowsEasternStandardTime()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                var clock = main.MainMenuStrip.Items["timeInESTToolStripMenuItem"];
                // The clock may not have ticked at start, so the test waits for text ending in EST
                // before parsing it.
                Harness.Until(() => clock.Text.EndsWith(" EST"));
                var shown = DateTime.ParseExact(clock.Text, "HH:mm:ss 'EST'", null);
                // EST is checked as a fixed UTC minus five hours, within 5 seconds either way: at
                // 17:00:03 UTC the clock should read about 12:00:03.
                Assert.InRange((DateTime.UtcNow.AddHours(-5).TimeOfDay - shown.TimeOfDay).Duration().TotalSeconds, 0, 5);
                var first = clock.Text;
                // The test finishes only once the text changes, which shows that the clock keeps
                // updating.
                Harness.Until(() => clock.Text != first);
            });
        }
    }
}
