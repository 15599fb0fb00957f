using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyControls;
using Warlords3;
using Xunit;

namespace W3Editor.Tests
{
    public class DialogTests : EditorTest
    {
        static void Choose(frmPowerConstructor f, int code, int value1 = 1, int value2 = 1, string objectName = null)
        {
            f.cbPowerType.SelectedValue = code;
            f.udValue2.Value = value2;
            f.udValue1.Value = value1;
            if (objectName != null)
                f.cbObject.SelectedItem = f.cbObject.Items.Cast<W3Cache>().Single(o => o.FName == objectName);
            f.AcceptButton.PerformClick();
        }

        static Power GetPower(Power current, GameObjects kind, System.Action<frmPowerConstructor> answer)
        {
            Forms.Answer(answer);
            return frmPowerConstructor.GetPower(current, kind);
        }

        static string[] Offered(frmPowerConstructor f)
        {
            return f.cbPowerType.Items.Cast<KeyValuePair<int, PowerTypeInfo>>().Select(p => p.Value.Name).ToArray();
        }

        [Fact]
        public void ThePowerDialogBuildsThePowerTheUserChooses()
        {
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            new Unit { Name = "Bears", FName = "BEAR" }.Save();
            new Spell { Name = "Fireball", FName = "FIRE" }.Save();
            W3Data.LoadObjects<Unit>(W3Data.ARMYdirectory).Single(u => u.FName == "BEAR").State = ObjectState.Deleted;
            var spell = W3Data.LoadObjects<Spell>(W3Data.SPELLdirectory).Single();
            string[] offered = null, units = null;

            var evaluated = GetPower(Power.None, GameObjects.Item, f => { offered = Offered(f); Choose(f, 8, 4); });
            var summon = GetPower(Power.None, GameObjects.Spell, f => { units = f.cbObject.Items.Cast<Unit>().Select(u => u.Name).ToArray(); Choose(f, 22, 2, 5, "WOLF"); });
            var spellPower = GetPower(Power.None, GameObjects.Hero, f => Choose(f, 20, objectName: "FIRE"));

            Assert.Contains("Strength", offered);
            Assert.DoesNotContain("Leadership", offered);
            Assert.Equal(new[] { "Wolves" }, units);
            Assert.Equal(new[] { "Strength +4", "Summons 2-5 Wolves", "Spell Fireball" }, new[] { evaluated, summon, spellPower }.Select(p => p.ToString()));
            Assert.Same(spell, ((PowerObject<Spell>)spellPower).Object);
            decimal[] shown = null;
            Assert.Same(summon, GetPower(summon, GameObjects.Spell, f => { shown = new[] { f.udValue1.Value, f.udValue2.Value, f.udValue1.Maximum }; f.Close(); }));
            Assert.Equal(new decimal[] { 2, 5, 5 }, shown);
        }

        [Fact]
        public void F2OnAUnitsPowerOpensThePowerDialog()
        {
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            var main = Forms.Start();
            var grid = main.Get<DataGridView>("dgvUnits");
            var unit = (Unit)grid.Rows[0].DataBoundItem;
            grid.CurrentCell = grid.Rows[0].Cells["powerDataGridViewTextBoxColumn"];
            Forms.Answer<frmPowerConstructor>(f => Choose(f, 13));
            main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.F2));

