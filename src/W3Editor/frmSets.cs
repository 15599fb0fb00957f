using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Warlords3;

namespace W3Editor
{
    public class frmSets : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvSets;
        private DataGridViewTextBoxColumn cName;
        private DataGridViewComboBoxColumn cType;
        private DataGridViewTextBoxColumn cSign;
        private DataGridViewTextBoxColumn cPrefix;
        private DataGridViewCheckBoxColumn cActive;
        private Button btOK;

        /// <summary>
        /// Rows added, edited or deleted in the grid change the given list itself.
        /// </summary>
        public frmSets(List<GameSet> sets)
        {
            InitializeComponent();
            cType.Items.AddRange(Enum.GetValues(typeof(GameObjects)).Cast<object>().ToArray());
            dgvSets.DataSource = new BindingList<GameSet>(sets);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvSets = new DataGridView();
            this.cName = new DataGridViewTextBoxColumn();
            this.cType = new DataGridViewComboBoxColumn();
            this.cSign = new DataGridViewTextBoxColumn();
            this.cPrefix = new DataGridViewTextBoxColumn();
            this.cActive = new DataGridViewCheckBoxColumn();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSets)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSets
            // 
            this.dgvSets.AutoGenerateColumns = false;
            this.dgvSets.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSets.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSets.Columns.AddRange(new DataGridViewColumn[] {
                this.cName,
                this.cType,
                this.cSign,
                this.cPrefix,
                this.cActive});
            this.dgvSets.Location = new Point(12, 12);
            this.dgvSets.MultiSelect = false;
            this.dgvSets.Name = "dgvSets";
            this.dgvSets.Size = new Size(576, 226);
            this.dgvSets.TabIndex = 0;
            // 
            // cName
            // 
            this.cName.DataPropertyName = "Name";
            this.cName.HeaderText = "Name";
            this.cName.Name = "cName";
            // 
            // cType
            // 
            this.cType.DataPropertyName = "Type";
            this.cType.HeaderText = "Type";
            this.cType.Name = "cType";
            this.cType.ValueType = typeof(GameObjects);
            // 
            // cSign
            // 
            this.cSign.DataPropertyName = "Sign";
            this.cSign.DefaultCellStyle.DataSourceNullValue = null;
            this.cSign.HeaderText = "Sign";
            this.cSign.Name = "cSign";
            // 
            // cPrefix
            // 
            this.cPrefix.DataPropertyName = "Prefix";
            this.cPrefix.HeaderText = "Filename Prefix";
            this.cPrefix.Name = "cPrefix";
            // 
            // cActive
            // 
            this.cActive.DataPropertyName = "Active";
            this.cActive.HeaderText = "Active";
            this.cActive.Name = "cActive";
            // 
            // btOK
            // 
            this.btOK.Anchor = AnchorStyles.Bottom;
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(248, 256);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(103, 33);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // frmSets
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 301);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dgvSets);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSets";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sets";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSets)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
