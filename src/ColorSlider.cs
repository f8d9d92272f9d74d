/*
 * Keeps a gradient picture, a draggable knob label and a numeric box in step as one value slider.
 * Pressing or dragging on the picture or knob moves the knob, converts its position into a value
 * with getSliderValue and writes it to numUpDown. numUpDown_ValueChanged then stores the value,
 * re-places the knob from the value when no drag is active, and raises OnScroll. minValue and
 * maxValue are shared by both mappings. setRange must run before setValue for any value above the
 * designer maximum of 255, since NumericUpDown rejects values outside its limits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    public class ColorSlider : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        protected System.Windows.Forms.NumericUpDown numUpDown;
        protected System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label slider;

        /// <summary>
        /// True from a press on the picture or knob until release; while set, value changes leave
        /// the knob where the mouse put it instead of snapping it to the rounded value.
        /// </summary>
        private bool mouseDown = false;
        /// <summary>
        /// Distance from the knob's left edge to its centre pixel, so the knob centre, not its
        /// edge, marks the position.
        /// </summary>
        private int sliderCenterOffset = 3;
        protected int value;
        private ScrollHandler scrollHandlers;
        /// <summary>
        /// Must match numUpDown's limits; setRange sets both, and until then these 0..240 defaults
        /// differ from the designer maximum of 255.
        /// </summary>
        int maxValue = 240;
        int minValue = 0;

        public ColorSlider()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            init();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
      this.numUpDown = new System.Windows.Forms.NumericUpDown();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.slider = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
      this.SuspendLayout();
      // 
      // numUpDown
      // 
      this.numUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.numUpDown.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.numUpDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.numUpDown.Location = new System.Drawing.Point(174, 4);
      this.numUpDown.Maximum = new System.Decimal(new int[] {
                                                              255,
                                                              0,
                                                              0,
                                                              0});
      this.numUpDown.Name = "numUpDown";
      this.numUpDown.Size = new System.Drawing.Size(42, 18);
      this.numUpDown.TabIndex = 70;
      this.numUpDown.ValueChanged += new System.EventHandler(this.numUpDown_ValueChanged);
      // 
      // pictureBox
      // 
      this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
      this.pictureBox.Location = new System.Drawing.Point(5, 4);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(168, 18);
      this.pictureBox.TabIndex = 68;
      this.pictureBox.TabStop = false;
      this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
      this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
      this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
      // 
      // slider
      // 
      this.slider.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom));
      this.slider.BackColor = System.Drawing.Color.Transparent;
      this.slider.Location = new System.Drawing.Point(68, 0);
      this.slider.Name = "slider";
      this.slider.Size = new System.Drawing.Size(7, 26);
      this.slider.TabIndex = 69;
      this.slider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.control_MouseUp);
      this.slider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.control_MouseMove);
      this.slider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.control_MouseDown);
      // 
      // ColorSlider
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.numUpDown,
                                                                  this.pictureBox,
                                                                  this.slider});
      this.Name = "ColorSlider";
      this.Size = new System.Drawing.Size(200, 26);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColorSlider_MouseMove);
      ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
      this.ResumeLayout(false);

    }
        #endregion

        public event ScrollHandler OnScroll
        {
            add { scrollHandlers += value; }
            remove { scrollHandlers -= value; }
        }

        private void init()
        {
            numUpDown.Font = new Font(this.numUpDown.Font.Name, 15, System.Drawing.GraphicsUnit.Pixel);
            slider.Top = 0;

            setSlider(0);
        }

        public Size getImageSize()
        {
            return this.pictureBox.Size;
        }

        public void setPicture(Image image)
        {
            pictureBox.Image = image;
        }

        // min and max limit the range of numUpDown and pictureBox / slider position
        public void setRange(int min, int max)
        {
            this.minValue = min;
            this.maxValue = max;
            this.numUpDown.Minimum = min;
            this.numUpDown.Maximum = max;
        }

        public void setSliderImage(Bitmap image)
        {
            slider.Image = image;
            setSlider(0);
        }

        public int getValue()
        {
            return (int)this.numUpDown.Value;
        }

        /// <summary>
        /// Calls the handler directly because assigning an equal value raises no ValueChanged, so
        /// the knob and OnScroll listeners update even when the value is unchanged, and run twice
        /// when it does change.
        /// </summary>
        public void setValue(int value)
        {
            numUpDown.Value = value;
            numUpDown_ValueChanged(null, null);
        }

        // sets slider position from value
        private void setSlider(int value)
        {
            // Shifts the value to zero-based so the percentage is taken of the range, not of the
            // raw value.
            value -= this.minValue;
            int range = this.maxValue - this.minValue;

            float percent = (float)value / range;
            // Width - 1, as in getSliderValue. Example: range 0..100, picture at Left 5 and Width
            // 168, value 50 gives 167 * 0.5 rounded to 84, + 5 = 89, so slider.Left becomes 86.
            int left = (int)System.Math.Round((pictureBox.Width - 1) * percent);
            left += pictureBox.Left;
            moveSlider(new Point(left, 1));
        }

        // returns value from slider position
        private int getSliderValue()
        {
            // Inverse of setSlider; continuing its example, Left 86 + 3 - 5 = 84, 84 / 167 is
            // about 0.503, and times range 100 that rounds to 50.
            int position = slider.Left + sliderCenterOffset - pictureBox.Left;
            int width = pictureBox.Width - 1;
            float percent = (float)position / width;

            int range = maxValue - minValue;

            int intValue = (int)System.Math.Round(range * percent);
            intValue += this.minValue;

            return intValue;
        }

        // positions the slider based on mouse position, and sets numUpDown value
        private void moveSliderFromMouse(Point point)
        {
            moveSlider(point);
            // moveSlider clamps the knob to the picture, so the value computed here stays within
            // minValue..maxValue and the assignment stays inside the box's limits.
            numUpDown.Value = getSliderValue();
        }

        // positions the slider taking min and max values into account
        private void moveSlider(Point point)
        {
            // Clamps the knob centre to the picture; when X equals pictureBox.Right both the first
            // and last branch match and the last wins, putting the centre on the last pixel, Right
            // - 1.
            if (point.X >= pictureBox.Left && point.X <= pictureBox.Right)
            {
                slider.Left = point.X - sliderCenterOffset;
            }
            if (point.X < pictureBox.Left)
            {
                slider.Left = pictureBox.Left - sliderCenterOffset;
            }
            if (point.X >= pictureBox.Right)
            {
                slider.Left = pictureBox.Right - 1 - sliderCenterOffset;
            }
            // The vertical mouse position is ignored.
            slider.Top = 0;
        }

        // update slider position and call callback method when numUpDown value changes
        private void numUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            this.value = (int)numUpDown.Value;

            if (!this.mouseDown)
            {
                setSlider(this.value);
            }
            // raise event
            if (scrollHandlers != null)
            {
                // Listeners get the value after every change, whether it came from typing, a drag
                // or setValue.
                scrollHandlers(this.value);
            }
        }

        private void ColorSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                // These coordinates are already relative to this control, unlike in the child
                // handlers, which add the sender's offset.
                moveSliderFromMouse(new Point(e.X, e.Y));
            }
        }

        private void control_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Moves keyboard focus to the number box, so keys then act on the value.
            numUpDown.Focus();

            // Adds the sender's Left and Top to turn child-local mouse coordinates into this
            // control's, the space the pictureBox bounds are in.
            moveSliderFromMouse(new Point(((Control)sender).Left + e.X, ((Control)sender).Top + e.Y));
            // Set only after the first move, so the value change from the click still runs
            // setSlider and snaps the knob to the chosen value; later moves in the drag do not.
            this.mouseDown = true;
        }

        private void control_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.mouseDown)
            {
                moveSliderFromMouse(new Point(((Control)sender).Left + e.X, ((Control)sender).Top + e.Y));
            }
        }

        private void control_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.mouseDown = false;
        }

        /// <summary>
        /// Receives the slider's new value.
        /// </summary>
        public delegate void ScrollHandler(int intValue);
    
    }
}
