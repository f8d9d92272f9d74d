/*
 * Holds three NumberSliders for the fixed circle size, the rotating circle size and the drawing
 * point length, and passes their values to GraphManager.resetTools. A slider scroll only sets
 * doScroll, and the 50 ms timer applies the values at most once per tick, so fast dragging does
 * not trigger a redraw for every step. setValues raises dontUpdate so that setting values from
 * code does not mark a scroll. applySettings and saveSettings copy the three values between the
 * sliders and SettingsManager.settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
	public partial class ToolOptionsControl : System.Windows.Forms.UserControl
	{
		public NumberSlider sliderR1;
		public NumberSlider sliderR2;
		public NumberSlider sliderP;
		private System.Windows.Forms.Label labelR2;
		private System.Windows.Forms.Label labelP;
		private System.Windows.Forms.Label labelR1;
		private System.Windows.Forms.PictureBox pictureBoxLineTop;
		private System.Windows.Forms.PictureBox pictureBoxLineBottom;
		private System.Windows.Forms.Timer timerScrollRate;
		private System.ComponentModel.IContainer components;

		private Bitmap sliderImage;
		private int sliderCenterOffset;
		private Size sliderSize;
		private bool doScroll;
		private bool dontUpdate;

		public ToolOptionsControl()
		{
			InitializeComponent();
			// The knob size and centre offset must be set before init, because paintSlider reads
			// them.
			sliderSize = new Size(7, 26);
			sliderCenterOffset = 3;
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
			this.components = new System.ComponentModel.Container();
			this.sliderR1 = new NumberSlider();
			this.sliderR2 = new NumberSlider();
			this.sliderP = new NumberSlider();
			this.labelR2 = new System.Windows.Forms.Label();
			this.labelP = new System.Windows.Forms.Label();
			this.labelR1 = new System.Windows.Forms.Label();
			this.pictureBoxLineTop = new System.Windows.Forms.PictureBox();
			this.pictureBoxLineBottom = new System.Windows.Forms.PictureBox();
			this.timerScrollRate = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// sliderR1
			// 
			this.sliderR1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sliderR1.Location = new System.Drawing.Point(0, 16);
			this.sliderR1.Name = "sliderR1";
			this.sliderR1.Size = new System.Drawing.Size(168, 26);
			this.sliderR1.TabIndex = 0;
			// 
			// sliderR2
			// 
			this.sliderR2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sliderR2.Location = new System.Drawing.Point(0, 60);
			this.sliderR2.Name = "sliderR2";
			this.sliderR2.Size = new System.Drawing.Size(168, 26);
			this.sliderR2.TabIndex = 1;
			// 
			// sliderP
			// 
			this.sliderP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sliderP.Location = new System.Drawing.Point(0, 103);
			this.sliderP.Name = "sliderP";
			this.sliderP.Size = new System.Drawing.Size(168, 26);
			this.sliderP.TabIndex = 2;
			// 
			// labelR2
			// 
			this.labelR2.BackColor = System.Drawing.Color.Transparent;
			this.labelR2.Location = new System.Drawing.Point(4, 43);
			this.labelR2.Name = "labelR2";
			this.labelR2.Size = new System.Drawing.Size(160, 16);
			this.labelR2.TabIndex = 26;
			this.labelR2.Text = "Rotating Circle\'s Size:";
			// 
			// labelP
			// 
			this.labelP.BackColor = System.Drawing.Color.Transparent;
			this.labelP.Location = new System.Drawing.Point(4, 87);
			this.labelP.Name = "labelP";
			this.labelP.Size = new System.Drawing.Size(160, 16);
			this.labelP.TabIndex = 27;
			this.labelP.Text = "Drawing Point\'s Length:";
			// 
			// labelR1
			// 
			this.labelR1.BackColor = System.Drawing.Color.Transparent;
			this.labelR1.Location = new System.Drawing.Point(4, 0);
			this.labelR1.Name = "labelR1";
			this.labelR1.Size = new System.Drawing.Size(160, 16);
			this.labelR1.TabIndex = 25;
			this.labelR1.Text = "Fixed Circle\'s Size:";
			// 
			// pictureBoxLineTop
			// 
			this.pictureBoxLineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxLineTop.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.pictureBoxLineTop.Location = new System.Drawing.Point(5, 43);
			this.pictureBoxLineTop.Name = "pictureBoxLineTop";
			this.pictureBoxLineTop.Size = new System.Drawing.Size(163, 1);
			this.pictureBoxLineTop.TabIndex = 44;
			this.pictureBoxLineTop.TabStop = false;
			// 
			// pictureBoxLineBottom
			// 
			this.pictureBoxLineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxLineBottom.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.pictureBoxLineBottom.Location = new System.Drawing.Point(5, 87);
			this.pictureBoxLineBottom.Name = "pictureBoxLineBottom";
			this.pictureBoxLineBottom.Size = new System.Drawing.Size(163, 1);
			this.pictureBoxLineBottom.TabIndex = 45;
			this.pictureBoxLineBottom.TabStop = false;
			// 
			// timerScrollRate
			// 
			this.timerScrollRate.Enabled = true;
			this.timerScrollRate.Interval = 50;
			this.timerScrollRate.Tick += new System.EventHandler(this.timerScrollRate_Tick);
			// 
			// ToolOptionsControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pictureBoxLineBottom,
																		  this.pictureBoxLineTop,
																		  this.sliderP,
																		  this.sliderR2,
																		  this.sliderR1,
																		  this.labelR1,
																		  this.labelP,
																		  this.labelR2});
			this.Name = "ToolOptionsControl";
			this.Size = new System.Drawing.Size(168, 128);
			this.Resize += new System.EventHandler(this.ToolOptionsControl_Resize);
			this.Load += new System.EventHandler(this.ToolOptionsControl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void init()
		{	
			sliderR1.OnScroll +=new NumberSlider.ScrollHandler(this.slider_OnScroll);
			sliderR2.OnScroll +=new NumberSlider.ScrollHandler(this.slider_OnScroll);
			sliderP.OnScroll +=new NumberSlider.ScrollHandler(this.slider_OnScroll);
			
			paintSlider();
			sliderR1.setSliderImage(sliderImage);
			sliderR2.setSliderImage(sliderImage);
			sliderP.setSliderImage(sliderImage);


			// One bitmap filled with a single colour serves as the background of all three
			// sliders.
			Bitmap image = new Bitmap(400,100);
			Graphics g = Graphics.FromImage(image);
			g.Clear(Color.FromArgb(180,228,150));		
			g.Dispose();
			sliderR1.setPicture(image);
			sliderR2.setPicture(image);
			sliderP.setPicture(image);




			// Only the rotating circle's range goes below zero; the starting values are 50, 40 and
			// 45.
			sliderR1.setRange(0,200);
			sliderR2.setRange(-200,200);
			sliderP.setRange(0,200);
			sliderR1.setValue(50);
			sliderR2.setValue(40);
			sliderP.setValue(45);

		}

		private void paintSlider()
		{
			sliderImage = paintKnob(sliderSize, sliderCenterOffset);
		}

		/// <summary>
		/// The slider knob: a light bar with a dark outline and a line on its centre pixel.
		/// </summary>
		internal static Bitmap paintKnob(Size size, int centerOffset)
		{
			Bitmap image = new Bitmap(size.Width, size.Height);
			Graphics g = Graphics.FromImage(image);
			g.FillRectangle(Brushes.WhiteSmoke, 0, 0, size.Width - 1, size.Height - 1);
			g.DrawRectangle(Pens.DarkGreen, 0, 0, size.Width - 1, size.Height - 1);
			g.DrawLine(Pens.Black, centerOffset, 3, centerOffset, size.Height - 4);
			g.Dispose();
			return image;
		}

		public void applySettings()
		{
			setValues(SettingsManager.settings.r1,
			          SettingsManager.settings.r2,
			          SettingsManager.settings.p);
			// Applies the loaded values at once instead of waiting for a timer tick, because
			// setValues leaves doScroll unset.
			applyToolOptions();
		}



		public void saveSettings()
		{
			SettingsManager.settings.r1 = sliderR1.getValue();
			SettingsManager.settings.r2 = sliderR2.getValue();
			SettingsManager.settings.p = sliderP.getValue();
		}

		public void disable(bool disabled)
		{
			sliderR1.disable(disabled);
			sliderR2.disable(disabled);
			sliderP.disable(disabled);
		}

		#region Events

		/// <summary>
		/// The scrolled value is not used; the timer reads all three sliders when it applies them.
		/// </summary>
		private void slider_OnScroll(int intValue)
		{
			if (!dontUpdate)
			{
				doScroll = true;
			}
		}

		public void setValues(int r1, int r2, int p)
		{
			dontUpdate = true;
			sliderR1.setValue(r1);
			sliderR2.setValue(r2);
			sliderP.setValue(p);
			dontUpdate = false;
		}

		/// <summary>
		/// Applies any pending scroll and clears the flag, so resetTools runs at most about 20
		/// times a second while a slider is being dragged.
		/// </summary>
		private void timerScrollRate_Tick(object sender, System.EventArgs e)
		{
			if (doScroll)
			{
				applyToolOptions();
				doScroll = false;
			}
		}

		private void applyToolOptions()
		{
			int r1 = sliderR1.getValue();
			int r2 = sliderR2.getValue();
			int p  = sliderP.getValue();
			GraphManager.resetTools(r1,r2,p);
		}


		private void ToolOptionsControl_Resize(object sender, System.EventArgs e)
		{
		}

		private void ToolOptionsControl_Load(object sender, System.EventArgs e)
		{
			// The labels do not set a Font of their own, so they take this 13-pixel bold font from
			// the control.
			this.Font = new Font("Arial", 13, FontStyle.Bold,GraphicsUnit.Pixel);
		}
		#endregion
	}
}
