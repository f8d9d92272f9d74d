/*
 * Base class for the window tests. xUnit runs the constructor before each test and Dispose after
 * it, so every test gets a new MainForm over an emptied data folder. GraphManager is static and
 * shared by all windows, so its dirty flag is cleared at both ends. The assembly attribute below
 * keeps tests from running in parallel over that state and the shared folder. The helpers reach
 * private fields and handlers by reflection, pump the message loop so the panes' timers and the
 * drawing can run, and read or count pixels of the save images.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OrbitGraph;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OrbitGraph.Tests
{
    /// <summary>
    /// Opens the program's window as Main does, with its data folder in a folder of the test's
    /// own, and reaches the window's parts by their field names.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected static readonly string dataHome = Path.Combine(Path.GetTempPath(), "orbitgraph-tests");
        protected MainForm form;

        protected FormTest()
        {
            // On Mono under Unix, the ApplicationData folder follows XDG_CONFIG_HOME, so
            // SettingsManager.dataPath lands under dataHome.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dataHome);
            if (Directory.Exists(dataHome))
            {
                // Removing the folder drops settings and picks left by an earlier test, so each
                // window starts from the start values.
                Directory.Delete(dataHome, true);
            }
            GraphManager.dirty = false;
            form = new MainForm();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            GraphManager.dirty = false;
            form.Dispose();
        }

        protected ToolOptionsControl tools { get { return field<ToolOptionsControl>(form, "toolOptionsControl"); } }
        protected LineOptionsControl lines { get { return field<LineOptionsControl>(form, "lineOptionsControl"); } }
        protected ColorSliders colors { get { return field<ColorSliders>(form, "colorSliders"); } }
        protected ButtonsControl buttons { get { return field<ButtonsControl>(form, "buttonsControl"); } }

        protected static T field<T>(object owner, string name)
        {
            // A wrong name gives a null FieldInfo and so an exception; the cast throws if the
            // field has another type.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        protected static object call(object owner, string name, params object[] args)
        {
            // Only non-public instance methods are found, and args must match the method's
            // parameters, such as a sender and event args for a handler.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        protected static void pump(Func<bool> done)
        {
            // Waits up to 10 seconds, handling window messages every 5 ms, and the final Assert
            // fails the test if the condition still is not met.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        protected static void pump(int milliseconds)
        {
            // Runs the message loop for a fixed time, for steps that give no condition to wait on.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Sets the three sizes on their sliders and waits for the pane's timer to hand them on.
        /// </summary>
        protected void setSizes(int r1, int r2, int p)
        {
            tools.sliderR1.setValue(r1);
            tools.sliderR2.setValue(r2);
            tools.sliderP.setValue(p);
            pump(150);
        }

        /// <summary>
        /// Start, then Stop once something is drawn.
        /// </summary>
        protected void drawSome()
        {
            buttons.toggleDrawing();
            pump(() => GraphManager.dirty);
            // The extra 60 ms lets more of the curve be drawn after the first pixels mark the
            // drawing dirty.
            pump(60);
            buttons.toggleDrawing();
        }

        /// <summary>
        /// The pixel at x, y from the pane's centre of the transparent save image.
        /// </summary>
        protected static Color at(Bitmap image, double x, double y)
        {
            // Rounding picks the nearest pixel to a point of the curve; on a 400 by 300 image,
            // at(image, 55, 0) reads pixel (255, 150).
            return image.GetPixel((int)Math.Round(image.Width / 2.0 + x), (int)Math.Round(image.Height / 2.0 + y));
        }

        protected static int drawnPixels(Bitmap image)
        {
            int count = 0;
            // Only every second column and row is read, a quarter sample that is enough to compare
            // drawings on the same image size.
            for (int x = 0; x < image.Width; x += 2)
            {
                for (int y = 0; y < image.Height; y += 2)
                {
                    if (image.GetPixel(x, y).A != 0)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
