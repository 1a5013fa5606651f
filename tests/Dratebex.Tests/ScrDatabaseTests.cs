/*
 * Tests the ScrDatabase screen by opening it through Program.Open, as Main does, and driving the
 * resulting Viewer: controls are found by name, buttons are released by raising their MouseUp, and
 * Alarm1's rows are read back as events. Each test disposes its viewer in a using block, which
 * unsubscribes the event viewer from SVEvent.Sent and disposes the refresh timer. Parallel runs
 * are disabled because SVEvent.Sent and the ViewerTagManager table are static and shared by every
 * open screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kernel;
using Kernel.Tag;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dratebex.Tests
{
    /// <summary>Each test opens ScrDatabase as the start does; Button1 and Button3 read the Aws stand-in (stubs/aws/aws.sh).</summary>
    public class ScrDatabaseTests
    {
        static Control Find(Form screen, string name)
        {
            // Controls.Find with true searches the whole control tree, and Single throws unless
            // exactly one control has the name.
            return screen.Controls.Find(name, true).Single();
        }

        /// <summary>Alarm1's events, each as "title|message".</summary>
        static string[] Events(Form screen)
        {
            // SubItems 1 and 2 are the title and message columns that AlarmViewerObject.Show adds;
            // the time column is left out so results do not depend on the clock.
            return ((ListView)Find(screen, "Alarm1")).Items.Cast<ListViewItem>()
                .Select(e => e.SubItems[1].Text + "|" + e.SubItems[2].Text).ToArray();
        }

        static void Release(Form screen, string button)
        {
            // OnMouseUp is protected, so it is called by reflection; it raises MouseUp, which
            // AddObjects wired to RunHandler, so a failing handler is logged there instead of
            // throwing here.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find(screen, button), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void OpeningShowsTheObjectsTheRowCountAndTheStartup()
        {
            using (var screen = Program.Open(new string[0]))
            {
                // Controls keeps the order in which AddObjects added the children, which is their
                // order in the screen document.
                Assert.Equal(new[] { "Bitmap3", "Bitmap2", "Bitmap1" }, Find(screen, "Group1").Controls.Cast<Control>().Select(c => c.Name));
                Assert.Equal("10", Find(screen, "TextBox5").Text);
                // The viewer subscribes to SVEvent.Sent in its constructor, before Viewer.Open
                // calls Startup, so the event recorded by RunServiceClient("Startup") is already
                // listed.
                Assert.Equal(new[] { "Service client|Startup started" }, Events(screen));
            }
        }

        [Fact]
        public void Button1ReadsTheFirstRowsOfTableHist()
        {
            using (var screen = Program.Open(new string[0]))
            {
                Find(screen, "TextBox5").Text = "2";
                Release(screen, "Button1");
                // Skip(1) drops the startup event; the two lines expected match the row count of 2
                // written to TextBox5.
                Assert.Equal(new[] {
                    "|3 Column", "|2 Lines",
                    "Line1 Column2: |12/01/2026 08:00:01", "Line1 Column1: |12.25", "Line1 Column0: |VT_FLOAT[17]",
                    "Line0 Column2: |12/01/2026 08:00:00", "Line0 Column1: |7.5", "Line0 Column0: |VT_FLOAT[16]",
                    "|3 Column", "|2 Lines", "AWS DataBase|Table_Hist ok  :)" }, Events(screen).Skip(1));
            }
        }

        [Fact]
        public void Button3ReadsEveryRowOfTableOnline()
        {
            using (var screen = Program.Open(new string[0]))
            {
                Release(screen, "Button3");
                Assert.Equal(new[] {
                    "|3 Column", "|2 Lines",
                    "Line1 Column2: |12/01/2026 09:00:00", "Line1 Column1: |1", "Line1 Column0: |VT_BOOL[0]",
                    "Line0 Column2: |12/01/2026 09:00:00", "Line0 Column1: |21.5", "Line0 Column0: |VT_FLOAT[20]",
                    "|3 Column", "|2 Lines", "AWS DataBase|Table_Online ok  :)" }, Events(screen).Skip(1));
            }
        }

        [Fact]
        public void Button1WithNoRowCountFailsAndTheScreenGoesOn()
        {
            using (var screen = Program.Open(new string[0]))
            {
                Find(screen, "TextBox5").Text = "";
                var stderr = Console.Error;
                var log = new StringWriter();
                Console.SetError(log);
                Release(screen, "Button1");
                Console.SetError(stderr);
                // RunHandler writes the handler name from the MouseUp attribute and the inner
                // exception to Console.Error, captured here by the redirect.
                Assert.Contains("Button1_MouseUp: System.ArgumentOutOfRangeException", log.ToString());
                Assert.Single(Events(screen));
                // A later handler still runs and reports, so the failure left the screen usable.
                Release(screen, "Button3");
                Assert.Equal("AWS DataBase|Table_Online ok  :)", Events(screen).Last());
            }
        }

        [Fact]
        public void Button4ClearsTheEvents()
        {
            using (var screen = Program.Open(new string[0]))
            {
                Release(screen, "Button4");
                // Clearing removes the startup event too, leaving no rows.
                Assert.Empty(Events(screen));
            }
        }

        [Fact]
        public void EachBoundObjectShowsItsTagAndFollowsItsChanges()
        {
            // Viewer.Open splits each argument at its first '=', so "VT_FLOAT[16];0=16.5" sets tag
            // "VT_FLOAT[16];0" to "16.5".
            var tags = Enumerable.Range(16, 12).Select(n => "VT_FLOAT[" + n + "];0=" + n + ".5").Concat(new[] { "VT_BOOL[0];0=True" });
            using (var screen = Program.Open(tags.ToArray()))
            {
                for (int i = 0; i < 8; i++)
                    Assert.Equal((20 + i) + ".5", Find(screen, "TextBox" + (6 + i)).Text);
                for (int i = 0; i < 4; i++)
                    Assert.Equal((16 + i) + ".5", Find(screen, "TextBox" + (1 + i)).Text);
                Assert.True(((CheckBox)Find(screen, "CheckBox1")).Checked);

                // The property already exists from Open, so false only looks it up; changing it
                // raises nothing, and the new value shows only when the one-second timer calls
                // ShowValues, which DoEvents lets run on this thread within the two seconds.
                ViewerTagManager.GetTagProperty("VT_BOOL[0];0", false).ValueScript = "False";
                for (var end = DateTime.Now.AddSeconds(2); DateTime.Now < end; )
                    Application.DoEvents();
                Assert.False(((CheckBox)Find(screen, "CheckBox1")).Checked);
            }
        }

        [Fact]
        public void ScreenTagsAreNoneAndAHandlerRegisteredTwiceRunsOnce()
        {
            using (var screen = Program.Open(new string[0]))
            {
                var logic = screen.Logic;
                Assert.Null(logic.getScreenTag("Tag"));
                Assert.Null(logic.getScreenTagValue("#Tag.Value"));

                int changing = 0, changed = 0;
                ScreenTagChangingHandler onChanging = tag => changing++;
                ScreenTagChangedHandler onChanged = tag => changed++;
                // Reflection finds the logic's non-public instance methods by these names, each
                // given the screen tag name.
                Action fire = () =>
                {
                    foreach (var method in new[] { "OnScreenTagChanging", "OnScreenTagChanged" })
                        logic.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(logic, new object[] { "Tag" });
                };
                logic.RegisterOnScreenTagChanging(onChanging);
                logic.RegisterOnScreenTagChanging(onChanging);
                logic.RegisterOnScreenTagChanged(onChanged);
                logic.RegisterOnScreenTagChanged(onChanged);
                fire();
                // Registering the same handler twice still gives one call each.
                Assert.Equal(new[] { 1, 1 }, new[] { changing, changed });
                logic.UnregisterOnScreenTagChanging(onChanging);
                logic.UnregisterOnScreenTagChanged(onChanged);
                fire();
                // One unregister is enough: the counts stay at 1, so no registration is left.
                Assert.Equal(new[] { 1, 1 }, new[] { changing, changed });
            }
        }
    }
}
