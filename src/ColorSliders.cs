/*
 * Builds an HSB colour picker from three ColorSlider controls for hue (0..360), saturation and
 * brightness (0..100). A change on any slider runs getColor, which rescales all three to the
 * 0..240 scale ColorUtil uses and converts them to RGB. It repaints the saturation and brightness
 * gradients when the hue moved and shows the colour in the swatch. Unless dontUpdate is set, it
 * also publishes the colour to GraphManager.spiroColor and ColorChanged. Callers that set several
 * sliders raise dontUpdate around all but the last, so a single colour is published. Gradient
 * bitmaps come from drawImage, which reads sliderPictureSize and baseHue.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    public partial class ColorSliders : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        public System.Windows.Forms.PictureBox pictureBoxColor;
        private System.Windows.Forms.ColorDialog colorDialog;
        private ColorSlider sliderH;
        private ColorSlider sliderS;
        private ColorSlider sliderB;

        private Bitmap sliderImage;
        /// <summary>
        /// Number of steps in the 0..240 HSB scale; drawImage draws one band per step.
        /// </summary>
        private int maxValue ;
        private int minValue ;
        private int sliderCenterOffset ;
        private Size sliderSize ;
        private Size sliderPictureSize;
        /// <summary>
        /// Width of one gradient band, recomputed by each drawImage call.
        /// </summary>
        private float increment;
        /// <summary>
        /// Hue on the 0..240 scale that the saturation and brightness gradients are drawn with;
        /// getColor keeps it equal to the current hue.
        /// </summary>
        public int baseHue;
        /// <summary>
        /// While true, getColor updates the swatch but does not publish the colour.
        /// </summary>
        private bool dontUpdate;
        private ColorChangeHandler colorChangeHandlers;
        private System.Drawing.Color color;

        public ColorSliders()
        {
            InitializeComponent();
            maxValue = 240;
            minValue = 0;
            sliderSize = new Size(7, 26);
            sliderCenterOffset = 3;
            init();
        }

        private void paintSlider()
        {
            sliderImage = ToolOptionsControl.paintKnob(sliderSize, sliderCenterOffset);
        }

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
        private void InitializeComponent() {
      this.sliderH = new OrbitGraph.ColorSlider();
      this.sliderS = new OrbitGraph.ColorSlider();
      this.sliderB = new OrbitGraph.ColorSlider();
      this.pictureBoxColor = new System.Windows.Forms.PictureBox();
      this.colorDialog = new System.Windows.Forms.ColorDialog();
      this.SuspendLayout();
      // 
      // sliderH
      // 
      this.sliderH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.sliderH.Location = new System.Drawing.Point(0, 16);
      this.sliderH.Name = "sliderH";
      this.sliderH.Size = new System.Drawing.Size(132, 26);
      this.sliderH.TabIndex = 0;
      // 
      // sliderS
      // 
      this.sliderS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.sliderS.Location = new System.Drawing.Point(0, 48);
      this.sliderS.Name = "sliderS";
      this.sliderS.Size = new System.Drawing.Size(132, 26);
      this.sliderS.TabIndex = 1;
      // 
      // sliderB
      // 
      this.sliderB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.sliderB.Location = new System.Drawing.Point(0, 80);
      this.sliderB.Name = "sliderB";
      this.sliderB.Size = new System.Drawing.Size(132, 26);
      this.sliderB.TabIndex = 2;
      // 
      // pictureBoxColor
      // 
      this.pictureBoxColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.pictureBoxColor.Location = new System.Drawing.Point(4, 0);
      this.pictureBoxColor.Name = "pictureBoxColor";
      this.pictureBoxColor.Size = new System.Drawing.Size(100, 10);
      this.pictureBoxColor.TabIndex = 3;
      this.pictureBoxColor.TabStop = false;
      this.pictureBoxColor.Click += new System.EventHandler(this.pictureBoxColor_Click);
      // 
      // ColorSliders
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.pictureBoxColor,
                                                                  this.sliderB,
                                                                  this.sliderS,
                                                                  this.sliderH});
      this.Name = "ColorSliders";
      this.Size = new System.Drawing.Size(132, 112);
      this.Resize += new System.EventHandler(this.ColorSliders_Resize);
      this.ResumeLayout(false);

    }
        #endregion

        public event ColorChangeHandler ColorChanged
        {
            add { colorChangeHandlers += value; }
            remove { colorChangeHandlers -= value; }
        }

        private void init()
        {
            sliderH.OnScroll += new OrbitGraph.ColorSlider.ScrollHandler(slider_OnScroll);
            sliderS.OnScroll += new OrbitGraph.ColorSlider.ScrollHandler(slider_OnScroll);
            sliderB.OnScroll += new OrbitGraph.ColorSlider.ScrollHandler(slider_OnScroll);


            // One knob bitmap is shared by all three sliders.
            paintSlider();

            sliderH.setSliderImage(sliderImage);
            sliderS.setSliderImage(sliderImage);
            sliderB.setSliderImage(sliderImage);

            // drawImage sizes its bitmap from this, so it is set before the gradients are drawn.
            this.sliderPictureSize = sliderH.Size;
            sliderH.setPicture(drawImage(ColorUtil.HSB.hue));
            sliderS.setPicture(drawImage(ColorUtil.HSB.saturation));
            sliderB.setPicture(drawImage(ColorUtil.HSB.brightness));

            // Ranges are set before values because hue 360 is above the numeric box's designer
            // maximum of 255.
            sliderH.setRange(0, 360);
            sliderS.setRange(0, 100);
            sliderB.setRange(0, 100);

            // Each setValue raises OnScroll while dontUpdate is false, so construction already
            // publishes a colour.
            sliderH.setValue(0);
            sliderS.setValue(100);
            sliderB.setValue(50);

        }

        public void applySettings()
        {
            // Hue and saturation are set silently; brightness is set after dontUpdate is cleared,
            // so its setValue publishes once with all three stored values, even if brightness did
            // not change.
            dontUpdate = true;
            sliderH.setValue(SettingsManager.settings.drawColorH);
            sliderS.setValue(SettingsManager.settings.drawColorS);
            dontUpdate = false;

            sliderB.setValue(SettingsManager.settings.drawColorB);
        }

        public void saveSettings()
        {
            SettingsManager.settings.drawColorH = sliderH.getValue();
            SettingsManager.settings.drawColorS = sliderS.getValue();
            SettingsManager.settings.drawColorB = sliderB.getValue();
        }

        private void slider_OnScroll(int intValue)
        {
            getColor();
        }

        private void getColor()
        {
            // Example: hue 180, saturation 100 and brightness 50 become 120, 240 and 120 on the
            // 0..240 scale.
            float d = sliderH.getValue() / 360f;
            int hue = (int)System.Math.Round(240 * d);

            int sat = (int)System.Math.Round(sliderS.getValue() * 0.01 * 240);

            int bright = (int)System.Math.Round(sliderB.getValue() * 0.01 * 240);

            color = ColorUtil.HSBtoRGB(hue, sat, bright);
            // Redrawing two 241-band gradients is skipped unless the hue moved.
            if (this.baseHue != hue)
            {
                this.baseHue = hue;
                //change the color of saturation and brightness slider image
                sliderS.setPicture(drawImage(ColorUtil.HSB.saturation));
                sliderB.setPicture(drawImage(ColorUtil.HSB.brightness));
            }

            pictureBoxColor.BackColor = this.color;

            if (!this.dontUpdate)
            {
                setSpiroColor();
            }

        }

        public void setColor(Color newColor)
        {
            this.dontUpdate = true;
            // GetHue gives degrees 0..360, and GetSaturation and GetBrightness give 0..1 HSL
            // values, truncated here; pure red gives 0, 100 and 50.
            sliderH.setValue((int)newColor.GetHue());
            sliderS.setValue((int)(newColor.GetSaturation() * 100));
            sliderB.setValue((int)(newColor.GetBrightness() * 100));
              this.dontUpdate = false;
            // Published once, after all three sliders hold the new colour.
            setSpiroColor();
        }

        private void setSpiroColor()
        {
            GraphManager.spiroColor = color;
            if (colorChangeHandlers != null)
            {
                colorChangeHandlers(color);
            }
        }

        //paint image with color spectrum
        private Bitmap drawImage(ColorUtil.HSB hsb)
        {
            Bitmap image = new Bitmap(sliderPictureSize.Width, sliderPictureSize.Height);
            Graphics g = System.Drawing.Graphics.FromImage(image);

            // Band width is width / 240 rounded to two places; a 168-pixel picture gives 0.7, so
            // bands 0..240 cover x from 0 to 168.7.
            increment = (float)System.Math.Round(sliderPictureSize.Width / ((float)maxValue), 2);
            // Starting values are the current base hue, full saturation and middle brightness;
            // only the channel chosen by hsb then follows i from 0 to 240.
            int h = baseHue;
            int s = 240;
            int b = 120;

            for (int i = 0; i <= maxValue; i++)
            {
                //do not change baseHue
                if (hsb == ColorUtil.HSB.hue)
                {
                    // The hue gradient runs through the whole 0..240 hue circle, independent of
                    // baseHue.
                    h = i;
                }
                //change saturation
                else if (hsb == ColorUtil.HSB.saturation)
                {
                    s = i;
                }
                //change brightness
                else if (hsb == ColorUtil.HSB.brightness)
                {
                    b = i;
                }

                Color color = ColorUtil.HSBtoRGB(h, s, b);
                RectangleF rect = new RectangleF(increment * i, 0, increment, image.Height);
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
                g.FillRectangle(brush, rect);
                brush.Dispose();
            }
            g.Dispose();

            return image;
        }

        private void ColorSliders_Resize(object sender, System.EventArgs e)
        {
            // Takes the picture box size, not the whole slider's, and redraws all three gradients
            // at that size.
            this.sliderPictureSize = sliderH.getImageSize();
            sliderH.setPicture(drawImage(ColorUtil.HSB.hue));
            sliderS.setPicture(drawImage(ColorUtil.HSB.saturation));
            sliderB.setPicture(drawImage(ColorUtil.HSB.brightness));
        }

        private void pictureBoxColor_Click(object sender, System.EventArgs e)
        {

            colorDialog.FullOpen = true;
            // Opens on the current colour; only OK applies the choice, through setColor.
            colorDialog.Color = color;
            if (colorDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                setColor(this.colorDialog.Color);
            }
        }

        /// <summary>
        /// Receives the newly published colour.
        /// </summary>
        public delegate void ColorChangeHandler(Color color);

    }
}
