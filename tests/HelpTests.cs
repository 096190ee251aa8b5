/*
 * Drives the Help and File menu items that reach the download site, show dialogs or open pages,
 * each against a fresh main window. The site folder comes from DJ_DOWNLOADS. Its update.php holds
 * the version the update check compares with, so the tests that change it put the running version
 * back in finally.
 */
using Microsoft.Web.WebView2.WinForms;

namespace DJ_Required_Setup.Tests
{
    public class HelpTests
    {
        private static readonly string Site = Environment.GetEnvironmentVariable("DJ_DOWNLOADS");

        private static void Publish(string version) => File.WriteAllText(Path.Combine(Site, "update.php"), version);

        [Fact]
        public void CheckForUpdatesTellsTheLatestAndABetaVersion()
        {
            using var harness = new Harness();
            try
            {
                harness.Run(main =>
                {
                    var item = main.MainMenuStrip.Items["checkForUpdatesToolStripMenuItem"];
                    // A version equal to the running one gives the up-to-date message, and a lower
                    // one, 0.0.1, gives the beta message; both are recorded in order.
                    Publish(Application.ProductVersion);
                    item.PerformClick();
                    Publish("0.0.1");
                    item.PerformClick();
                    Assert.Equal(new[] { "Update Check: You Currently Have The Latest Version of DJ Requester", "Version Check: This Version Is Beta" }, harness.Dialogs);
                });
            }
            finally
            {
                Publish(Application.ProductVersion);
            }
        }

        [Fact]
        public void ANewerVersionIsDownloadedInstalledAndTheProgramQuits()
        {
            using var harness = new Harness();
            var installer = Path.Combine(Application.StartupPath, "setup.exe");
            var ran = Path.ChangeExtension(installer, ".ran");
            // Removing both files first means a .ran file can only come from the installer just
            // downloaded and started.
            File.Delete(installer);
            File.Delete(ran);
            // Clicks Install Update on the update dialog instead of closing it, which starts the
            // download.
            harness.OnDialog = form => Harness.Find<Button>(form, "button1").PerformClick();
            try
            {
                harness.Run(main =>
                {
                    Publish("99.0.0");
                    // As in Program.Main: the check runs in the window's Application.Run, which must return.
                    using var stuck = new System.Windows.Forms.Timer { Interval = 30000 };
                    stuck.Tick += (sender, e) => Assert.Fail("Application.Run did not return");
                    stuck.Start();
                    // Queued so the click happens inside Application.Run; the update path ends
                    // with Application.Exit, which makes Run return, and the timer fails the test
                    // if it never does.
                    main.BeginInvoke(() => main.MainMenuStrip.Items["checkForUpdatesToolStripMenuItem"].PerformClick());
                    Application.Run(main);
                });
                // The installer runs as a separate process, so this waits for its .ran file and
                // then checks that the saved copy matches the site's bytes.
                Harness.Until(() => File.Exists(ran));
                Assert.Equal(File.ReadAllBytes(Path.Combine(Site, "setup.exe")), File.ReadAllBytes(installer));
                // Single proves the update dialog was the only dialog, so no error box appeared.
                Assert.StartsWith("DJ Requester Update: ", harness.Dialogs.Single());
            }
            finally
            {
                Publish(Application.ProductVersion);
            }
        }

        [Fact]
        public void SetupSamBroadcasterDownloadsAndRunsTheInstallerWithTheKey()
        {
            using var harness = new Harness();
            Harness.Settings(("OnTop", "1"));
            // An old copy on disk checks that the download overwrites it; these paths are relative
            // to the current directory.
            File.WriteAllText("sambc-up.exe", "an old copy");
            File.Delete("sambc-up.ran");
            harness.Run(main =>
            {
                Harness.Menu(main, "File", "Setup Sam Broadcaster").PerformClick();
                // The window hides and the installer starts asynchronously, so both are polled
                // rather than asserted at once.
                Harness.Until(() => !main.Visible);
                Harness.Until(() => File.Exists("sambc-up.ran"));
                // The confirmation box has no caption, so its recorded entry begins with a colon.
                Assert.Equal(new[] { ": Product Key Saved To ClipBoard" }, harness.Dialogs);
                Assert.Equal("Product Key For Sam: YOUR-PRODUCT-KEY", Harness.Find<TextBox>(main, "Console").Text);
                Assert.Equal("YOUR-PRODUCT-KEY", Clipboard.GetText());
                Assert.Equal(File.ReadAllBytes(Path.Combine(Site, "sambc-up.exe")), File.ReadAllBytes("sambc-up.exe"));
            });
        }

        [Fact]
        public void HowToUseAndSupportOpenTheirDialogs()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                Harness.Menu(main, "Help", "How To Use").PerformClick();
                Harness.Menu(main, "Help", "Support And Feedback").PerformClick();
            });
            // Asserted after Run returns, once both dialogs have closed; the how-to-use text comes
            // from its label, and the support text ends with the configured website.
            Assert.StartsWith("How To Use: 1. The list shows the requests left for you", harness.Dialogs[0]);
            Assert.Contains("Submit", harness.Dialogs[0]);
            Assert.Equal("Support And Feedback: For support, and to give feedback, visit http://localhost/djrequester/", harness.Dialogs[1]);
        }

        [Fact]
        public void SystemInformationAndAboutShowThisMachineAndTheVersion()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                Harness.Menu(main, "Help", "System Information").PerformClick();
                Harness.Menu(main, "Help", "About").PerformClick();
            });
            var newLine = Environment.NewLine;
            // Each line of the message box is compared with a value built from the same
            // Environment properties.
            Assert.Equal(new[]
            {
                $"System Information: Operating System: {Environment.OSVersion}{newLine}Machine Name: {Environment.MachineName}{newLine}Processors: {Environment.ProcessorCount}{newLine}64-Bit: {Environment.Is64BitOperatingSystem}",
                $"About: DJ Requester{newLine}Version {Application.ProductVersion}",
            }, harness.Dialogs);
        }

        [Fact]
        public void SitePagesOpenInTheTallWindow()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                var pane = Harness.Find<WebView2>(main, "webView21");
                foreach (var (menu, item, page) in new[] { ("Help", "Open Website", ""), ("File", "Donate", "donate"), ("Help", "Change Log", "changelog"), ("Help", "PDS", "pds"), ("Admin", "Admin Panel", "admin") })
                {
                    // Reset before each item so every click starts from the same state.
                    Harness.Find<CheckBox>(main, "checkBox4").Checked = false;
                    Harness.Menu(main, menu, item).PerformClick();
                    // Each page loads into the web pane under the site's base address and resizes
                    // the window to 917 by 812.
                    Assert.Equal("http://localhost/djrequester/" + page, pane.Source.ToString());
                    Assert.Equal(new Size(917, 812), main.Size);
                }
            });
        }
    }
}
