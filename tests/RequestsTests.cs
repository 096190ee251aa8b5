/*
 * Checks the request list and the ways of answering requests against seeded database rows, each in
 * a fresh main window. Rows are inserted with Harness.Request before or during Run, and button2
 * reloads the list. Outcomes are read back from the table with Answer and Scalar, from the grid
 * with Listed, and from the recorded dialogs.
 */
using Microsoft.Web.WebView2.WinForms;

namespace DJ_Required_Setup.Tests
{
    public class RequestsTests
    {
        [Fact]
        public void ListsThisDjsPendingRequestsAndEveryDjsWithShowAllRequests()
        {
            using var harness = new Harness();
            // Only this DJ's pending row should be listed; the played, ignored and rejected rows
            // and another DJ's row are filtered out.
            var pending = Harness.Request("DJ Demo", "pending", "Queen", "Bohemian Rhapsody", "Leeds");
            foreach (var status in new[] { "played", "ignored", "rejected" })
            {
                Harness.Request("DJ Demo", status);
            }
            var other = Harness.Request("DJ Other", "pending", "ABBA", "Waterloo", "York");
            harness.Run(main =>
            {
                Assert.Equal(new[] { pending }, Harness.Listed(main));
                // The pick boxes start on the first listed request and show its ID, artist, song
                // and origin.
                Assert.Equal(pending.ToString(), Harness.Find<ComboBox>(main, "comboBox1").Text);
                Assert.Equal("Queen", Harness.Find<ComboBox>(main, "comboBox4").Text);
                Assert.Equal("Bohemian Rhapsody", Harness.Find<ComboBox>(main, "comboBox5").Text);
                Assert.Equal("Leeds", Harness.Find<ComboBox>(main, "comboBox6").Text);

                // Inserted after the window loaded, so it appears only once button2 reloads the
                // list.
                var later = Harness.Request("DJ Demo", "pending", "Blur", "Parklife", "Hull");
                Harness.Find<Button>(main, "button2").PerformClick();
                Assert.Equal(new[] { pending, later }, Harness.Listed(main));

                var showAll = Harness.Menu(main, "Admin", "Show All Requests");
                showAll.PerformClick();
                Assert.True(showAll.Checked);
                // Show All adds the other DJ's pending row in ID order; clicking again unchecks it
                // and restores the filter.
                Assert.Equal(new[] { pending, other, later }, Harness.Listed(main));
                showAll.PerformClick();
                Assert.Equal(new[] { pending, later }, Harness.Listed(main));
            });
        }

        [Fact]
        public void SubmitAnswersTheChosenRequestAndReloads()
        {
            using var harness = new Harness();
            var first = Harness.Request("DJ Demo", "pending");
            var second = Harness.Request("DJ Demo", "pending", "ABBA", "Waterloo");
            harness.Run(main =>
            {
                Harness.Find<ComboBox>(main, "comboBox1").SelectedIndex = 1;
                Harness.Find<ComboBox>(main, "comboBox2").SelectedItem = "Played";
                Harness.Find<TextBox>(main, "MessageBox1").Text = "Thanks; see you (soon)!";
                Harness.Find<Button>(main, "button3").PerformClick();

                // The status is stored as chosen, and the message loses its semicolon and
                // brackets: "Thanks; see you (soon)!" becomes "Thanks see you soon!". The first
                // request stays untouched.
                Assert.Equal("Played | Thanks see you soon!", Harness.Answer(second));
                Assert.Equal("pending | ", Harness.Answer(first));
                // After Submit the list reloads without the answered request, and the message box
                // is cleared.
                Assert.Equal(new[] { first }, Harness.Listed(main));
                Assert.Contains("DJ Requester: Submitted The Update", harness.Dialogs);
                Assert.Equal("", Harness.Find<TextBox>(main, "MessageBox1").Text);
            });
        }

        [Fact]
        public void SubmitWithoutAStatusChangesNothing()
        {
            using var harness = new Harness();
            var id = Harness.Request("DJ Demo", "pending");
            harness.Run(main =>
            {
                Harness.Find<TextBox>(main, "MessageBox1").Text = "Thanks";
                Harness.Find<Button>(main, "button3").PerformClick();

                // With no status chosen, only the error dialog appears, and the row keeps its
                // status and empty message.
                Assert.Equal(new[] { "Missing Variable: Error: Selected Box Not Selected! Please Check Again!" }, harness.Dialogs);
                Assert.Equal("pending | ", Harness.Answer(id));
            });
        }