            Assert.Equal(new object[] { "Flight", ObjectState.Edited }, new object[] { unit.Power.ToString(), unit.State });
            unit.State = ObjectState.Unchanged;
            main.Close();
        }

        [Fact]
        public void SpellPowersAreReplacedOnOKAndKeptOnCancel()
        {
            var spell = new Spell { Name = "Storm", FName = "STORM" };
            spell.Powers.AddRange(new Power[] { "Hits (group) +1", "View (group) +2", "Bless" });
            spell.Save();
            var main = Forms.Start();
            var grid = main.Get<DataGridView>("dgvSpells");
            spell = (Spell)grid.Rows[0].DataBoundItem;
            grid.CurrentCell = grid.Rows[0].Cells["clmnSpellPowers"];
            bool[] allowNew = new bool[2];
            Forms.Answer<frmSpellPowers>(f =>
            {
                var powers = f.Get<DataGridView>("dgvPowers");
                var bs = f.Get<BindingSource>("bs");
                allowNew[0] = bs.AllowNew;
                bs.AddNew();
                allowNew[1] = bs.AllowNew;
                powers.CurrentCell = null;
                f.Call("dgvPowers_KeyDown", powers, new KeyEventArgs(Keys.F2));
                powers.CurrentCell = powers.Rows[3].Cells[0];
                Forms.Answer<frmPowerConstructor>(p => Choose(p, 58));
                f.Call("dgvPowers_KeyDown", powers, new KeyEventArgs(Keys.F2));
                f.Get<Button>("btOK").PerformClick();
            });
            main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.F2));

            Assert.Equal(new[] { true, false }, allowNew);
            Assert.Equal("Hits (group) +1, View (group) +2, Bless, Banishment", spell.GetPowersString());
            Assert.Equal(ObjectState.Edited, spell.State);
            Forms.Answer<frmSpellPowers>(f => { f.Get<BindingSource>("bs").RemoveAt(0); f.Close(); });
            main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.F2));
            Assert.Equal(4, spell.Powers.Count);
            spell.State = ObjectState.Unchanged;
            main.Close();
        }

        [Fact]
        public void HeroLevelsAndAbilitiesChangeOnOKOnly()
        {
            var hero = new Hero { Name = "Sir Hero", FName = "SIRHERO" };
            hero.Abilities.Add(new Ability { Power = "Flight", Cost = 2 });
            hero.Save();
            var main = Forms.Start();
            var grid = main.Get<DataGridView>("dgvHeroes");
            hero = (Hero)grid.Rows[0].DataBoundItem;
            grid.CurrentCell = grid.Rows[0].Cells["dgvHeroesLevelsXPInfoColumn"];
            Forms.Answer<frmLevels>(f => { ((W3ObjectCollection<Level>)f.Get<DataGridView>("dgvLevels").DataSource)[1].Experience = 150; f.Close(); });
            main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.F2));
            Assert.Equal(new object[] { 0, ObjectState.Unchanged }, new object[] { hero.Levels[1].Experience, hero.State });
            Forms.Answer<frmLevels>(f => { ((W3ObjectCollection<Level>)f.Get<DataGridView>("dgvLevels").DataSource)[1].Experience = 150; f.Get<Button>("btOK").PerformClick(); });
            main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.F2));
            Assert.Equal(new object[] { 150, ObjectState.Edited }, new object[] { hero.Levels[1].Experience, hero.State });

            hero.State = ObjectState.Unchanged;
            grid.CurrentCell = grid.Rows[0].Cells["dgvHeroesAbilitiesCostsInfoColumn"];
            Forms.Answer<frmAbilities>(f => { f.Get<BindingSource>("bs").RemoveAt(0); f.Close(); });
            main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.F2));
            Assert.Equal(new object[] { "Flight (2 AP)", ObjectState.Unchanged }, new object[] { hero.Abilities.ToString(), hero.State });
            bool[] allowNew = new bool[2];
            Forms.Answer<frmAbilities>(f =>
            {
                var abilities = f.Get<DataGridView>("dgvAbilities");
                var bs = f.Get<BindingSource>("bs");
                for (int i = 0; i < 8; i++)
                    bs.Add(new Ability());
                allowNew[0] = bs.AllowNew;
                bs.Add(new Ability());
                allowNew[1] = bs.AllowNew;
                ((Ability)bs[0]).Cost = 5;
                abilities.CurrentCell = abilities.Rows[1].Cells[0];
                Forms.Answer<frmPowerConstructor>(p => Choose(p, 55, 3));
                f.Call("dgvAbilities_KeyDown", abilities, new KeyEventArgs(Keys.F2));
                f.Get<Button>("btOK").PerformClick();
            });
            main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.F2));
            Assert.Equal(new[] { true, false }, allowNew);
            Assert.Equal(new object[] { 10, "Flight (5 AP)", "Renown +3 (1 AP)", ObjectState.Edited }, new object[] { hero.Abilities.Count, hero.Abilities[0].ToString(), hero.Abilities[1].ToString(), hero.State });
            hero.State = ObjectState.Unchanged;
            main.Close();
        }

        [Fact]
        public void AnItemsPictureIsShownAndPickedFromTheAtlas()
        {
            new Item { Name = "Sword", FName = "SWORD", ImageIndex = 4 }.Save();
            var main = Forms.Start();
            var grid = main.Get<DataGridView>("dgvItems");
            var item = (Item)grid.Rows[0].DataBoundItem;
            var sheet = new Bitmap(64, 32);
            using (var g = Graphics.FromImage(sheet))
            {
                g.FillRectangle(Brushes.Red, 0, 0, 32, 32);
                g.FillRectangle(Brushes.Blue, 32, 0, 32, 32);
            }
            var column = (DataGridViewPictureComboBoxColumn)grid.Columns["imageIndexDataGridViewTextBoxColumn"];
            column.Atlas = new PictureAtlas(sheet, new Size(32, 32), 4);

            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)grid.Rows[0].Cells[column.Index].FormattedValue).GetPixel(16, 16).ToArgb());
            grid.CurrentCell = grid.Rows[0].Cells[column.Index];
            grid.BeginEdit(true);
            var comboBox = (PictureComboBox)grid.EditingControl;
            Assert.Equal(new object[] { 0, 4 }, comboBox.Items.Cast<object>());
            Assert.Equal(1, comboBox.SelectedIndex);
            comboBox.SelectedIndex = 0;
            grid.EndEdit();

            Assert.Equal(new object[] { (byte)0, ObjectState.Edited }, new object[] { item.ImageIndex, item.State });
            item.State = ObjectState.Unchanged;
            main.Close();
        }
    }
}
