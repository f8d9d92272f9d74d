/*
 * Resizable help window holding one read-only, multi-line text box that fills the form and scrolls
 * vertically. The text explains each slider, option and button. The form keeps no state and
 * handles no events of its own.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    /// <summary>
    /// What each control of the window does, opened modeless from the title bar's help menu.
    /// </summary>
    public class HelpBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBoxHelp;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public HelpBox()
        {
            InitializeComponent();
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
      this.textBoxHelp = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // textBoxHelp
      // 
      this.textBoxHelp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(253)), ((System.Byte)(228)));
      this.textBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxHelp.Multiline = true;
      this.textBoxHelp.Name = "textBoxHelp";
      this.textBoxHelp.ReadOnly = true;
      this.textBoxHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxHelp.TabIndex = 0;
      this.textBoxHelp.Text =
        "A circle rolls around a fixed circle, and a point at a distance from the rolling " +
        "circle's centre draws a curve.\r\n\r\n" +
        "Fixed Circle's Size: the size of the circle in the middle.\r\n" +
        "Rotating Circle's Size: the size of the rolling circle. Below 0 it rolls outside " +
        "the fixed circle.\r\n" +
        "Drawing Point's Length: the point's distance from the rolling circle's centre.\r\n\r\n" +
        "Line Width: the width of the line, or the size of the dots.\r\n" +
        "Revolutions: how many times the circle goes around before the drawing stops.\r\n" +
        "Dots: draws dots instead of a line.\r\n\r\n" +
        "H, S, B: the hue, saturation and brightness of the drawing colour. Click the " +
        "colour box to choose a colour.\r\n\r\n" +
        "File: New clears the drawing, Open puts a picture under it, Save writes it as a " +
        "PNG picture, Print prints it.\r\n" +
        "Picks: your saved settings. Add Pick saves the current ones; double-click a pick " +
        "to use it; right-click to rename or delete it.\r\n" +
        "Background: the colour behind the drawing.\r\n" +
        "Start / Stop: starts or stops the drawing.\r\n" +
        "Undo: takes back what the last Start drew.\r\n" +
        "Reset: puts the rolling circle back at its start.\r\n" +
        "Hide / Show: hides the option panes to show the whole drawing.\r\n\r\n" +
        "Drag the title bar to move the window. Its buttons give this help and About, " +
        "minimise the window and close it.";
      // 
      // HelpBox
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(537, 433);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.textBoxHelp});
      this.Name = "HelpBox";
      this.Text = "Help";
      this.ResumeLayout(false);

    }
        #endregion
    }
}
