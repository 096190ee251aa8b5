/*
 * Starts the main window with a fresh harness and checks its first state: which menus show and in
 * what order, the captions of two buttons, an empty list and no dialogs.
 */
namespace DJ_Required_Setup.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheWindowOpensWithItsMenusAndRequestControls()
        {
            using var harness = new Harness();
            harness.Run(main =>
            {
                // Only Available items count, kept in strip order, so hidden menu items are left
                // out of the comparison.
                var menus = main.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Name);
                Assert.Equal(new[] { "fileToolStripMenuItem", "checkForUpdatesToolStripMenuItem", "helpToolStripMenuItem", "adminToolStripMenuItem", "timeInESTToolStripMenuItem" }, menus);
                Assert.Equal("ReFresh Data", Harness.Find<Button>(main, "button2").Text);
                Assert.Equal("Submit", Harness.Find<Button>(main, "button3").Text);
                Assert.Empty(Harness.Listed(main));
                Assert.Empty(harness.Dialogs);
            });
        }
    }
}
