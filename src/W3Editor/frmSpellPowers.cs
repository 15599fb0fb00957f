/*
 * Modal dialog that edits up to four powers of a spell in a one-column grid. EditSpellPowers
 * copies spell.Powers into a W3ObjectCollection for the form. The form wraps each Power in a
 * PowerContainer and binds that list through a BindingSource. Powers change only through
 * frmPowerConstructor, opened by F2 or a double-click. On every close the containers' powers are
 * written back into the collection, and EditSpellPowers copies them into the spell only on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Warlords3;

namespace W3Editor
{
    public class frmSpellPowers : Form
    {
        public static bool EditSpellPowers(Spell spell)
        {
            W3ObjectCollection<Power> collection = new W3ObjectCollection<Power>(spell.Powers);
            frmSpellPowers frm = new frmSpellPowers(collection)
            {
                Text = "Edit powers for " + spell.Name + " spell",
            };
            using (frm)
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Clearing first makes AddRange a replacement of the spell's powers.
                    spell.Powers.Clear();
                    spell.Powers.AddRange(collection);
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Contains the powers currently edited in this form.
        /// </summary>
        List<PowerContainer> powersList = new List<PowerContainer>(4);
        /// <summary>
        /// Contains original collection of spell powers.
        /// </summary>
        W3ObjectCollection<Power> current;
        /// <summary>
        /// Sits between powersList and the grid; its AllowNew setting is what caps the row count.
        /// </summary>
        BindingSource bs;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvPowers;
        private Button btOK;
        private FlowLayoutPanel flowLayoutPanel1;
        private DataGridViewTextBoxColumn clPower;

        public frmSpellPowers(W3ObjectCollection<Power> current)
        {
            InitializeComponent();
            this.current = current;
            // Replaces the empty list the field started with, one container per power in the
            // original order.
            powersList = current.Select(p => new PowerContainer(p)).ToList();
            bs = new BindingSource(powersList, "");
            dgvPowers.DataSource = bs;
            bs.ListChanged += bs_ListChanged;
            // Called once by hand so AllowNew is right before any list change: 4 powers start with
            // no new row, 3 with one.
            bs_ListChanged(null, null);
        }

        #region Event Handling
        private void bs_ListChanged(object sender, ListChangedEventArgs e)
        {
            // At Count 4 the grid's new row goes away; when the count drops to 3 it returns.
            bs.AllowNew = bs.Count < 4;
        }

        private void dgvPowers_KeyDown(object sender, KeyEventArgs e)
        {
            // The power cell is read-only, so F2 or a double-click, which comes here, is the way
            // to edit it, also on the empty new row. Nothing happens without a current cell.
            if (e.KeyCode == Keys.F2)
                if (dgvPowers.CurrentCell != null)
                {
                    // The empty new row has no bound item yet, so a container with Power.None only
                    // seeds the constructor.
                    PowerContainer container = dgvPowers.CurrentRow.DataBoundItem as PowerContainer ?? new PowerContainer(Power.None);
                    var p = frmPowerConstructor.GetPower(container.Power, GameObjects.Spell);
                    // A null result leaves the cell unchanged.
                    if (p != null)
                    {
                        // The value goes to the container's Power property through the column's
                        // DataPropertyName.
                        dgvPowers.CurrentCell.Value = p;
                        // ResetBindings(false) refreshes the shown values without treating it as a
                        // schema change.
                        bs.ResetBindings(false);
                    }
                }
        }

        private void frmSpellPowers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, OK or not, so current always holds the edited powers; only the
            // OK check in EditSpellPowers keeps them out of the spell.
            current.Clear();
            current.AddRange(powersList.Select(pcont => pcont.Power));
        }

        private void dgvPowers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click takes the same path as F2, so both open the power constructor for the
            // current cell.
            dgvPowers_KeyDown(sender, new KeyEventArgs(Keys.F2));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvPowers = new DataGridView();
            this.clPower = new DataGridViewTextBoxColumn();
            this.btOK = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPowers)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPowers
            // 
            this.dgvPowers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPowers.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPowers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPowers.Columns.AddRange(new DataGridViewColumn[] {
                this.clPower});
            this.dgvPowers.Location = new Point(12, 12);
            this.dgvPowers.Margin = new Padding(12, 12, 12, 0);
            this.dgvPowers.MultiSelect = false;
            this.dgvPowers.Name = "dgvPowers";
            this.dgvPowers.RowTemplate.Height = 40;
            this.dgvPowers.ScrollBars = ScrollBars.None;
            this.dgvPowers.Size = new Size(308, 186);
            this.dgvPowers.TabIndex = 0;
            this.dgvPowers.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvPowers_CellMouseDoubleClick);
            this.dgvPowers.KeyDown += new KeyEventHandler(this.dgvPowers_KeyDown);
            // 
            // clPower
            // 
            this.clPower.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.clPower.DataPropertyName = "Power";
            this.clPower.HeaderText = "Power";
            this.clPower.Name = "clPower";
            this.clPower.ReadOnly = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(12, 210);
            this.btOK.Margin = new Padding(12);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(107, 40);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.dgvPowers);
            this.flowLayoutPanel1.Controls.Add(this.btOK);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(337, 265);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // frmSpellPowers
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(337, 265);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpellPowers";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Edit spell powers";
            this.FormClosing += new FormClosingEventHandler(this.frmSpellPowers_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPowers)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Wraps a Power in a settable property so the single grid column can bind to it by name and
    /// write a new power back.
    /// </summary>
    [DisplayName("Power")]
    class PowerContainer
    {
        public Power Power { get; set; }

        public PowerContainer(Power p)
        {
            Power = p;
        }

        /// <summary>
        /// Parameterless constructor for rows the binding source creates, which start as
        /// Power.None.
        /// </summary>
        public PowerContainer() : this(Power.None) { }
    }
}
