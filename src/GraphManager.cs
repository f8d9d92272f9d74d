/*
 * Static relay between the option panes, the buttons and the one drawing pane. The panes write the
 * shared drawing options into the static fields, which the drawing pane reads while it draws. The
 * button calls forward to the object held in graph. graph and toolPanes stay null until they are
 * assigned, so the forwarding calls and hideTools depend on MainForm setting them first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OrbitGraph
{
	/// <summary>
	/// Static entry to the drawing pane. The option panes set the drawing options here, and the
	/// buttons start, stop, reset and save the drawing through it. MainForm joins graph and
	/// toolPanes.
	/// </summary>
	public class GraphManager
	{
		public delegate void MaxRevolutionsHandler();
		/// <summary>
		/// This is static, so subscribers stay referenced for the program's whole run.
		/// </summary>
		public static event MaxRevolutionsHandler OnMaxRevolutions;

		public static GraphUserControl graph;
		public static Control[] toolPanes;
		public static Color spiroColor = Color.Black;
		public static Color backgroundColor = Color.White;
		/// <summary>
		/// Set by every drawing step and by openImage, and cleared only by newGraph.
		/// </summary>
		public static bool dirty = false;
		public static int lineWidth = 2;
		/// <summary>
		/// Read on each animation tick; at 60 ticks a revolution, 4 gives 240 ticks before the run
		/// stops.
		/// </summary>
		public static int maxRevolutions = 4;
		public static bool useDots = false;

		public static void startAnimation()
		{
			graph.startAnimation();
		}

		public static void stopAnimation()
		{
			graph.stopAnimation();
		}

		public static void resetTools()
		{
			graph.resetTools();
		}

		public static void resetTools(int r1, int r2, int p)
		{
			graph.resetTools(r1, r2, p);
		}

		public static void undoPrevious()
		{
			graph.undoPrevious();
		}

		public static void hideTools(bool hide)
		{
			foreach (Control pane in toolPanes)
			{
				// Visible is set to the opposite of hide, so hideTools(false) shows every listed
				// pane again.
				pane.Visible = !hide;
			}
		}

		public static void setBackgroundColor(Color color)
		{
			backgroundColor = color;
			// Both the field and the pane change, because an opaque save image is filled from the
			// field, not from the control.
			graph.BackColor = color;
		}

		public static void newGraph()
		{
			graph.newGraph();
			dirty = false;
		}

		public static void openImage(Bitmap image)
		{
			graph.openImage(image);
			dirty = true;
		}

		public static Bitmap getSaveImage(bool withTransparency)
		{
			return graph.getSaveImage(withTransparency);
		}

		/// <summary>
		/// The save image with a "Demo" mark across its middle.
		/// </summary>
		public static Bitmap getSaveDemoImage(bool withTransparency)
		{
			Bitmap image = getSaveImage(withTransparency);
			Graphics g = Graphics.FromImage(image);
			Font font = new Font("Arial", 48, FontStyle.Bold, GraphicsUnit.Pixel);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			SolidBrush brush = new SolidBrush(Color.FromArgb(160, Color.Gray));
			// Grey at alpha 160 of 255, centred both ways in a rectangle the image's size, so the
			// mark sits mid-image at any size.
			g.DrawString("Demo", font, brush, new RectangleF(0, 0, image.Width, image.Height), format);
			brush.Dispose();
			format.Dispose();
			font.Dispose();
			g.Dispose();
			return image;
		}

		internal static void maxRevolutionsReached()
		{
			// With no subscriber the event is null, and invoking it would throw.
			if (OnMaxRevolutions != null)
			{
				OnMaxRevolutions();
			}
		}
	}
}
