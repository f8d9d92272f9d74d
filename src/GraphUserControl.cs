using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OrbitGraph
{
	/// <summary>
	/// The drawing pane. The curve is drawn into a transparent bitmap of the pane's size, shown
	/// over the pane's background colour, with the circles and the drawing point on top.
	/// </summary>
	public class GraphUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// How far the rotating circle moves around the fixed circle on each tick: 60 ticks a
		/// revolution.
		/// </summary>
		private const double tickAngle = Math.PI / 30;

		private Timer timer;
		private Bitmap drawing = new Bitmap(1, 1);
		private Bitmap undoDrawing;
		private int r1 = 50;
		private int r2 = 40;
		private int p = 45;
		private double angle;

		public GraphUserControl()
		{
			this.DoubleBuffered = true;
			this.BackColor = GraphManager.backgroundColor;
			timer = new Timer();
			timer.Interval = 20;
			timer.Tick += new EventHandler(this.timer_Tick);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}

		public void startAnimation()
		{
			if (undoDrawing != null)
			{
				undoDrawing.Dispose();
			}
			undoDrawing = new Bitmap(drawing);
			timer.Start();
		}

		public void stopAnimation()
		{
			timer.Stop();
		}

		public void resetTools()
		{
			angle = 0;
			Invalidate();
		}

		public void resetTools(int r1, int r2, int p)
		{
			this.r1 = r1;
			this.r2 = r2;
			this.p = p;
			resetTools();
		}

		public void undoPrevious()
		{
			if (undoDrawing != null)
			{
				drawing.Dispose();
				drawing = new Bitmap(undoDrawing);
				Invalidate();
			}
		}

		public void newGraph()
		{
			Graphics g = Graphics.FromImage(drawing);
			g.Clear(Color.Transparent);
			g.Dispose();
			Invalidate();
		}

		public void openImage(Bitmap image)
		{
			Graphics g = Graphics.FromImage(drawing);
			g.DrawImage(image, 0, 0, image.Width, image.Height);
			g.Dispose();
			Invalidate();
		}

		public Bitmap getSaveImage(bool withTransparency)
		{
			Bitmap image = new Bitmap(drawing.Width, drawing.Height);
			Graphics g = Graphics.FromImage(image);
			if (!withTransparency)
			{
				g.Clear(GraphManager.backgroundColor);
			}
			g.DrawImage(drawing, 0, 0, drawing.Width, drawing.Height);
			g.Dispose();
			return image;
		}

		/// <summary>
		/// The drawing point at angle t of the rotating circle's centre, from the pane's centre.
		/// </summary>
		private PointF pointAt(double t)
		{
			double turn = (double)(r1 - r2) / r2;
			double x = (r1 - r2) * Math.Cos(t) + p * Math.Cos(turn * t);
			double y = (r1 - r2) * Math.Sin(t) - p * Math.Sin(turn * t);
			return new PointF(Width / 2f + (float)x, Height / 2f + (float)y);
		}

		/// <summary>
		/// Draws from the current angle to end: a dot at end, or a line in steps short enough to
		/// follow the point's fastest speed. A rotating circle of size 0 draws nothing.
		/// </summary>
		private void drawTo(double end)
		{
			if (r2 == 0)
			{
				return;
			}
			Graphics g = Graphics.FromImage(drawing);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			int width = GraphManager.lineWidth;
			if (GraphManager.useDots)
			{
				PointF dot = pointAt(end);
				SolidBrush brush = new SolidBrush(GraphManager.spiroColor);
				g.FillEllipse(brush, dot.X - width, dot.Y - width, 2 * width, 2 * width);
				brush.Dispose();
			}
			else
			{
				double speed = Math.Abs(r1 - r2) + Math.Abs(p * (double)(r1 - r2) / r2);
				int steps = (int)Math.Min(5000, Math.Ceiling((end - angle) * speed / 2) + 1);
				PointF[] points = new PointF[steps + 1];
				for (int i = 0; i <= steps; i++)
				{
					points[i] = pointAt(angle + (end - angle) * i / steps);
				}
				Pen pen = new Pen(GraphManager.spiroColor, width);
				pen.StartCap = LineCap.Round;
				pen.EndCap = LineCap.Round;
				pen.LineJoin = LineJoin.Round;
				g.DrawLines(pen, points);
				pen.Dispose();
			}
			g.Dispose();
			GraphManager.dirty = true;
		}

		/// <summary>
		/// Moves the rotating circle one step. At the revolution limit the drawing stops, the tools
		/// go back to their start and GraphManager tells the button panel.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			double limit = GraphManager.maxRevolutions * 2 * Math.PI;
			double end = Math.Min(angle + tickAngle, limit);
			drawTo(end);
			angle = end;
			Invalidate();
			if (angle >= limit)
			{
				stopAnimation();
				resetTools();
				GraphManager.maxRevolutionsReached();
			}
		}

		/// <summary>
		/// The drawing follows the pane's size, keeping what is drawn from the top-left.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (Width > 0 && Height > 0 && drawing.Size != Size)
			{
				Bitmap old = drawing;
				drawing = new Bitmap(Width, Height);
				Graphics g = Graphics.FromImage(drawing);
				g.DrawImage(old, 0, 0, old.Width, old.Height);
				g.Dispose();
				old.Dispose();
			}
		}

		/// <summary>
		/// The fixed circle, the rotating circle and the drawing point over the drawing. They are
		/// never drawn into the drawing itself.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.DrawImage(drawing, 0, 0, drawing.Width, drawing.Height);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			float cx = Width / 2f;
			float cy = Height / 2f;
			float rx = cx + (float)((r1 - r2) * Math.Cos(angle));
			float ry = cy + (float)((r1 - r2) * Math.Sin(angle));
			int r = Math.Abs(r2);
			g.DrawEllipse(Pens.Gray, cx - r1, cy - r1, 2 * r1, 2 * r1);
			g.DrawEllipse(Pens.DimGray, rx - r, ry - r, 2 * r, 2 * r);
			if (r2 != 0)
			{
				PointF point = pointAt(angle);
				g.DrawLine(Pens.DimGray, rx, ry, point.X, point.Y);
				g.FillEllipse(Brushes.Black, point.X - 3, point.Y - 3, 6, 6);
			}
		}
	}
}
