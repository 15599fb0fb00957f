/*
 * Modal dialog that edits a hero's levels in a grid. EditLevels wraps hero.Levels in a
 * W3ObjectCollection bound to the grid. Only an OK result replaces the hero's levels with the
 * collection's contents. Four columns bind to Experience, AbilityPoints and the two level names.
 * The Level column is unbound and numbered when the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Warlords3;

namespace W3Editor
{
    public class frmLevels : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvLevels;
        private DataGridViewTextBoxColumn cLevel;
        private DataGridViewTextBoxColumn cXP;
        private DataGridViewTextBoxColumn cAP;
        private DataGridViewTextBoxColumn cNameM;
        private DataGridViewTextBoxColumn cNameF;
        private Button btOK;

        public static bool EditLevels(Hero hero)
        {
            W3ObjectCollection<Level> collection = new W3ObjectCollection<Level>(hero.Levels);
            frmLevels frm = new frmLevels(collection)
            {
                Text = "Edit levels for " + hero.Name + " hero"
            };
            using (frm)
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Clearing first makes AddRange a replacement, not an append.
                    hero.Levels.Clear();
                    hero.Levels.AddRange(collection);
                    return true;
                }
            return false;
        }

        public frmLevels(W3ObjectCollection<Level> levels)
        {
            InitializeComponent();
            dgvLevels.DataSource = levels;
        }

        private void frmLevels_Load(object sender, EventArgs e)
        {
            // Rows exist by Load because the constructor already bound the collection; row i shows
            // level i + 1, so the first row shows 1.
            for (int i = 0; i < dgvLevels.Rows.Count; i++)
                dgvLevels.Rows[i].Cells[0].Value = i + 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvLevels = new DataGridView();
            this.cLevel = new DataGridViewTextBoxColumn();
            this.cXP = new DataGridViewTextBoxColumn();
            this.cAP = new DataGridViewTextBoxColumn();
            this.cNameM = new DataGridViewTextBoxColumn();
            this.cNameF = new DataGridViewTextBoxColumn();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLevels)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvLevels
            // 
            this.dgvLevels.AllowUserToAddRows = false;
            this.dgvLevels.AllowUserToDeleteRows = false;
            this.dgvLevels.AllowUserToResizeRows = false;
            this.dgvLevels.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLevels.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvLevels.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLevels.Columns.AddRange(new DataGridViewColumn[] {
                this.cLevel,
                this.cXP,
                this.cAP,
                this.cNameM,
                this.cNameF});
            this.dgvLevels.Location = new Point(12, 12);
            this.dgvLevels.MultiSelect = false;
            this.dgvLevels.Name = "dgvLevels";
            this.dgvLevels.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvLevels.RowTemplate.Height = 24;
            this.dgvLevels.ScrollBars = ScrollBars.None;
            this.dgvLevels.Size = new Size(576, 226);
            this.dgvLevels.TabIndex = 0;
            // 
            // cLevel
            // 
            this.cLevel.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.cLevel.FillWeight = 1F;
            this.cLevel.HeaderText = "Level";
            this.cLevel.Name = "cLevel";
            this.cLevel.ReadOnly = true;
            this.cLevel.Width = 67;
            // 
            // cXP
            // 
            this.cXP.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.cXP.DataPropertyName = "Experience";
            this.cXP.FillWeight = 1F;
            this.cXP.HeaderText = "XP";
            this.cXP.Name = "cXP";
            this.cXP.Width = 51;
            // 
            // cAP
            // 
            this.cAP.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.cAP.DataPropertyName = "AbilityPoints";
            this.cAP.FillWeight = 1F;
            this.cAP.HeaderText = "AP";
            this.cAP.Name = "cAP";
            this.cAP.Width = 51;
            // 
            // cNameM
            // 
            this.cNameM.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cNameM.DataPropertyName = "LevelNameM";
            this.cNameM.HeaderText = "Male Level Name";
            this.cNameM.MaxInputLength = 32;
            this.cNameM.Name = "cNameM";
            // 
            // cNameF
            // 
            this.cNameF.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cNameF.DataPropertyName = "LevelNameF";
            this.cNameF.HeaderText = "Female Level Name";
            this.cNameF.MaxInputLength = 32;
            this.cNameF.Name = "cNameF";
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
            // frmLevels
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btOK;
            this.ClientSize = new Size(600, 301);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dgvLevels);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLevels";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Levels";
            this.Load += new EventHandler(this.frmLevels_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLevels)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
