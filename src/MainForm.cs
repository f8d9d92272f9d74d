/*
 * Frameless main window that builds the title bar, the drawing pane, three option panes and the
 * button panel, then links them. The button panel gets references to the option panes, and
 * GraphManager gets the drawing pane and the list of panes to hide. On Load, stored settings are
 * read and pushed into the panes and the picks list. On Closing, an unsaved drawing prompts a
 * save, and the panes write their settings back before SettingsManager saves them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    /// <summary>
    /// The program's window, without the system frame: the title bar across the top, the drawing
    /// pane below it, and the option panes and buttons over the drawing's left side.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The demo switch: saves and prints carry a "Demo" mark.
        /// </summary>
        public static bool demo = true;

        private TitleBar titleBar;
        private GraphUserControl graphUserControl;
        private ToolOptionsControl toolOptionsControl;
        private LineOptionsControl lineOptionsControl;
        private ColorSliders colorSliders;
        private ButtonsControl buttonsControl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public MainForm()
        {
            InitializeComponent();

            // This must run after InitializeComponent creates the controls, since the button panel
            // and GraphManager reach the panes only through these references.
            buttonsControl.toolOptionsControl = toolOptionsControl;
            buttonsControl.lineOptionsControl = lineOptionsControl;
            buttonsControl.colorSliders = colorSliders;
            GraphManager.graph = graphUserControl;
            // Only these three panes are toggled by hideTools; the button panel is left out, so it
            // stays on screen.
            GraphManager.toolPanes = new Control[] { toolOptionsControl, lineOptionsControl, colorSliders };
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
      this.titleBar = new OrbitGraph.TitleBar();
      this.graphUserControl = new OrbitGraph.GraphUserControl();
      this.toolOptionsControl = new OrbitGraph.ToolOptionsControl();
      this.lineOptionsControl = new OrbitGraph.LineOptionsControl();
      this.colorSliders = new OrbitGraph.ColorSliders();
      this.buttonsControl = new OrbitGraph.ButtonsControl();
      this.SuspendLayout();
      // 
      // titleBar
      // 
      this.titleBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
      this.titleBar.Name = "titleBar";
      this.titleBar.Size = new System.Drawing.Size(840, 21);
      this.titleBar.TabIndex = 0;
      // 
      // graphUserControl
      // 
      this.graphUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.graphUserControl.Location = new System.Drawing.Point(0, 21);
      this.graphUserControl.Name = "graphUserControl";
      this.graphUserControl.Size = new System.Drawing.Size(840, 539);
      this.graphUserControl.TabIndex = 5;
      // 
      // toolOptionsControl
      // 
      this.toolOptionsControl.Location = new System.Drawing.Point(4, 25);
      this.toolOptionsControl.Name = "toolOptionsControl";
      this.toolOptionsControl.Size = new System.Drawing.Size(168, 128);
      this.toolOptionsControl.TabIndex = 1;
      // 
      // lineOptionsControl
      // 
      this.lineOptionsControl.Location = new System.Drawing.Point(4, 157);
      this.lineOptionsControl.Name = "lineOptionsControl";
      this.lineOptionsControl.Size = new System.Drawing.Size(168, 110);
      this.lineOptionsControl.TabIndex = 2;
      // 
      // colorSliders
      // 
      this.colorSliders.Location = new System.Drawing.Point(4, 271);
      this.colorSliders.Name = "colorSliders";
      this.colorSliders.Size = new System.Drawing.Size(168, 112);
      this.colorSliders.TabIndex = 3;
      // 
      // buttonsControl
      // 
      this.buttonsControl.Location = new System.Drawing.Point(4, 387);
      this.buttonsControl.Name = "buttonsControl";
      this.buttonsControl.Size = new System.Drawing.Size(240, 56);
      this.buttonsControl.TabIndex = 4;
      // 
      // MainForm
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(237)), ((System.Byte)(253)), ((System.Byte)(228)));
      this.ClientSize = new System.Drawing.Size(840, 560);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.titleBar,
                                                                  this.toolOptionsControl,
                                                                  this.lineOptionsControl,
                                                                  this.colorSliders,
                                                                  this.buttonsControl,
                                                                  this.graphUserControl});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "OrbitGraph";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
      this.Load += new System.EventHandler(this.MainForm_Load);
      this.ResumeLayout(false);

    }
        #endregion

        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }

        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Settings load first so that the panes apply the values just read, not their
            // defaults.
            SettingsManager.load();
            toolOptionsControl.applySettings();
            colorSliders.applySettings();
            buttonsControl.loadFavorites();
        }

        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // dirty is set by any drawing step or opened image and cleared by New.
            if (GraphManager.dirty)
            {
                DialogResult result = MessageBox.Show(this, "Save the drawing?", "Save",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // There is no Cancel choice and e.Cancel is never set, so the window closes either
                // way.
                if (result == DialogResult.Yes)
                {
                    buttonsControl.saveDrawing();
                }
            }
            // The panes copy their values into SettingsManager before save writes them, so this
            // order must hold.
            toolOptionsControl.saveSettings();
            colorSliders.saveSettings();
            SettingsManager.save();
        }
    }
}
