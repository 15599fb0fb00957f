using System;
using System.Drawing;
using System.Windows.Forms;
using Warlords3;

namespace W3Editor
{
    public class frmAbilities : Form
    {
        /// <summary>
        /// Edits a copy of a hero's abilities in a dialog. hero.Abilities is replaced by the copy
        /// only when the dialog returns OK. Returns whether that happened.
        /// </summary>
        public static bool EditAbilities(Hero hero)
        {
            W3ObjectCollection<Ability> collection = new W3ObjectCollection<Ability>(hero.Abilities);
            frmAbilities frm = new frmAbilities(collection)
            {
                Text = "Edit abilities for " + hero.Name + " hero"
            };
            using (frm)
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    hero.Abilities.Clear();
                    hero.Abilities.AddRange(collection);
                    return true;
                }
            return false;
        }

        BindingSource bs;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvAbilities;
        private DataGridViewTextBoxColumn cPower;
        private DataGridViewTextBoxColumn cCost;
        private Button btOK;

        public frmAbilities(W3ObjectCollection<Ability> abilities)
        {
            InitializeComponent();
            bs = new BindingSource(abilities, "");
            dgvAbilities.DataSource = bs;
            bs.ListChanged += bs_ListChanged;
            bs_ListChanged(null, null);
        }

        /// <summary>
        /// A hero file holds ten ability slots, so new rows are allowed only while fewer exist.
        /// </summary>
        private void bs_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            bs.AllowNew = bs.Count < 10;
        }

        private void dgvAbilities_KeyDown(object sender, KeyEventArgs e)
        {
            // The power cell is read-only, so F2 or a double-click on it opens the power dialog.
            if (e.KeyCode == Keys.F2 && dgvAbilities.CurrentCell != null && dgvAbilities.CurrentCell.OwningColumn == cPower)
            {
                Ability ability = dgvAbilities.CurrentRow.DataBoundItem as Ability;
                if (ability != null)
                {
                    ability.Power = frmPowerConstructor.GetPower(ability.Power, GameObjects.Hero);
                    bs.ResetBindings(false);
                }
            }
        }

        private void dgvAbilities_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dgvAbilities_KeyDown(sender, new KeyEventArgs(Keys.F2));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvAbilities = new DataGridView();
            this.cPower = new DataGridViewTextBoxColumn();
            this.cCost = new DataGridViewTextBoxColumn();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbilities)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAbilities
            // 
            this.dgvAbilities.AutoGenerateColumns = false;
            this.dgvAbilities.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAbilities.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAbilities.Columns.AddRange(new DataGridViewColumn[] {
                this.cPower,
                this.cCost});
            this.dgvAbilities.Location = new Point(12, 12);
            this.dgvAbilities.MultiSelect = false;
            this.dgvAbilities.Name = "dgvAbilities";
            this.dgvAbilities.Size = new Size(376, 286);
            this.dgvAbilities.TabIndex = 0;
            this.dgvAbilities.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvAbilities_CellMouseDoubleClick);
            this.dgvAbilities.KeyDown += new KeyEventHandler(this.dgvAbilities_KeyDown);
            // 
            // cPower
            // 
            this.cPower.DataPropertyName = "Power";
            this.cPower.FillWeight = 4F;
            this.cPower.HeaderText = "Power";
            this.cPower.Name = "cPower";
            this.cPower.ReadOnly = true;
            // 
            // cCost
            // 
            this.cCost.DataPropertyName = "Cost";
            this.cCost.FillWeight = 1F;
            this.cCost.HeaderText = "AP";
            this.cCost.Name = "cCost";
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(148, 310);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(103, 33);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // frmAbilities
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 355);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dgvAbilities);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbilities";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Abilities";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbilities)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
