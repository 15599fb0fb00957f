using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Warlords3;

namespace W3Editor
{
    public class frmSaveChanges : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListBox lbChanges;
        private Button btSave;
        private Button btCancel;

        /// <summary>
        /// Lists the pending changes. They are written only when the user presses Save.
        /// </summary>
        public frmSaveChanges()
        {
            InitializeComponent();
            lbChanges.Items.AddRange(W3Data.GetChanges<W3Cache>().Select(c => c.State + " " + c.W3Class + ": " + c.Name).ToArray());
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // The changes are copied first, because saving a deletion drops the object from the
            // cache being enumerated.
            foreach (W3Cache change in W3Data.GetChanges<W3Cache>().ToList())
                W3Data.SaveObject(change);
            W3Data.SaveCache();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbChanges = new ListBox();
            this.btSave = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            // 
            // lbChanges
            // 
            this.lbChanges.Location = new Point(12, 12);
            this.lbChanges.Name = "lbChanges";
            this.lbChanges.SelectionMode = SelectionMode.None;
            this.lbChanges.Size = new Size(376, 212);
            this.lbChanges.TabIndex = 0;
            // 
            // btSave
            // 
            this.btSave.DialogResult = DialogResult.OK;
            this.btSave.Location = new Point(12, 236);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(103, 33);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "Save";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(285, 236);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(103, 33);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // frmSaveChanges
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(400, 281);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.lbChanges);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveChanges";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save changes";
            this.ResumeLayout(false);
        }
    }
}
