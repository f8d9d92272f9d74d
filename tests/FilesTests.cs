/*
 * Checks the file actions of the window: New, opening a picture, the two save images and the
 * printed page. Each test runs on a fresh window from FormTest. Most tests first draw a short
 * stretch of curve with drawSome, then read pixels back from GraphManager.getSaveImage. With true,
 * that image has the curve over a clear background; with false, the curve over the background
 * colour.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using OrbitGraph;
using Xunit;

namespace OrbitGraph.Tests
{
    public class FilesTests : FormTest
    {
        [Fact]
        public void New_empties_the_drawing_on_white_with_nothing_to_save()
        {
            // The background is made black first, so the white pixel asserted after New can only
            // come from New putting the background back to white.
            GraphManager.setBackgroundColor(Color.Black);
            drawSome();
            field<MenuItem>(buttons, "menuItemNew").PerformClick();

            Assert.False(GraphManager.dirty);
            Assert.Equal(0, drawnPixels(GraphManager.getSaveImage(true)));
            Assert.Equal(Color.White.ToArgb(), GraphManager.getSaveImage(false).GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void An_opened_picture_sits_at_the_top_left_under_the_curve()
        {
            Bitmap picture = new Bitmap(30, 20);
            Graphics.FromImage(picture).Clear(Color.FromArgb(0, 0, 255));
            // The checks at (29, 19) and (31, 21) expect the picture at its 30 by 20 pixel size,
            // whatever its 300 dpi resolution.
            picture.SetResolution(300, 300);
            GraphManager.openImage(picture);
            Assert.True(GraphManager.dirty);

            Bitmap image = GraphManager.getSaveImage(true);
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), image.GetPixel(29, 19).ToArgb());
            Assert.Equal(0, image.GetPixel(31, 21).A);
        }

        [Fact]
        public void Save_holds_the_curve_over_the_background_or_over_nothing()
        {
            lines.sliderLineWidth.setValue(6);
            drawSome();

            Bitmap opaque = GraphManager.getSaveImage(false);
            Bitmap clear = GraphManager.getSaveImage(true);
            Assert.Equal(255, opaque.GetPixel(1, 1).A);
            Assert.Equal(0, clear.GetPixel(1, 1).A);
            // 55 is r1 - r2 + p for the start sizes 50, 40 and 45, where the curve begins at t =
            // 0. Line width 6 makes the stroke wide enough to cover the rounded pixel in both
            // images.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), at(clear, 55, 0).ToArgb());
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), at(opaque, 55, 0).ToArgb());
        }

        [Fact]
        public void The_demo_build_marks_what_it_prints()
        {
            Assert.True(MainForm.demo);
            lines.sliderLineWidth.setValue(6);
            drawSome();

            Bitmap page = new Bitmap(900, 600);
            Graphics g = Graphics.FromImage(page);
            // pd_PrintPage is invoked through reflection with the graphics of a 900 by 600 bitmap,
            // so no printer is needed. Empty bounds and null page settings are enough for it here.
            call(buttons, "pd_PrintPage", null, new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null));
            Bitmap plain = GraphManager.getSaveImage(false);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), at(plain, 55, 0).ToArgb());
            // The curve pixel must come out on the page as in the save image, so the marking
            // counted below lies elsewhere.
            Assert.Equal(plain.GetPixel(plain.Width / 2 + 55, plain.Height / 2).ToArgb(), page.GetPixel(plain.Width / 2 + 55, plain.Height / 2).ToArgb());

            int marked = 0;
            for (int x = 0; x < plain.Width; x++)
            {
                for (int y = 0; y < plain.Height; y++)
                {
                    if (page.GetPixel(x, y) != plain.GetPixel(x, y))
                    {
                        marked++;
                    }
                }
            }
            // A page equal to the save image would give 0; more than 500 differing pixels over the
            // save image's area show the demo mark.
            Assert.True(marked > 500);
        }
    }
}
