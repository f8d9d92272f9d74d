/*
 * Shows the program's name and the running assembly's version in a fixed-size dialog with one OK
 * button. The OK button is both the accept and the cancel button, so Enter, Esc and a click on it
 * all close the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    /// <summary>
    /// The program's name and version, opened modal from the title bar's help menu.
    /// </summary>
    public class AboutBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public AboutBox()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because labelVersion does not exist until
            // then; the number is read from the assembly at run time.
            labelVersion.Text = "Version " + typeof(AboutBox).Assembly.GetName().Version;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not from the
            // finalizer.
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
      this.labelName = new System.Windows.Forms.Label();
      this.labelVersion = new System.Windows.Forms.Label();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // labelName
      // 
      this.labelName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.labelName.Location = new System.Drawing.Point(8, 12);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(232, 24);
      this.labelName.TabIndex = 0;
      this.labelName.Text = "OrbitGraph";
      this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labelVersion
      // 
      this.labelVersion.Location = new System.Drawing.Point(8, 40);
      this.labelVersion.Name = "labelVersion";
      this.labelVersion.Size = new System.Drawing.Size(232, 16);
      this.labelVersion.TabIndex = 1;
      this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.buttonOK.Location = new System.Drawing.Point(88, 68);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(72, 24);
      this.buttonOK.TabIndex = 2;
      this.buttonOK.Text = "OK";
      // 
      // AboutBox
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.buttonOK;
      this.ClientSize = new System.Drawing.Size(248, 100);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.buttonOK,
                                                                  this.labelVersion,
                                                                  this.labelName});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutBox";
      this.ShowInTaskbar = false;
      this.Text = "About";
      this.ResumeLayout(false);

    }
        #endregion
    }
}
