/*
 * Checks the drawing through the window: the curve for given sizes, stopping and going on, the
 * revolution limit, undo, reset, hiding the panes, background and colour, and dots. Each test sets
 * options on the panes' sliders and starts and stops with the buttons pane. It then reads
 * save-image pixels at points from the curve x = (r1 - r2) cos t + p cos((r1 - r2) t / r2), y =
 * (r1 - r2) sin t - p sin((r1 - r2) t / r2), measured from the centre.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OrbitGraph;
using Xunit;

namespace OrbitGraph.Tests
{
    public class GraphTests : FormTest
    {
        [Fact]
        public void Start_draws_the_curve_of_the_sizes_from_the_centre_and_leaves_the_tools_out()
        {
            setSizes(80, 30, 20);
            lines.sliderLineWidth.setValue(6);
            drawSome();

            Bitmap image = GraphManager.getSaveImage(true);
            Color red = Color.FromArgb(255, 0, 0);
            // t = 0: (r1 - r2 + p, 0); t = pi / 60, inside the first step: y has the minus sign.
            Assert.Equal(red.ToArgb(), at(image, 70, 0).ToArgb());
            double t = Math.PI / 60;
            // For 80, 30, 20 the curve is 50 cos t + 20 cos(5t/3), 50 sin t - 20 sin(5t/3). At t =
            // pi / 60 that is about (69.9, 0.9), a point the width 6 stroke covers.
            Assert.Equal(red.ToArgb(), at(image, 50 * Math.Cos(t) + 20 * Math.Cos(5 * t / 3), 50 * Math.Sin(t) - 20 * Math.Sin(5 * t / 3)).ToArgb());
            // The fixed circle's outline at (-80, 0) and the centre are not in the drawing.
            Assert.Equal(0, at(image, -80, 0).A);
            Assert.Equal(0, at(image, 0, 0).A);
        }

        [Fact]
        public void Stop_halts_and_the_next_start_goes_on()
        {
            drawSome();
            // The count is taken after Stop; the 150 ms pump that follows shows that no pixels are
            // added while stopped.
            int drawn = drawnPixels(GraphManager.getSaveImage(true));
            pump(150);
            Assert.Equal(drawn, drawnPixels(GraphManager.getSaveImage(true)));

            drawSome();
            // More pixels means the second run drew further along the curve.
            Assert.True(drawnPixels(GraphManager.getSaveImage(true)) > drawn);
        }

        [Fact]
        public void A_rotating_circle_of_size_0_draws_nothing()
        {
            // r2 = 0 leaves the rotating circle's ratio (r1 - r2) / r2 with no finite value; the
            // test expects the drawing to stay empty and not dirty.
            setSizes(50, 0, 45);
            buttons.toggleDrawing();
            // A fixed wait is used, since drawSome would wait for a dirty flag that never comes.
            pump(200);
            buttons.toggleDrawing();

            Assert.False(GraphManager.dirty);
            Assert.Equal(0, drawnPixels(GraphManager.getSaveImage(true)));
        }

        [Fact]
        public void The_revolution_limit_stops_the_drawing_and_puts_the_tools_back()
        {
            lines.sliderRevolutions.setValue(1);
            lines.sliderLineWidth.setValue(6);
            buttons.toggleDrawing();
            // R1 must be locked at once after Start, before any message is pumped.
            Assert.False(tools.sliderR1.Enabled);

            Button start = field<Button>(buttons, "buttonStart");
            // The button text turning back to Start shows that the one-revolution limit ended the
            // drawing without a Stop.
            pump(() => start.Text == "Start");
            Assert.True(tools.sliderR1.Enabled);
            // Half way round, t = pi: (-(r1 - r2) + p cos(pi / 4), -p sin(pi / 4)).
            Bitmap image = GraphManager.getSaveImage(true);
            Assert.NotEqual(0, at(image, -10 + 45 * Math.Cos(Math.PI / 4), -45 * Math.Sin(Math.PI / 4)).A);

            // The next start begins again at t = 0 and draws at once.
            GraphManager.newGraph();
            drawSome();
            Assert.NotEqual(0, at(GraphManager.getSaveImage(true), 55, 0).A);
        }

        [Fact]
        public void Undo_puts_back_the_drawing_from_before_the_last_start()
        {
            drawSome();
            int before = drawnPixels(GraphManager.getSaveImage(true));
            drawSome();
            Assert.True(drawnPixels(GraphManager.getSaveImage(true)) > before);

            GraphManager.undoPrevious();
            // The count must match exactly, so undo brings back the image as it was when the
            // second Start began.
            Assert.Equal(before, drawnPixels(GraphManager.getSaveImage(true)));
        }

        [Fact]
        public void Reset_starts_a_new_curve_at_the_start()
        {
            lines.sliderLineWidth.setValue(6);
            buttons.toggleDrawing();
            pump(300);
            buttons.toggleDrawing();
            GraphManager.newGraph();

            // After 300 ms the curve has moved on from t = 0; resetTools must send the next Start
            // back to (55, 0), which the cleared image then shows.
            GraphManager.resetTools();
            drawSome();
            Assert.NotEqual(0, at(GraphManager.getSaveImage(true), 55, 0).A);
        }

        [Fact]
        public void Hide_hides_the_option_panes_and_Show_brings_them_back()
        {
            buttons.toggleHide();
            Assert.False(tools.Visible || lines.Visible || colors.Visible);
            // Only the three option panes hide; the buttons pane stays visible.
            Assert.True(buttons.Visible);

            buttons.toggleHide();
            Assert.True(tools.Visible && lines.Visible && colors.Visible);
        }

        [Fact]
        public void A_new_background_keeps_the_drawing()
        {
            lines.sliderLineWidth.setValue(6);
            drawSome();
            GraphManager.setBackgroundColor(Color.FromArgb(0, 0, 128));

            Bitmap image = GraphManager.getSaveImage(false);
            // Pixel (1, 1) lies off the curve and shows the new background, while (55, 0) still
            // holds the curve drawn before the change.
            Assert.Equal(Color.FromArgb(0, 0, 128).ToArgb(), image.GetPixel(1, 1).ToArgb());
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), at(image, 55, 0).ToArgb());
        }

        [Fact]
        public void A_new_colour_is_raised_and_draws_what_follows()
        {
            Color raised = Color.Empty;
            // The handler keeps the colour that ColorChanged passes, to compare it with the one
            // set.
            colors.ColorChanged += c => raised = c;
            colors.setColor(Color.FromArgb(0, 0, 255));
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), raised.ToArgb());

            lines.sliderLineWidth.setValue(6);
            drawSome();
            // The curve's first pixel must have the raised colour, so the new colour reached the
            // drawing.
            Assert.Equal(raised.ToArgb(), at(GraphManager.getSaveImage(true), 55, 0).ToArgb());
        }

        [Fact]
        public void Dots_draw_apart_at_each_step()
        {
            setSizes(150, 50, 100);
            lines.checkBoxDots.Checked = true;
            lines.sliderLineWidth.setValue(3);
            drawSome();

            // The first step's dot at t = pi / 30, and nothing between it and t = 0.
            Bitmap image = GraphManager.getSaveImage(true);
            double t = Math.PI / 30;
            // For 150, 50, 100 the curve is 100 cos t + 100 cos 2t, 100 sin t - 100 sin 2t, so the
            // dot at t = pi / 30 lies near (197.3, -10.3).
            Assert.NotEqual(0, at(image, 100 * Math.Cos(t) + 100 * Math.Cos(2 * t), 100 * Math.Sin(t) - 100 * Math.Sin(2 * t)).A);
            t = Math.PI / 60;
            // At t = pi / 60, near (199.3, -5.2), the point is about 5 pixels from both dots, more
            // than a width of 3 reaches, so it must stay clear.
            Assert.Equal(0, at(image, 100 * Math.Cos(t) + 100 * Math.Cos(2 * t), 100 * Math.Sin(t) - 100 * Math.Sin(2 * t)).A);
        }
    }
}
