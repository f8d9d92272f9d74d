/*
 * Modal name prompt with one empty text box and OK and Cancel buttons, whose DialogResult values
 * close the form; Enter maps to OK and Esc to Cancel. The form checks nothing about what is typed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    /// <summary>
    /// Asks for a pick's name. The caller reads textBoxName after DialogResult.OK.
    /// </summary>
    public class FormRename : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public so the caller can preset the text before showing the form and read it after
        /// ShowDialog returns OK; an empty name passes through as typed.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FormRename()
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
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // textBoxName
      // 
      this.textBoxName.Location = new System.Drawing.Point(8, 8);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new System.Drawing.Size(200, 20);
      this.textBoxName.TabIndex = 0;
      this.textBoxName.Text = "";
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.buttonOK.Location = new System.Drawing.Point(56, 36);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(72, 24);
      this.buttonOK.TabIndex = 1;
      this.buttonOK.Text = "OK";
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.buttonCancel.Location = new System.Drawing.Point(136, 36);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(72, 24);
      this.buttonCancel.TabIndex = 2;
      this.buttonCancel.Text = "Cancel";
      // 
      // FormRename
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(216, 68);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.buttonCancel,
                                                                  this.buttonOK,
                                                                  this.textBoxName});
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormRename";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Pick Name";
      this.ResumeLayout(false);

    }
        #endregion
    }
}