        [Fact]
        public void AutoRejectRejectsEveryRequestToThisDj()
        {
            using var harness = new Harness();
            var first = Harness.Request("DJ Demo", "pending");
            var second = Harness.Request("DJ Demo", "pending");
            var other = Harness.Request("DJ Other", "pending");
            harness.Run(main =>
            {
                // Auto reject acts on the next reload: every pending request to this DJ is
                // rejected with a message naming the DJ, and other DJs' requests are left alone.
                Harness.Find<CheckBox>(main, "checkBox2").Checked = true;
                Harness.Find<Button>(main, "button2").PerformClick();

                var rejected = "rejected | Sorry DJ Demo Has Auto Rejection Turned On! Therefore Requests to This DJ Has Been Disabled!";
                Assert.Equal(rejected, Harness.Answer(first));
                Assert.Equal(rejected, Harness.Answer(second));
                Assert.Equal("pending | ", Harness.Answer(other));
            });
        }

        [Fact]
        public void AlertOnNewRequestsShowsTheBalloon()
        {
            using var harness = new Harness();
            Harness.Request("DJ Demo", "pending", "Queen", "Bohemian Rhapsody");
            harness.Run(main =>
            {
                var alert = Harness.Menu(main, "Help", "Alert On New Requests");
                var icon = Harness.Field<NotifyIcon>(main, "notifyIcon2");
                Harness.Find<Button>(main, "button2").PerformClick();
                // With alerts off, a reload must not set the balloon text; notifyIcon2 is private,
                // so it is read by reflection.
                Assert.NotEqual("New Request In! Queen - Bohemian Rhapsody", icon.BalloonTipText);

                // After alerts are turned on, the next reload shows the icon with the request
                // given as artist - song.
                alert.PerformClick();
                Harness.Find<Button>(main, "button2").PerformClick();
                Assert.True(alert.Checked);
                Assert.True(icon.Visible);
                Assert.Equal("New Request In! Queen - Bohemian Rhapsody", icon.BalloonTipText);
            });
        }

        [Fact]
        public void StartedAndStoppedFilesSetTheOnAirState()
        {
            using var harness = new Harness();
            // GROUP_CONCAT joins Online from every matching row, so "1" means exactly one row and
            // that it is online; two such rows would read "1,1".
            const string online = "SELECT GROUP_CONCAT(Online) FROM broadcasting WHERE DJ_Name='DJ Demo' AND Name='djrequester' AND Company='Example Radio'";
            // Started.txt existing at startup marks the DJ on air, and the final asserts check
            // that both marker files are deleted after use.
            File.WriteAllText("Started.txt", "");
            harness.Run(main =>
            {
                Assert.Equal("1", Harness.Scalar(online));
                // Stopped.txt followed by a reload sets the row offline.
                File.WriteAllText("Stopped.txt", "");
                Harness.Find<Button>(main, "button2").PerformClick();
                Assert.Equal("0", Harness.Scalar(online));
                Assert.False(File.Exists("Started.txt"));
                Assert.False(File.Exists("Stopped.txt"));
            });
        }

        [Fact]
        public void ADjNoLongerAllowedHasTheEncoderStopped()
        {
            using var harness = new Harness();
            // A row with Allowed set to FALSE makes startup stop the encoder.
            Harness.Execute("INSERT INTO broadcasting (DJ_Name, Online, Name, Company, Allowed) VALUES ('DJ Demo', '1', 'djrequester', 'Example Radio', 'FALSE')");
            harness.Run(main =>
            {
                // The stop request goes through the Reset pane's address, and NewLog holds only
                // the log lines written during this test.
                Assert.Equal("http://127.0.0.1:1221/event/Stop", Harness.Find<WebView2>(main, "Reset").Source.ToString());
                Assert.Contains("[ALERT] Requester: DJ Not Allowed! Turning Off Encoder....", harness.NewLog());
            });
        }
    }
}
