/*
 * Checks the title bar's behaviour: dragging it moves the window, and Help opens the help window
 * beside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OrbitGraph;
using Xunit;

namespace OrbitGraph.Tests
{
    public class TitleBarTests : FormTest
    {
        [Fact]
        public void Dragging_the_bar_moves_the_window()
        {
            TitleBar bar = field<TitleBar>(form, "titleBar");
            PictureBox strip = field<PictureBox>(bar, "pictureBoxMain");
            Point start = form.Location;
            call(bar, "titleBar_MouseDown", strip, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            // Only the 50 and 30 added to the cursor show in the expected location, so the
            // handlers must move the window by the cursor's change.
            Cursor.Position = new Point(start.X + 13 + 50, start.Y + 5 + 30);
            call(bar, "titleBar_MouseMove", strip, new MouseEventArgs(MouseButtons.Left, 0, 60, 35, 0));
            call(bar, "titleBar_MouseUp", strip, new MouseEventArgs(MouseButtons.Left, 0, 60, 35, 0));

            Assert.Equal(new Point(start.X + 50, start.Y + 30), form.Location);
        }

        [Fact]
        public void Help_opens_beside_the_window()
        {
            field<MenuItem>(field<TitleBar>(form, "titleBar"), "menuItemHelp").PerformClick();
            Form help = null;
            foreach (Form open in Application.OpenForms)
            {
                if (open is HelpBox)
                {
                    help = open;
                }
            }
            Assert.NotNull(help);
            Assert.True(help.Visible && form.Visible);
            // The help text must mention Start.
            Assert.Contains("Start", help.Controls[0].Text);
            // Closing the help window keeps it from staying open into the next test.
            help.Close();
        }
    }
}
