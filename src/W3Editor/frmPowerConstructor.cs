/*
 * Shows a modal dialog for choosing a power: its type and, depending on the type's class, a single
 * value, a unit range with a unit, or a spell. GetPower builds the form for an object type, copies
 * the current power into the controls and shows the dialog. It then either passes the choices to
 * Power.Create or returns the input power unchanged. Picking a power type resets the first value
 * and shows only the controls that class uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utils;
using Warlords3;

namespace W3Editor
{
	public class frmPowerConstructor : Form
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private Label lbUnit;
		private Label lbPower;
		private Button btOK;
		private Label lbValue1;
		public NumericUpDown udValue1;
		public ComboBox cbObject;
		public ComboBox cbPowerType;
		public NumericUpDown udValue2;
		private Label lbValue2;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.udValue1 = new System.Windows.Forms.NumericUpDown();
			this.cbObject = new System.Windows.Forms.ComboBox();
			this.lbValue1 = new System.Windows.Forms.Label();
			this.lbUnit = new System.Windows.Forms.Label();
			this.cbPowerType = new System.Windows.Forms.ComboBox();
			this.lbPower = new System.Windows.Forms.Label();
			this.udValue2 = new System.Windows.Forms.NumericUpDown();
			this.lbValue2 = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udValue1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udValue2)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.udValue1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbObject, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbValue1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lbUnit, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.cbPowerType, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lbPower, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.udValue2, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.lbValue2, 2, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(261, 116);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// udValue1
			// 
			this.udValue1.Dock = System.Windows.Forms.DockStyle.Top;
			this.udValue1.Location = new System.Drawing.Point(66, 73);
			this.udValue1.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.udValue1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.udValue1.Name = "udValue1";
			this.udValue1.Size = new System.Drawing.Size(72, 22);
			this.udValue1.TabIndex = 1;
			this.udValue1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.udValue1.Visible = false;
			// 
			// cbObject
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.cbObject, 3);
			this.cbObject.DisplayMember = "Name";
			this.cbObject.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbObject.FormattingEnabled = true;
			this.cbObject.Items.AddRange(new object[] {
            "Archon",
            "Demon"});
			this.cbObject.Location = new System.Drawing.Point(66, 43);
			this.cbObject.Name = "cbObject";
			this.cbObject.Size = new System.Drawing.Size(182, 24);
			this.cbObject.TabIndex = 2;
			this.cbObject.ValueMember = "FName";
			this.cbObject.Visible = false;
			// 
			// lbValue1
			// 
			this.lbValue1.AutoSize = true;
			this.lbValue1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbValue1.Location = new System.Drawing.Point(13, 70);
			this.lbValue1.Name = "lbValue1";
			this.lbValue1.Size = new System.Drawing.Size(47, 28);
			this.lbValue1.TabIndex = 1;
			this.lbValue1.Text = "Value";
			this.lbValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbValue1.Visible = false;
			// 
			// lbUnit
			// 
			this.lbUnit.AutoSize = true;
			this.lbUnit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbUnit.Location = new System.Drawing.Point(13, 40);
			this.lbUnit.Name = "lbUnit";
			this.lbUnit.Size = new System.Drawing.Size(47, 30);
			this.lbUnit.TabIndex = 1;
			this.lbUnit.Text = "Unit";
			this.lbUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbUnit.Visible = false;
			// 
			// cbPowerType
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.cbPowerType, 3);
			this.cbPowerType.DisplayMember = "Value";
			this.cbPowerType.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbPowerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPowerType.FormattingEnabled = true;
			this.cbPowerType.Items.AddRange(new object[] {
            "Simple",
            "Valuated",
            "Summon"});
			this.cbPowerType.Location = new System.Drawing.Point(66, 13);
			this.cbPowerType.Name = "cbPowerType";
			this.cbPowerType.Size = new System.Drawing.Size(182, 24);
			this.cbPowerType.TabIndex = 1;
			this.cbPowerType.ValueMember = "Key";
			this.cbPowerType.SelectedIndexChanged += new System.EventHandler(this.cbPowerType_SelectedIndexChanged);
			// 
			// lbPower
			// 
			this.lbPower.AutoSize = true;
			this.lbPower.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbPower.Location = new System.Drawing.Point(13, 10);
			this.lbPower.Name = "lbPower";
			this.lbPower.Size = new System.Drawing.Size(47, 30);
			this.lbPower.TabIndex = 1;
			this.lbPower.Text = "Power";
			this.lbPower.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// udValue2
			// 
			this.udValue2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.udValue2.Location = new System.Drawing.Point(175, 73);
			this.udValue2.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.udValue2.Name = "udValue2";
			this.udValue2.Size = new System.Drawing.Size(73, 22);
			this.udValue2.TabIndex = 3;
			this.udValue2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.udValue2.Visible = false;
			this.udValue2.ValueChanged += new System.EventHandler(this.udValue2_ValueChanged);
			// 
			// lbValue2
			// 
			this.lbValue2.AutoSize = true;
			this.lbValue2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbValue2.Location = new System.Drawing.Point(144, 70);
			this.lbValue2.Name = "lbValue2";
			this.lbValue2.Size = new System.Drawing.Size(25, 28);
			this.lbValue2.TabIndex = 4;
			this.lbValue2.Text = "To";
			this.lbValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbValue2.Visible = false;
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(10, 129);
			this.btOK.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(75, 34);
			this.btOK.TabIndex = 1;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			// 
			// frmPowerConstructor
			// 
			this.AcceptButton = this.btOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(318, 207);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.btOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPowerConstructor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Specify a Power";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udValue1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udValue2)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		public static Power GetPower(Power current, GameObjects objectType)
		{
			frmPowerConstructor frm = new frmPowerConstructor(objectType);
			// ValueMember is Key, so the power code selects the matching entry. This raises
			// SelectedIndexChanged, which resets the first value, so the fields below are filled
			// afterwards.
			frm.cbPowerType.SelectedValue = current.pwCode;

			if (current is PowerEvaluated)
				frm.udValue1.Value = (current as PowerEvaluated).Value;
			else if (current is PowerSummon)
			{
				// UnitsMax is set first because its change handler sets the first value's Maximum.
				// With UnitsMax 5, the limit becomes 5 before UnitsMin, say 3, is stored.
				frm.udValue2.Value = (current as PowerSummon).UnitsMax;
				frm.udValue1.Value = (current as PowerSummon).UnitsMin;
				frm.cbObject.SelectedValue = (current as PowerSummon).Object.FName;
			}
			else if (current is PowerObject<Spell>)
				frm.cbObject.SelectedValue = (current as PowerObject<Spell>).Object.FName;

			// The form is disposed on both branches. When no object is chosen, the name passed on
			// is an empty string.
			using (frm)
				if (frm.ShowDialog() == DialogResult.OK)
					return Power.Create(((KeyValuePair<int, PowerTypeInfo>)frm.cbPowerType.SelectedItem).Key,
						(int)frm.udValue1.Value, (int)frm.udValue2.Value,
						(frm.cbObject.SelectedItem as W3Cache)?.FName ?? "");
				else
					return current;
		}

		public frmPowerConstructor(GameObjects objectType)
		{
			InitializeComponent();

			var powerTypes = from p in W3Data.PowerTypes
							 where (p.Value.ValidFor & objectType) > 0
							 orderby p.Value.Name
							 select p;
			cbPowerType.DataSource = powerTypes.ToList();

			// A spell lists presented units and a hero lists presented spells. Any other type
			// keeps the designer items.
			if (objectType == GameObjects.Spell)
				cbObject.DataSource =
					(from u in W3Data.GetCachedObjects<Unit>()
					 where ((u.State & ObjectState.Presented) > 0)
					 orderby u.Name
					 select u).ToList();
			else if (objectType == GameObjects.Hero)
				cbObject.DataSource =
					(from u in W3Data.GetCachedObjects<Spell>()
					 where ((u.State & ObjectState.Presented) > 0)
					 orderby u.Name
					 select u).ToList();
		}

		void SetVisibility(bool visible, params Control[] controls) => controls.Perform(c => c.Visible = visible);

		private void cbPowerType_SelectedIndexChanged(object sender, EventArgs e)
		{
			udValue1.Maximum = 99;
			udValue1.Value = 1;

			var setObjectVisible = new Action<bool>(
				(b) => SetVisibility(b, lbUnit, cbObject, lbValue1, udValue1, lbValue2, udValue2));

			var pType = ((KeyValuePair<int, PowerTypeInfo>)cbPowerType.SelectedItem).Value.Class;
			if (pType == PowerType.Evaluated)
			{
				setObjectVisible(false);
				SetVisibility(true, lbValue1, udValue1);
			}
			else if (pType == PowerType.Summon)
			{
				setObjectVisible(true);
				// The second value caps the first again, as it does when it changes.
				udValue2_ValueChanged(sender, e);
			}
			else if (pType == PowerType.Spell)
			{
				setObjectVisible(false);
				SetVisibility(true, cbObject);
			}
			else
				setObjectVisible(false);
		}

		private void udValue2_ValueChanged(object sender, EventArgs e)
		{
			// Zero in the second box means no upper cap, so the limit falls back to 99. With To
			// set to 4, the first value can go no higher than 4.
			udValue1.Maximum = udValue2.Value == 0 ? 99 : udValue2.Value;
		}
	}
}
