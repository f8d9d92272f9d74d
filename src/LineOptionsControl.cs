/*
 * Pane with two number sliders and a check box whose changes go straight into GraphManager's
 * static lineWidth, maxRevolutions and useDots fields. The drawing pane reads these fields on its
 * next drawing step. The constructor builds the designer controls, and init then hooks the slider
 * events, gives both sliders one knob and one flat green strip, and sets their ranges and start
 * values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
	/// <summary>
	/// Line width, revolutions and dots, handed on to GraphManager as they change.
	/// </summary>
	public class LineOptionsControl : System.Windows.Forms.UserControl
	{
		public NumberSlider sliderLineWidth;
		public NumberSlider sliderRevolutions;
		public System.Windows.Forms.CheckBox checkBoxDots;
		private System.Windows.Forms.Label labelLineWidth;
		private System.Windows.Forms.Label labelRevolutions;
		private System.Windows.Forms.PictureBox pictureBoxLine;
		private System.ComponentModel.Container components = null;

		public LineOptionsControl()
		{
			InitializeComponent();
			// init must follow InitializeComponent, which creates the sliders it configures.
			init();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.sliderLineWidth = new NumberSlider();
			this.sliderRevolutions = new NumberSlider();
			this.checkBoxDots = new System.Windows.Forms.CheckBox();
			this.labelLineWidth = new System.Windows.Forms.Label();
			this.labelRevolutions = new System.Windows.Forms.Label();
			this.pictureBoxLine = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// sliderLineWidth
			// 
			this.sliderLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sliderLineWidth.Location = new System.Drawing.Point(0, 16);
			this.sliderLineWidth.Name = "sliderLineWidth";
			this.sliderLineWidth.Size = new System.Drawing.Size(168, 26);
			this.sliderLineWidth.TabIndex = 0;
			// 
			// sliderRevolutions
			// 
			this.sliderRevolutions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sliderRevolutions.Location = new System.Drawing.Point(0, 60);
			this.sliderRevolutions.Name = "sliderRevolutions";
			this.sliderRevolutions.Size = new System.Drawing.Size(168, 26);
			this.sliderRevolutions.TabIndex = 1;
			// 
			// checkBoxDots
			// 
			this.checkBoxDots.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxDots.Location = new System.Drawing.Point(4, 88);
			this.checkBoxDots.Name = "checkBoxDots";
			this.checkBoxDots.Size = new System.Drawing.Size(160, 20);
			this.checkBoxDots.TabIndex = 2;
			this.checkBoxDots.Text = "Dots";
			this.checkBoxDots.CheckedChanged += new System.EventHandler(this.checkBoxDots_CheckedChanged);
			// 
			// labelLineWidth
			// 
			this.labelLineWidth.BackColor = System.Drawing.Color.Transparent;
			this.labelLineWidth.Location = new System.Drawing.Point(4, 0);
			this.labelLineWidth.Name = "labelLineWidth";
			this.labelLineWidth.Size = new System.Drawing.Size(160, 16);
			this.labelLineWidth.TabIndex = 25;
			this.labelLineWidth.Text = "Line Width:";
			// 
			// labelRevolutions
			// 
			this.labelRevolutions.BackColor = System.Drawing.Color.Transparent;
			this.labelRevolutions.Location = new System.Drawing.Point(4, 43);
			this.labelRevolutions.Name = "labelRevolutions";
			this.labelRevolutions.Size = new System.Drawing.Size(160, 16);
			this.labelRevolutions.TabIndex = 26;
			this.labelRevolutions.Text = "Revolutions:";
			// 
			// pictureBoxLine
			// 
			this.pictureBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxLine.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.pictureBoxLine.Location = new System.Drawing.Point(5, 43);
			this.pictureBoxLine.Name = "pictureBoxLine";
			this.pictureBoxLine.Size = new System.Drawing.Size(163, 1);
			this.pictureBoxLine.TabIndex = 44;
			this.pictureBoxLine.TabStop = false;
			// 
			// LineOptionsControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pictureBoxLine,
																		  this.checkBoxDots,
																		  this.sliderRevolutions,
																		  this.sliderLineWidth,
																		  this.labelLineWidth,
																		  this.labelRevolutions});
			this.Name = "LineOptionsControl";
			this.Size = new System.Drawing.Size(168, 110);
			this.Load += new System.EventHandler(this.LineOptionsControl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Same knob and strip as ToolOptionsControl. The start values are Favorite's defaults.
		/// </summary>
		private void init()
		{
			sliderLineWidth.OnScroll += new NumberSlider.ScrollHandler(this.sliderLineWidth_OnScroll);
			sliderRevolutions.OnScroll += new NumberSlider.ScrollHandler(this.sliderRevolutions_OnScroll);

			// One knob bitmap is shared by both sliders.
			Bitmap knob = ToolOptionsControl.paintKnob(new Size(7, 26), 3);
			sliderLineWidth.setSliderImage(knob);
			sliderRevolutions.setSliderImage(knob);

			// A 400 by 100 strip of one flat colour, shared as both sliders' background picture.
			Bitmap image = new Bitmap(400,100);
			Graphics g = Graphics.FromImage(image);
			g.Clear(Color.FromArgb(180,228,150));
			g.Dispose();
			sliderLineWidth.setPicture(image);
			sliderRevolutions.setPicture(image);

			// Width runs 1 to 20, the pen width or the dot radius. Revolutions run 1 to 100, which
			// at 60 ticks of 20 ms each is up to 6000 ticks, about two minutes.
			sliderLineWidth.setRange(1,20);
			sliderRevolutions.setRange(1,100);
			// These start values match GraphManager's field defaults of 2 and 4, so the pane and
			// the drawing agree whether or not setValue raises OnScroll.
			sliderLineWidth.setValue(2);
			sliderRevolutions.setValue(4);
		}

		#region Events

		private void sliderLineWidth_OnScroll(int intValue)
		{
			GraphManager.lineWidth = intValue;
		}

		private void sliderRevolutions_OnScroll(int intValue)
		{
			GraphManager.maxRevolutions = intValue;
		}

		private void checkBoxDots_CheckedChanged(object sender, System.EventArgs e)
		{
			// This is read on each drawing step, so switching it during a run changes only the
			// rest of the curve.
			GraphManager.useDots = checkBoxDots.Checked;
		}

		private void LineOptionsControl_Load(object sender, System.EventArgs e)
		{
			// Set on Load, after the designer code has run, so the child labels and check box that
			// inherit the pane's font show 13-pixel bold Arial.
			this.Font = new Font("Arial", 13, FontStyle.Bold,GraphicsUnit.Pixel);
		}
		#endregion
	}
}
