namespace OrbitGraph
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ButtonsControl.
	/// </summary>
	public class ButtonsControl : UserControl
	{
		private System.Windows.Forms.Button buttonFavorites;
		private System.Windows.Forms.Button buttonFile;
		private System.Windows.Forms.Button buttonUndo;
		private System.Windows.Forms.Button buttonBackColor;
		private System.Windows.Forms.Button buttonHide;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Windows.Forms.ContextMenu contextMenuFile;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.MenuItem menuItemOpen;
		private System.Windows.Forms.MenuItem menuItemSave;
		private System.Windows.Forms.MenuItem menuItemPrint;
		private System.Windows.Forms.MenuItem menuItemSeparatorSave;
		private System.Windows.Forms.MenuItem menuItemSeparatorOpen;
		private System.Windows.Forms.ColorDialog colorDialog;
		public ToolOptionsControl toolOptionsControl;
		public LineOptionsControl lineOptionsControl;
		public ColorSliders colorSliders;
		private BookmarkManager bookmarks = null;
		private FormFavorites favoritesForm = null;
		private System.ComponentModel.Container components = null;

		public ButtonsControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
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
		///	Required method for Designer support - do not modify 
		///	the contents of this method with the code editor.
		///	</summary>
		private void InitializeComponent()
		{ 
			System.Resources.ResourceManager resources = 
				new System.Resources.ResourceManager(typeof(ButtonsControl));
			this.buttonFavorites = new System.Windows.Forms.Button();
			this.buttonFile = new System.Windows.Forms.Button();
			this.buttonUndo = new System.Windows.Forms.Button();
			this.buttonBackColor = new System.Windows.Forms.Button();
			this.buttonHide = new System.Windows.Forms.Button();
			this.buttonReset = new System.Windows.Forms.Button();
			this.buttonStart = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.contextMenuFile = new System.Windows.Forms.ContextMenu();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemOpen = new System.Windows.Forms.MenuItem();
			this.menuItemSeparatorOpen = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();
			this.menuItemSeparatorSave = new System.Windows.Forms.MenuItem();
			this.menuItemPrint = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// buttonFavorites
			// 
			this.buttonFavorites.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonFavorites.BackgroundImage")));
			this.buttonFavorites.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFavorites.ForeColor = System.Drawing.Color.Black;
			this.buttonFavorites.Location = new System.Drawing.Point(62, 2);
			this.buttonFavorites.Name = "buttonFavorites";
			this.buttonFavorites.Size = new System.Drawing.Size(56, 24);
			this.buttonFavorites.TabIndex = 8;
			this.buttonFavorites.Text = "Picks";
			this.buttonFavorites.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonFavorites_MouseDown);
			// 
			// buttonFile
			// 
			this.buttonFile.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonFile.BackgroundImage")));
			this.buttonFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFile.ForeColor = System.Drawing.Color.Black;
			this.buttonFile.Location = new System.Drawing.Point(2, 2);
			this.buttonFile.Name = "buttonFile";
			this.buttonFile.Size = new System.Drawing.Size(56, 24);
			this.buttonFile.TabIndex = 7;
			this.buttonFile.Text = "File";
			this.buttonFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonFile_MouseDown);
			// 
			// buttonUndo
			// 
			this.buttonUndo.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonUndo.BackgroundImage")));
			this.buttonUndo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonUndo.ForeColor = System.Drawing.Color.Black;
			this.buttonUndo.Location = new System.Drawing.Point(62, 30);
			this.buttonUndo.Name = "buttonUndo";
			this.buttonUndo.Size = new System.Drawing.Size(56, 24);
			this.buttonUndo.TabIndex = 11;
			this.buttonUndo.Text = "Undo";
			this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
			// 
			// buttonBackColor
			// 
			this.buttonBackColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(253)), ((System.Byte)(228)));
			this.buttonBackColor.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonBackColor.BackgroundImage")));
			this.buttonBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBackColor.ForeColor = System.Drawing.Color.Black;
			this.buttonBackColor.Location = new System.Drawing.Point(122, 2);
			this.buttonBackColor.Name = "buttonBackColor";
			this.buttonBackColor.Size = new System.Drawing.Size(116, 24);
			this.buttonBackColor.TabIndex = 9;
			this.buttonBackColor.Text = "Background";
			this.buttonBackColor.Click += new System.EventHandler(this.buttonBackColor_Click);
			// 
			// buttonHide
			// 
			this.buttonHide.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonHide.BackgroundImage")));
			this.buttonHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonHide.ForeColor = System.Drawing.Color.Black;
			this.buttonHide.Location = new System.Drawing.Point(182, 30);
			this.buttonHide.Name = "buttonHide";
			this.buttonHide.Size = new System.Drawing.Size(56, 24);
			this.buttonHide.TabIndex = 13;
			this.buttonHide.Text = "Hide";
			this.buttonHide.Click += new System.EventHandler(this.buttonHide_Click);
			// 
			// buttonReset
			// 
			this.buttonReset.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonReset.BackgroundImage")));
			this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReset.ForeColor = System.Drawing.Color.Black;
			this.buttonReset.Location = new System.Drawing.Point(122, 30);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(56, 24);
			this.buttonReset.TabIndex = 12;
			this.buttonReset.Text = "Reset";
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// buttonStart
			// 
			this.buttonStart.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("buttonStart.BackgroundImage")));
			this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStart.ForeColor = System.Drawing.Color.Black;
			this.buttonStart.Location = new System.Drawing.Point(2, 30);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(56, 24);
			this.buttonStart.TabIndex = 10;
			this.buttonStart.Text = "Start";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FileName = "doc1";
			// 
			// printPreviewDialog
			// 
			this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog.Enabled = true;
			this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
			this.printPreviewDialog.Location = new System.Drawing.Point(355, 10);
			this.printPreviewDialog.MaximumSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog.Name = "printPreviewDialog";
			this.printPreviewDialog.Opacity = 1;
			this.printPreviewDialog.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog.Visible = false;
			// 
			// contextMenuFile
			// 
			this.contextMenuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItemNew,
				this.menuItemOpen,
				this.menuItemSeparatorOpen,
				this.menuItemSave,
				this.menuItemSeparatorSave,
				this.menuItemPrint});
			// 
			// menuItemNew
			// 
			this.menuItemNew.Index = 0;
			this.menuItemNew.Text = "New";
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.Index = 1;
			this.menuItemOpen.Text = "Open";
			this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
			// 
			// menuItemSeparatorOpen
			// 
			this.menuItemSeparatorOpen.Index = 2;
			this.menuItemSeparatorOpen.Text = "-";
			// 
			// menuItemSave
			// 
			this.menuItemSave.Index = 3;
			this.menuItemSave.Text = "Save";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// menuItemSeparatorSave
			// 
			this.menuItemSeparatorSave.Index = 4;
			this.menuItemSeparatorSave.Text = "-";
			// 
			// menuItemPrint
			// 
			this.menuItemPrint.Index = 5;
			this.menuItemPrint.Text = "Print";
			this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
			// 
			// ButtonsControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(253)), ((System.Byte)(228)));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.buttonFavorites,
				this.buttonFile,
				this.buttonUndo,
				this.buttonBackColor,
				this.buttonHide,
				this.buttonReset,
				this.buttonStart});
			this.Name = "ButtonsControl";
			this.Size = new System.Drawing.Size(240, 56);
			this.Load += new System.EventHandler(this.ButtonsControl_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void ButtonsControl_Load(object sender, System.EventArgs e)
		{		
			// GraphManager raises this static event when a drawing reaches its revolution limit,
			// so the panel returns to its idle "Start" state without the user pressing Stop.
			GraphManager.OnMaxRevolutions += new GraphManager.MaxRevolutionsHandler(maxRevolutionsReached);
			// The size is in pixels, so button text keeps the same height whatever the display DPI
			// setting.
			this.Font = new Font("Arial", 13, (FontStyle.Bold), GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Call disable methods to end animation if maximum revolutions are reached.
		/// </summary>
		private void maxRevolutionsReached()
		{
			// Unlike disableTools, this calls toolOptionsControl directly, so that field must be
			// assigned before any animation can reach its limit.
			this.disable(false);
			toolOptionsControl.disable(false);
		}
		
		/// <summary>
		/// Must run before the Picks button is pressed, because showFavorites uses favoritesForm
		/// and bookmarks, which are null until this runs.
		/// </summary>
		public void loadFavorites()
		{
			favoritesForm = new FormFavorites();
			bookmarks = new BookmarkManager();
			bookmarks.loadFavorites();
			foreach (Favorite f in bookmarks.getFavorites())
			{
				favoritesForm.listBoxFavorites.Items.Add(f);
			}
		}

		private void showFavorites()
		{
			// Set before opening the form. If changed it will be set again.
			favoritesForm.listChanged = false;
			DialogResult result = favoritesForm.ShowDialog(this.Parent);

			// User chose to select a favorite.
			if (result == DialogResult.OK)
			{
				Favorite f = (Favorite)favoritesForm.listBoxFavorites.SelectedItem;
				selectFavorite(f);
			}
				// User chose to add a favorite to list.
			else if (result == DialogResult.Yes)
			{
				string s = favoritesForm.favName;
				favoritesForm.listBoxFavorites.Items.Add(addFavorite(s));
			}

			// If list has changed, get items from form and save them to XML file.
			if (favoritesForm.listChanged)
			{
				// The list is copied in its on-screen order, and the whole stored set is replaced
				// with it. This keeps deletions and reordering made in the form.
				Favorite[] list = new Favorite[favoritesForm.listBoxFavorites.Items.Count];
				for (int i = 0; i < favoritesForm.listBoxFavorites.Items.Count; i++)
				{
					list[i] = (Favorite)favoritesForm.listBoxFavorites.Items[i];
				}

				bookmarks.replace(list);
			}
		}

		/// <summary>
		/// Add a new favorite to the list with the specified name.
		/// </summary>
		/// <param name="name"></param>
		/// <returns>Favorite</returns>
		private Favorite addFavorite(string name)
		{
			Favorite f = new Favorite();
			f.staticRadius  = toolOptionsControl.sliderR1.getValue();	
			f.rotatingRadius  = toolOptionsControl.sliderR2.getValue();	
			f.offset 		= toolOptionsControl.sliderP.getValue();		
			f.lineWidth		= lineOptionsControl.sliderLineWidth.getValue();		
			f.maxRevolutions = lineOptionsControl.sliderRevolutions.getValue();	
			f.useDots		= lineOptionsControl.checkBoxDots.Checked;			
			// The colour is stored as one packed ARGB integer. selectFavorite turns it back with
			// Color.FromArgb.
			f.color 		= colorSliders.pictureBoxColor.BackColor.ToArgb();				
			f.name 			= name;
			bookmarks.add(f);
			return f;
		}

		/// <summary>
		/// Select a favorite from the form.
		/// </summary>
		private void selectFavorite(Favorite favorite)
		{
			toolOptionsControl.sliderR1.setValue(favorite.staticRadius);	
			toolOptionsControl.sliderR2.setValue(favorite.rotatingRadius);	
			toolOptionsControl.sliderP.setValue(favorite.offset);	
			lineOptionsControl.sliderLineWidth.setValue(favorite.lineWidth);	
			lineOptionsControl.sliderRevolutions.setValue(favorite.maxRevolutions);
			lineOptionsControl.checkBoxDots.Checked = favorite.useDots;	
			// The colour goes through colorSliders.setColor rather than the picture box, so the
			// sliders and the preview stay in step.
			colorSliders.setColor(Color.FromArgb(favorite.color));
		}

		/// <summary>
		/// Handles showing the popup menu to let the user choose new, open, save, or print. 
		/// Also handles all the opening, saving, and printing of the graph. 
		/// </summary>
		#region File Button Handlers
		private void buttonFile_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Display a popup file list at the location of file button.
			contextMenuFile.Show(buttonFile, new Point(e.X, e.Y));
		}

		/// <summary>
		/// Gets a background color from the color dialog and passes to GraphUserControl to set.
		/// </summary>
		private void buttonBackColor_Click(object sender, System.EventArgs e)
		{
			colorDialog.FullOpen = true;
			// The dialog opens on the current background, so pressing OK without a change keeps
			// it.
			colorDialog.Color = GraphManager.backgroundColor;

			// Set user's background color to that of the color dialog
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				GraphManager.setBackgroundColor(colorDialog.Color);
			}
		}
		#endregion

		/// <summary>
		/// Handles bringing up the filter section between tools and the graph.
		/// </summary>
		#region Hide Button Handler
		private void buttonHide_Click(object sender, System.EventArgs e)
		{
			// Toggles the hiding/showing of the color boxes/labels and buttons.
			toggleHide();
		}
	
		/// <summary>
		/// Hides or shows filter between tool panes and graph.
		/// </summary>
		public void toggleHide()
		{
			// The caption holds the hidden state. "Hide" means the tools are visible now.
			if (buttonHide.Text == "Hide")
			{
				GraphManager.hideTools(true);
				disableFromHide(true);
				buttonHide.Text = "Show";
			}
			else
			{
				GraphManager.hideTools(false);
				disableFromHide(false);
				buttonHide.Text = "Hide";
			}
		}
		#endregion

		/// <summary>
		/// Redraws last line from previous incomplete graph.
		/// </summary>
		#region Undo Button Handler
		private void buttonUndo_Click(object sender, System.EventArgs e)
		{
			GraphManager.undoPrevious();
		}
		#endregion

		/// <summary>
		/// Resets the tools to their original states.
		/// </summary>
		#region Reset Button Handler
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			GraphManager.resetTools();		
		}
		#endregion

		/// <summary>
		/// Clears the drawing pane by calling the method in GraphUserControl and resetting
		/// the background to white.
		/// </summary>
		#region Menu Item Handlers
		private void menuItemNew_Click(object sender, System.EventArgs e)
		{	
			GraphManager.newGraph();
			// A new graph always starts on opaque white, whatever background was set before.
			GraphManager.setBackgroundColor(Color.FromArgb(255, 255, 255));
		}

		/// <summary>
		/// Uses the open file dialog to get an image file and passes the image to GraphUserControl 
		/// to draw.
		/// </summary>
		private void menuItemOpen_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog.CheckFileExists = true;
			this.openFileDialog.ValidateNames = true;
			this.openFileDialog.AddExtension = true;
			this.openFileDialog.DefaultExt = "png";
			this.openFileDialog.Filter = 
				"Png files (*.png)|*.png|" +
				"Jpg files (*.jpg)|*.jpg|" + 
				"Bitmap files (*.bmp)|*.bmp|" + 
				"Gif files (*.gif)|*.gif";
			this.openFileDialog.FileName = "";

			// Show file open dialog, open file and pass to GraphUserControl
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				FileStream fs = new FileStream ( openFileDialog.FileName, FileMode.Open, FileAccess.Read);
				try
				{
					// The image is decoded from the stream and then cast to Bitmap. The filter offers
					// png, jpg, bmp and gif. GDI+ may read the stream until the image is drawn, so it
					// is closed after that.
					Bitmap bmp = (Bitmap)System.Drawing.Image.FromStream(fs);
					GraphManager.openImage(bmp);
					bmp.Dispose();
				}
				catch (ArgumentException)
				{
					MessageBox.Show(this, "The file is not an image that can be opened.", "Open",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					fs.Close();
				}
			}
		}

		public void saveDrawing()
		{
			// Before showing save dialog check for transparency
			DialogResult transResult = MessageBox.Show (this, "Save with transparent background?", "Transparency", 
										MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			// The question is asked before the file dialog. Only Yes gives a transparent
			// background, and No or closing the box keeps it opaque.
			bool withTransparency = false;
			if (transResult == System.Windows.Forms.DialogResult.Yes)
			{
				withTransparency = true;
			}

			// Show filter options but only allow png.
			saveFileDialog.OverwritePrompt = true;
			this.saveFileDialog.ValidateNames = true;
			this.saveFileDialog.AddExtension = true;
			this.saveFileDialog.DefaultExt = "png";
			// Only PNG is offered, which matches the format used in the save below.
			this.saveFileDialog.Filter = "Png files (*.png)|*.png";
			this.saveFileDialog.FileName = "";

			// Show file save dialog.
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Convert the backbuffer to an image.
				Bitmap bmp;
				// MainForm.demo selects which image GraphManager hands back, for both saving and
				// printing.
				if(MainForm.demo)
				{
					bmp = GraphManager.getSaveDemoImage(withTransparency);
				}
				else
				{
					bmp = GraphManager.getSaveImage(withTransparency);
				}
				
				// Save the image as a PNG image.
				bmp.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);

				// reset that drawing needs to be saved
				GraphManager.dirty = false;
	
			}
		}
		private void menuItemSave_Click(object sender, System.EventArgs e)
		{
			saveDrawing();
		}
		
		private void menuItemPrint_Click(object sender, System.EventArgs e)
		{
			// A new preview dialog and PrintDocument are built on each print, replacing the
			// designer-created dialog.
			printPreviewDialog = new PrintPreviewDialog();
			System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
			pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);
			printPreviewDialog.StartPosition = FormStartPosition.CenterScreen;
			printPreviewDialog.Size = new Size(500, 550);
			printPreviewDialog.Document = pd;
			
			// Show print dialog.
			printPreviewDialog.ShowDialog();
			pd.Dispose();
			printPreviewDialog.Dispose();
		}

		private void pd_PrintPage (Object sender, System.Drawing.Printing.PrintPageEventArgs ev)
		{
			Graphics g = ev.Graphics;
			
			// Convert the backbuffer to an image and print it.
			if(MainForm.demo)
			{
				// The image is drawn at its own pixel size from the page origin, not scaled to the
				// page. Printing always uses a non-transparent image.
				g.DrawImageUnscaled(GraphManager.getSaveDemoImage(false), 0, 0);
			}
			else
			{
				g.DrawImageUnscaled(GraphManager.getSaveImage(false), 0, 0);
			}
		}

		#endregion

		#region Favorite Button Handlers
		private void buttonFavorites_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Show the popup list of favorite settings.
			showFavorites();
		}
		#endregion

		#region Start Button Handler
		/// <summary>
		/// Handled start and stop of the animation.
		/// </summary>
		private void buttonStart_Click(object sender, System.EventArgs e)
		{
			toggleDrawing();
		}

		/// <summary>
		/// Start or stop the animation.
		/// </summary>
		public void toggleDrawing()
		{
			// The button's caption is the animation state: "Start" means idle, "Stop" means
			// running. Tools are locked before the animation starts and unlocked only after it has
			// stopped, so settings never change mid-drawing. Any other caption does nothing.
			if (buttonStart.Text == "Start")
			{
				disableTools(true);
				GraphManager.startAnimation();
			}
			else if (buttonStart.Text == "Stop")
			{
				GraphManager.stopAnimation();
				disableTools(false);
			}
		}
		#endregion

		#region Disable Handlers
		/// <summary>
		/// Called with true when drawing starts and false when it stops. The panel's own buttons
		/// are switched first, so they change even if the options control call below fails.
		/// </summary>
		public void disableTools(bool disabled)
		{
			this.disable(disabled);
			
			// Disable tools from being set while animating.
			try
			{
				// toolOptionsControl is a public field set from outside. Until it is assigned,
				// this call throws, and the exception is ignored.
				toolOptionsControl.disable(disabled);
			}
				// Will cause exception if options control has not been loaded yet.
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Start is never disabled here, because while animating it is the Stop button. Hide is
		/// locked too, so tools cannot be hidden mid-drawing.
		/// </summary>
		private void disable(bool disabled)
		{
			if (disabled)
			{
				buttonStart.Text = "Stop";
			}
			else
			{
				buttonStart.Text = "Start";
			}

			buttonFile.Enabled = !disabled;
			buttonFavorites.Enabled = !disabled;
			buttonBackColor.Enabled = !disabled;
			buttonUndo.Enabled = !disabled;
			buttonReset.Enabled = !disabled;
			buttonHide.Enabled = !disabled;
			
		}

		// Disable some tools while in hide, since hide filter interfers with operations
		// if allowed to function while tools are hidden.
		private void disableFromHide(bool disabled)
		{
			// This is the reverse of disable: Start is locked and Hide stays enabled, since Hide
			// is the only way back to "Show".
			buttonStart.Enabled = !disabled;
			buttonFile.Enabled = !disabled;
			buttonFavorites.Enabled = !disabled;
			buttonBackColor.Enabled = !disabled;
			buttonUndo.Enabled = !disabled;
			buttonReset.Enabled = !disabled;
			toolOptionsControl.disable(disabled);
		}
		#endregion

	}
}
