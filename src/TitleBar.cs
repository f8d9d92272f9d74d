/*
 * Draws a custom title bar from image strips and small picture-box buttons, and drives its parent
 * form from them. A mouse press on any of the three strips starts a drag: MouseDown stores where
 * the press happened, each MouseMove moves ParentForm so that point stays under the cursor, and
 * MouseUp ends the drag. The buttons show hover and press feedback by drawing an outlined copy of
 * their background image into Image, and setNormalButton removes and disposes that copy again. The
 * help button opens a context menu whose entries open the About and Help windows.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    public class TitleBar : System.Windows.Forms.UserControl
    {
		private System.Windows.Forms.PictureBox pictureBoxR;
		private System.Windows.Forms.PictureBox pictureBoxL;
		private System.Windows.Forms.PictureBox pictureBoxMain;
		private System.Windows.Forms.PictureBox buttonClose;
        private System.Windows.Forms.PictureBox buttonMin;
		private System.Windows.Forms.PictureBox buttonHelp;
		private System.Windows.Forms.ContextMenu helpMenu;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.PictureBox buttonMax;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public TitleBar()
        {
            // This call is required by the Windows.Forms Designer.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TitleBar));
			this.pictureBoxMain = new System.Windows.Forms.PictureBox();
			this.pictureBoxR = new System.Windows.Forms.PictureBox();
			this.pictureBoxL = new System.Windows.Forms.PictureBox();
			this.buttonClose = new System.Windows.Forms.PictureBox();
			this.buttonMin = new System.Windows.Forms.PictureBox();
			this.buttonHelp = new System.Windows.Forms.PictureBox();
			this.helpMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.buttonMax = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBoxMain
			// 
			this.pictureBoxMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxMain.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("pictureBoxMain.BackgroundImage")));
			this.pictureBoxMain.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBoxMain.Image")));
			this.pictureBoxMain.Location = new System.Drawing.Point(3, 0);
			this.pictureBoxMain.Name = "pictureBoxMain";
			this.pictureBoxMain.Size = new System.Drawing.Size(402, 21);
			this.pictureBoxMain.TabIndex = 6;
			this.pictureBoxMain.TabStop = false;
			this.pictureBoxMain.DoubleClick += new System.EventHandler(this.titleBar_DoubleClick);
			this.pictureBoxMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseUp);
			this.pictureBoxMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseMove);
			this.pictureBoxMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseDown);
			// 
			// pictureBoxR
			// 
			this.pictureBoxR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxR.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("pictureBoxR.BackgroundImage")));
			this.pictureBoxR.Location = new System.Drawing.Point(405, 0);
			this.pictureBoxR.Name = "pictureBoxR";
			this.pictureBoxR.Size = new System.Drawing.Size(10, 21);
			this.pictureBoxR.TabIndex = 7;
			this.pictureBoxR.TabStop = false;
			this.pictureBoxR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseUp);
			this.pictureBoxR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseMove);
			this.pictureBoxR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseDown);
			// 
			// pictureBoxL
			// 
			this.pictureBoxL.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("pictureBoxL.BackgroundImage")));
			this.pictureBoxL.Name = "pictureBoxL";
			this.pictureBoxL.Size = new System.Drawing.Size(3, 21);
			this.pictureBoxL.TabIndex = 8;
			this.pictureBoxL.TabStop = false;
			this.pictureBoxL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseUp);
			this.pictureBoxL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseMove);
			this.pictureBoxL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseDown);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonClose.BackgroundImage")));
			this.buttonClose.Location = new System.Drawing.Point(395, 2);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(16, 16);
			this.buttonClose.TabIndex = 11;
			this.buttonClose.TabStop = false;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			this.buttonClose.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.buttonClose.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.buttonClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_MouseMove);
			this.buttonClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
			this.buttonClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
			// 
			// buttonMin
			// 
			this.buttonMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMin.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonMin.BackgroundImage")));
			this.buttonMin.Location = new System.Drawing.Point(378, 2);
			this.buttonMin.Name = "buttonMin";
			this.buttonMin.Size = new System.Drawing.Size(16, 16);
			this.buttonMin.TabIndex = 10;
			this.buttonMin.TabStop = false;
			this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
			this.buttonMin.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.buttonMin.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.buttonMin.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_MouseMove);
			this.buttonMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
			this.buttonMin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonHelp.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonHelp.BackgroundImage")));
			this.buttonHelp.Location = new System.Drawing.Point(361, 2);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(16, 16);
			this.buttonHelp.TabIndex = 9;
			this.buttonHelp.TabStop = false;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			this.buttonHelp.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.buttonHelp.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.buttonHelp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_MouseMove);
			this.buttonHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
			this.buttonHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
			// 
			// helpMenu
			// 
			this.helpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemHelp,
																					 this.menuItemAbout});
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 0;
			this.menuItemHelp.Text = "Help";
			this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 1;
			this.menuItemAbout.Text = "About";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// buttonMax
			// 
			this.buttonMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonMax.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonMax.BackgroundImage")));
			this.buttonMax.Location = new System.Drawing.Point(378, 2);
			this.buttonMax.Name = "buttonMax";
			this.buttonMax.Size = new System.Drawing.Size(16, 16);
			this.buttonMax.TabIndex = 12;
			this.buttonMax.TabStop = false;
			this.buttonMax.Click += new System.EventHandler(this.buttonMax_Click);
			this.buttonMax.MouseEnter += new System.EventHandler(this.button_MouseEnter);
			this.buttonMax.MouseLeave += new System.EventHandler(this.button_MouseLeave);
			this.buttonMax.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button_MouseMove);
			this.buttonMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
			this.buttonMax.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
			// 
			// TitleBar
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonMin,
																		  this.buttonClose,
																		  this.buttonMax,
																		  this.buttonHelp,
																		  this.pictureBoxL,
																		  this.pictureBoxR,
																		  this.pictureBoxMain});
			this.Name = "TitleBar";
			this.Size = new System.Drawing.Size(416, 21);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Copies BackgroundImage so the original bitmap is never drawn on, and frames the copy
		/// with a 1-pixel black square from 0 to 15, the edge of a 16x16 button. setNormalButton
		/// runs before the assignment so the previous overlay is disposed and repeated MouseMove
		/// events do not pile up bitmaps.
		/// </summary>
		private void overButton(PictureBox picBox)
		{
			Image image = new Bitmap(picBox.BackgroundImage);
			Graphics g = Graphics.FromImage(image);
			Pen pen = new Pen(Color.Black,1);
			g.DrawRectangle(pen,0,0,15,15);
			g.Dispose();
			pen.Dispose();
			setNormalButton(picBox);
			picBox.Image=image;
		}
		/// <summary>
		/// Same as overButton but with a white frame, shown while the left mouse button is held on
		/// the button.
		/// </summary>
		private void selectingButton(PictureBox picBox)
		{
			Image image = new Bitmap(picBox.BackgroundImage);
			Graphics g = Graphics.FromImage(image);
			Pen pen = new Pen(Color.White,1);
			g.DrawRectangle(pen,0,0,15,15);
			g.Dispose();
			pen.Dispose();
			setNormalButton(picBox);
			picBox.Image=image;
		}
		/// <summary>
		/// Clearing Image lets the plain BackgroundImage show again. Disposing the removed bitmap
		/// is sound here because the designer sets no Image on the buttons, so only overButton or
		/// selectingButton could have put one there.
		/// </summary>
		private void setNormalButton(PictureBox picBox)
		{
			Image image = picBox.Image;
			picBox.Image=null;
			if (image != null)
			{
				image.Dispose();
			}
		}
		
		private void toggleMaximize()
		{
		}

		#region Events

		Point titleBarStartPosition;
		bool titleBarSelected = false;
		private void titleBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			titleBarSelected = true;
			// Adds the TitleBar's position in its parent, the strip's position in the TitleBar and
			// the press point inside the strip. For example, a TitleBar at 0 with a press at e.X
			// 50 on pictureBoxMain (Left 3) stores 53, and a later cursor at screen X 553 puts the
			// form's Left at 500.
			titleBarStartPosition.X = this.Left + ((Control)sender).Left + e.X;
			titleBarStartPosition.Y = this.Top + ((Control)sender).Top + e.Y;
		}

		private void titleBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The flag is set only by a press on one of the strips, so movement without a press
			// never moves the form.
			if (titleBarSelected)
			{
				int X = Cursor.Position.X - titleBarStartPosition.X;
				int Y = Cursor.Position.Y - titleBarStartPosition.Y;
				ParentForm.Location = new Point(X,Y);
			}
		}

		private void titleBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			titleBarSelected=false;
		}

		private void titleBar_DoubleClick(object sender, System.EventArgs e)
		{
		}
		private void button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button==MouseButtons.Left)
			{
				selectingButton((PictureBox)sender);

			}
		}

		private void button_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The rectangle matches the 16x16 button. While a button is held the control keeps
			// receiving moves outside itself, so dragging off the button returns it to normal.
			Rectangle rect = new Rectangle (0,0,16,16);
			if (rect.Contains(e.X,e.Y))
			{
				if (e.Button==MouseButtons.Left)
				{
					selectingButton((PictureBox)sender);
				}
				else
				{
					overButton((PictureBox)sender);
				}
			}
			else
			{
				setNormalButton((PictureBox)sender);
			}
		}

		private void button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the look is reset here; the Click event that performs the action arrives
			// separately.
			setNormalButton((PictureBox)sender);
		}

		private void button_MouseEnter(object sender, System.EventArgs e)
		{
			overButton((PictureBox)sender);
			
		}

		private void button_MouseLeave(object sender, System.EventArgs e)
		{
			setNormalButton((PictureBox)sender);
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// An offset of 16 opens the menu at the button's right edge, level with its top.
			helpMenu.Show(buttonHelp,new Point(16,0));
		}

		private void buttonMin_Click(object sender, System.EventArgs e)
		{
			ParentForm.WindowState = FormWindowState.Minimized;
		}

		private void buttonMax_Click(object sender, System.EventArgs e)
		{
			toggleMaximize();
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			ParentForm.Close();
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			AboutBox box = new AboutBox();
			box.StartPosition = FormStartPosition.CenterParent;
			// ShowDialog blocks until the box closes, and a form shown this way is not disposed on
			// close, so Dispose follows.
			box.ShowDialog(this);
			box.Dispose();
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
            HelpBox h = new HelpBox();
			h.StartPosition = FormStartPosition.CenterScreen;
			h.Size = new Size(545,460);
			// Show returns at once, so the window stays open alongside the main form.
			h.Show();
		}

		#endregion
	}
}
