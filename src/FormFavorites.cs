/*
 * Dialog over a sorted list of Favorite items that the caller fills through the public
 * listBoxFavorites. Its result tells the caller what to do. OK follows a double-click or Enter and
 * means use the selected item; Yes follows a confirmed Add Pick, with the new name left in
 * favName. Rename and Delete edit the list in place and set listChanged, so the caller knows the
 * items differ from what it supplied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrbitGraph
{
    /// <summary>
    /// Summary description for FormFavorites.
    /// </summary>
    public class FormFavorites : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonAddPick;
        public System.Windows.Forms.ListBox listBoxFavorites;
        private System.Windows.Forms.ContextMenu contextMenuFavorites;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItemRename;
        private System.Windows.Forms.MenuItem menuItemSeparator;

        public string favName = "";
        public bool listChanged = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FormFavorites()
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormFavorites));
      this.listBoxFavorites = new System.Windows.Forms.ListBox();
      this.contextMenuFavorites = new System.Windows.Forms.ContextMenu();
      this.menuItemRename = new System.Windows.Forms.MenuItem();
      this.menuItemSeparator = new System.Windows.Forms.MenuItem();
      this.menuItemDelete = new System.Windows.Forms.MenuItem();
      this.buttonAddPick = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // listBoxFavorites
      // 
      this.listBoxFavorites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
      this.listBoxFavorites.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.listBoxFavorites.ContextMenu = this.contextMenuFavorites;
      this.listBoxFavorites.Location = new System.Drawing.Point(0, 28);
      this.listBoxFavorites.Name = "listBoxFavorites";
      this.listBoxFavorites.Size = new System.Drawing.Size(143, 195);
      this.listBoxFavorites.Sorted = true;
      this.listBoxFavorites.TabIndex = 0;
      this.listBoxFavorites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxFavorites_KeyDown);
      this.listBoxFavorites.DoubleClick += new System.EventHandler(this.listBoxFavorites_DoubleClick);
      // 
      // contextMenuFavorites
      // 
      this.contextMenuFavorites.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.menuItemRename,
                                                                                  this.menuItemSeparator,
                                                                                  this.menuItemDelete});
      // 
      // menuItemRename
      // 
      this.menuItemRename.Index = 0;
      this.menuItemRename.Text = "Rename";
      this.menuItemRename.Click += new System.EventHandler(this.menuItemRename_Click);
      // 
      // menuItemSeparator
      // 
      this.menuItemSeparator.Index = 1;
      this.menuItemSeparator.Text = "-";
      // 
      // menuItemDelete
      // 
      this.menuItemDelete.Index = 2;
      this.menuItemDelete.Text = "Delete";
      this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
      // 
      // buttonAddPick
      // 
      this.buttonAddPick.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonAddPick.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.buttonAddPick.Name = "buttonAddPick";
      this.buttonAddPick.Size = new System.Drawing.Size(144, 24);
      this.buttonAddPick.TabIndex = 1;
      this.buttonAddPick.Text = "Add Pick";
      this.buttonAddPick.Click += new System.EventHandler(this.buttonAddPick_Click);
      // 
      // FormFavorites
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(144, 237);
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                  this.buttonAddPick,
                                                                  this.listBoxFavorites});
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormFavorites";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Picks";
      this.ResumeLayout(false);

    }
        #endregion

        private void delete()
        {
            DialogResult result = MessageBox.Show("Delete selected favorite?", "Delete?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // Any exception here is swallowed, and listChanged is set only after Remove
                    // returns.
                    listBoxFavorites.Items.Remove(listBoxFavorites.SelectedItem);
                    this.listChanged = true;
                }
                catch (Exception)
                {
                }
            }
        }

        private void listBoxFavorites_DoubleClick(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns that result from
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonAddPick_Click(object sender, System.EventArgs e)
        {
            FormRename fr = new FormRename();
            DialogResult result = fr.ShowDialog();

            if (result == DialogResult.OK)
            {

                this.favName = fr.textBoxName.Text;
                // Yes rather than OK, so the caller can tell adding apart from choosing an item.
                this.DialogResult = DialogResult.Yes;
            }
            fr.Dispose();
        }

        private void menuItemDelete_Click(object sender, System.EventArgs e)
        {
            delete();
        }

        private void menuItemRename_Click(object sender, System.EventArgs e)
        {
            FormRename fr = new FormRename();

            try
            {
                // With nothing selected the cast gives null, reading name throws, and the box
                // starts empty.
                fr.textBoxName.Text = ((Favorite)listBoxFavorites.SelectedItem).name;
            }
            catch (Exception)
            {
            }

            DialogResult result = fr.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    Favorite fav = (Favorite)listBoxFavorites.SelectedItem;
                    // Removed and re-added so the sorted list re-sorts and shows the new name that
                    // ToString returns.
                    listBoxFavorites.Items.Remove(fav);
                    fav.name = fr.textBoxName.Text;
                    listBoxFavorites.Items.Add(fav);
                    listChanged = true;
                }
                catch (Exception)
                {
                }
            }
            fr.Dispose();
        }

        private void listBoxFavorites_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                delete();
                return;
            }

            if (e.KeyCode == Keys.Enter)
            {
                // Enter accepts the selection like a double-click.
                this.DialogResult = DialogResult.OK;
            }
        }

    }
}
