/*
 * Drives the main editor form end to end in the temporary working folder. Each test saves game
 * files, starts the form with Forms.Start, then works it through private controls and handlers
 * reached by reflection. Dialog answers are queued with Forms.Press or Forms.Answer before the
 * action that opens the dialog, because they run from inside its modal loop. Tests that leave
 * edits pending queue Yes before closing so the unsaved-changes prompt lets the form close.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HandyControls;
using Warlords3;
using Xunit;

namespace W3Editor.Tests
{
    public class MainFormTests : EditorTest
    {
        /// <summary>
        /// Reads the Name of each bound object, skipping the grid's new-row placeholder.
        /// </summary>
        static string[] Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((W3Cache)r.DataBoundItem).Name).ToArray();
        }

        [Fact]
        public void SettingTheWorkingDirectoryFillsTheGrids()
        {
            // The ogre is saved and loaded while OTHER is the working folder, so it belongs to the
            // folder the menu later leaves.
            var other = Path.Combine(dir, "OTHER");
            Directory.CreateDirectory(other);
            W3Data.WorkingDirectory = other;
            new Unit { Name = "Ogres", FName = "OGRE" }.Save();
            var ogre = W3Data.LoadObjects<Unit>(W3Data.ARMYdirectory).Single();
            Directory.CreateDirectory(Path.Combine(dir, "ARMY"));
            W3Data.WorkingDirectory = dir;
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            var spell = new Spell { Name = "Call Bears", FName = "BEARS" };
            spell.Powers.Add(Power.Create(22, 1, 2, "BEAR"));
            spell.Save();
            W3Data.WorkingDirectory = other;
            var main = Forms.Start();
            frmLoading loading = null;
            // The captured frmLoading is read after it closes, for its final label and progress;
            // OK answers the next modal form offering that button.
            Forms.Answer<frmLoading>(f => loading = f);
            Forms.Press("OK");
            // The path is set on the dialog field directly; the menu click then switches the
            // working folder to dir.
            main.Get<FolderBrowserDialog>("fbdWorkingDir").SelectedPath = dir;
            main.Get<ToolStripMenuItem>("miSetWorkDir").PerformClick();

            Assert.Equal(new[] { "Wolves" }, Names(main.Get<DataGridView>("dgvUnits")));
            Assert.Equal("Summons 1-2 BEAR [Unknown]", main.Get<DataGridView>("dgvSpells").Rows[0].Cells[1].FormattedValue);
            // The ogre from the old folder drops to Cached once the folder changes.
            Assert.Equal(ObjectState.Cached, ogre.State);
            Assert.Equal(new[] { "Displaying loaded data...", "100" }, new[] { loading.Get<Label>("lbLoading").Text, loading.Get<PercentBar>("pbLoad").Progress.ToString() });
            // The folder just opened becomes the first recent entry.
            Assert.Equal(dir, main.Get<EditorSettings>("settings").RecentHistory[0]);

            var units = main.Get<DataGridView>("dgvUnits");
            units.Rows[0].Cells["costDataGridViewTextBoxColumn"].Value = 999;
            // OK answers the next modal form opened by the second menu click; afterwards the
            // pending edit is expected to survive with 999 and the Edited state.
            Forms.Press("OK");
            main.Get<ToolStripMenuItem>("miSetWorkDir").PerformClick();
            var wolves = (Unit)units.Rows[0].DataBoundItem;
            Assert.Equal(new object[] { 999, ObjectState.Edited }, new object[] { wolves.Cost, wolves.State });
            // Yes answers the unsaved-changes prompt raised by Close.
            Forms.Press("Yes");
            main.Close();
        }

        [Fact]
        public void TypedValuesBecomeValuesAndBadOnesAreRefused()
        {
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            var main = Forms.Start();
            var grid = main.Get<DataGridView>("dgvUnits");
            var unit = (Unit)grid.Rows[0].DataBoundItem;
            // Column 18 takes CombatBonus values and column 7 Power values; the handler is called
            // directly with the arguments the grid would pass, and "hills +2" comes back as "Hills
            // +2".
            var bonus = new DataGridViewCellParsingEventArgs(0, 18, "hills +2", typeof(CombatBonus), new DataGridViewCellStyle());
            var power = new DataGridViewCellParsingEventArgs(0, 7, "Hits +3", typeof(Power), new DataGridViewCellStyle());
            main.Call("dgv_CellParsing", grid, bonus);
            main.Call("dgv_CellParsing", grid, power);
            // Writing the parsed value into the cell is what marks the unit Edited.
            grid.Rows[0].Cells[18].Value = bonus.Value;

            Assert.Equal(new object[] { "Hills +2", "Hits +3", true }, new object[] { unit.CombatBonus.ToString(), power.Value.ToString(), power.ParsingApplied });
            Assert.Equal(ObjectState.Edited, unit.State);
            // Call rethrows the handler's own exception, and Assert.Throws requires exactly
            // System.Exception for each of these texts.
            foreach (var bad in new[] { Tuple.Create("Swamp +2", typeof(CombatBonus)), Tuple.Create("Hills", typeof(CombatBonus)), Tuple.Create("Flight +1", typeof(Power)), Tuple.Create("Hits", typeof(Power)), Tuple.Create("Summon +1", typeof(Power)) })
                Assert.Throws<Exception>(() => main.Call("dgv_CellParsing", grid, new DataGridViewCellParsingEventArgs(0, 7, bad.Item1, bad.Item2, new DataGridViewCellStyle())));
            // With no change left pending, Close needs no queued answer.
            unit.State = ObjectState.Unchanged;
            main.Close();
        }

        [Fact]
        public void DeleteErasesANewRowAndHidesALoadedOne()
        {
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            var main = Forms.Start();
            var grid = main.Get<DataGridView>("dgvUnits");
            var wolves = (Unit)grid.Rows[0].DataBoundItem;
            // AddNew creates the unit in the Added state and puts it in the cache, raising the
            // count to 2.
            var ogres = main.Get<EditorData>("data").Units.AddNew();
            ogres.Name = "Ogres";

            Assert.Equal(new object[] { ObjectState.Added, 2 }, new object[] { ogres.State, W3Data.GetCachedObjects<Unit>().Count() });
            foreach (var unit in new[] { ogres, wolves })
            {
                // The grid's key handler deletes the selected row; the new unit goes first, then
                // the loaded one.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == unit).Selected = true;
                main.Call("dgv_KeyDown", grid, new KeyEventArgs(Keys.Delete));
            }
            // The added unit leaves the cache entirely, while wolves stays cached as Deleted; both
            // rows leave the grid.
            Assert.Equal(new[] { wolves }, W3Data.GetCachedObjects<Unit>());
            Assert.Equal(ObjectState.Deleted, wolves.State);
            Assert.Empty(Names(grid));
            Forms.Press("Yes");
            main.Close();
        }

        [Fact]
        public void SaveChangesRefusesDuplicateFilenamesThenWritesEveryChange()
        {
            foreach (var name in new[] { "WOLF", "BEAR", "OGRE" })
                new Unit { Name = name, FName = name }.Save();
            // An empty WOLF.PCX beside WOLF.ARM lets the rename below be seen carrying the picture
            // along.
            File.WriteAllText(Path.Combine(dir, "WOLF.PCX"), "");
            var main = Forms.Start();
            var units = W3Data.GetCachedObjects<Unit>().ToDictionary(u => u.FName);
            // Renaming BEAR to WOLF clashes with the existing WOLF, so the save is refused after
            // OK on the warning and BEAR.ARM stays on disk.
            units["BEAR"].FName = "WOLF";
            units["BEAR"].State = ObjectState.Edited;
            Forms.Press("OK");
            main.Get<ToolStripMenuItem>("miSaveChanges").PerformClick();
            Assert.True(File.Exists(Path.Combine(dir, "BEAR.ARM")));

            units["BEAR"].FName = "BEAR";
            units["BEAR"].Strength = 7;
            units["WOLF"].FName = "CUB";
            units["WOLF"].State = ObjectState.Edited;
            units["OGRE"].State = ObjectState.Deleted;
            main.Get<EditorData>("data").Units.AddNew().FName = "NEWBIE";
            // Cancel on the save dialog writes nothing: BEAR, WOLF, OGRE and NEWBIE remain four
            // pending changes.
            Forms.Press("Cancel");
            main.Get<ToolStripMenuItem>("miSaveChanges").PerformClick();
            Assert.Equal(4, W3Data.GetChanges<Unit>().Count());
            Forms.Press("Save");
            main.Get<ToolStripMenuItem>("miSaveChanges").PerformClick();

            // After saving, OGRE.ARM and WOLF.ARM are gone, WOLF.PCX has become CUB.PCX and the
            // cache is written; ordinal order puts CUB files before Cache.bin since 'U' (0x55)
            // sorts before 'a' (0x61).
            Assert.Equal(new[] { "BEAR.ARM", "CUB.ARM", "CUB.PCX", "Cache.bin", "NEWBIE.ARM" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal));
            Assert.Empty(W3Data.GetChanges<W3Cache>());
            // Reading the file back proves the Strength edit was written, not just kept in memory.
            Assert.Equal(7, new Unit(Path.Combine(dir, "BEAR.ARM")).Strength);
            main.Close();
        }

        [Fact]
        public void SetsHideAndShowTheRowsTheyMatch()
        {
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            new Unit { Name = "Ogres", FName = "OGRE", Sign = 3 }.Save();
            new Unit { Name = "Bears", FName = "BEAR" }.Save();
            var main = Forms.Start();
            var sets = main.Get<EditorSettings>("settings").sets;
            sets.Add(new GameSet { Name = "Beasts", Type = GameObjects.Unit });
            sets.Add(new GameSet { Name = "Giants", Type = GameObjects.Unit, Sign = 3 });
            sets.Add(new GameSet { Name = "Bears", Type = GameObjects.Spell, Prefix = "BE" });
            sets.Add(new GameSet { Name = "Old", Type = GameObjects.Unit, Prefix = "BE" });
            // The dialog answer gives Beasts the prefix WO, removes Old and confirms with OK.
            Forms.Answer<frmSets>(f =>
            {
                var grid = f.Get<DataGridView>("dgvSets");
                grid.Rows[0].Cells["cPrefix"].Value = "WO";
                ((BindingList<GameSet>)grid.DataSource).RemoveAt(3);
                f.Get<Button>("btOK").PerformClick();
            });
            main.Get<ToolStripMenuItem>("miSets").PerformClick();
            Assert.Equal(new[] { "Beasts WO", "Giants ", "Bears BE" }, sets.Select(set => set.Name + " " + set.Prefix));
            var units = main.Get<DataGridView>("dgvUnits");
            // Only Bears stays: Beasts hides WOLF by its prefix, Giants hides the Sign 3 ogre, and
            // the Bears set is for spells, so it leaves the BEAR unit alone.
            Assert.Equal(new[] { "Bears" }, Names(units));

            main.Call("miDisplayedSets_DropDownOpening", null, EventArgs.Empty);
            var items = main.Get<ToolStripMenuItem>("miDisplayedSets").DropDownItems.Cast<ToolStripItem>().ToArray();
            // Only the two unit sets are listed; the spell set is not.
            Assert.Equal(new[] { "Beasts", "Giants" }, items.Select(i => i.Text));
            // Clicking Giants shows its rows again, bringing Ogres back while Wolves stays hidden.
            items[1].PerformClick();
            Assert.Equal(new[] { "Bears", "Ogres" }, Names(units).OrderBy(n => n));
            main.Close();
        }

        [Fact]
        public void DisplayedColumnsHideAndShowAColumnOfTheActiveTab()
        {
            var main = Forms.Start();
            // Tab 1 holds the spells grid, so the menu is filled from that grid's columns, five of
            // them.
            main.Get<TabControl>("tcTabs").SelectedIndex = 1;
            var column = main.Get<DataGridView>("dgvSpells").Columns["manaDataGridViewTextBoxColumn"];
            var menu = main.Get<ToolStripMenuItem>("displayedColumnsToolStripMenuItem");
            for (int i = 0; i < 2; i++)
            {
                main.Call("displayedColumnsToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
                Assert.Equal(5, menu.DropDownItems.Count);
                menu.DropDownItems[column.Name].PerformClick();
                // Each click toggles the column: the first hides it, the second shows it again.
                Assert.Equal(i == 1, column.Visible);
            }
            main.Close();
        }

        [Fact]
        public void ClosingAsksAboutChangesAndTheNextStartKeepsTheSettings()
        {
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            new Unit { Name = "Bears", FName = "BEAR" }.Save();
            var main = Forms.Start();
            var settings = main.Get<EditorSettings>("settings");
            settings.RecentHistory.Add(dir);
            settings.sets.Add(new GameSet { Name = "Beasts", Type = GameObjects.Unit, Prefix = "WO", Active = true });
            var grid = main.Get<DataGridView>("dgvUnits");
            // The hidden column, the width, the sort and the set are all expected back on the next
            // start, restored from what closing saves.
            grid.Columns["raceDataGridViewTextBoxColumn"].Visible = false;
            grid.Columns["costDataGridViewTextBoxColumn"].Width = 77;
            grid.Sort(grid.Columns["nameDataGridViewTextBoxColumn"], ListSortDirection.Descending);
            W3Data.GetCachedObjects<Unit>().First().State = ObjectState.Edited;
            // No keeps the form open with the edit pending; the following Yes lets it close
            // without writing Cache.bin.
            Forms.Press("No");
            main.Close();
            Assert.True(main.Visible);
            Forms.Press("Yes");
            main.Close();
            Assert.False(File.Exists(Path.Combine(dir, "Cache.bin")));

            // The working folder points elsewhere, yet the next start shows dir's units in
            // descending name order, so folder and layout come from the saved settings.
            W3Data.WorkingDirectory = Path.GetTempPath();
            main = Forms.Start();
            grid = main.Get<DataGridView>("dgvUnits");
            Assert.Equal(new[] { "Wolves", "Bears" }, Names(grid));
            Assert.Equal(new object[] { false, 77, SortOrder.Descending, "Beasts" },
                new object[] { grid.Columns["raceDataGridViewTextBoxColumn"].Visible, grid.Columns["costDataGridViewTextBoxColumn"].Width, grid.SortOrder, main.Get<EditorSettings>("settings").sets.Single().Name });
            main.Close();
            // Closing with no pending change writes Cache.bin to dir.
            Assert.True(File.Exists(Path.Combine(dir, "Cache.bin")));
        }

        [Fact]
        public void ARecentFolderReopensAndAGoneOneCanBeDropped()
        {
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            var gone = Path.Combine(dir, "GONE");
            var main = Forms.Start();
            var history = main.Get<EditorSettings>("settings").RecentHistory;
            history.Add(dir);
            history.Add(gone);
            // Moving the working folder away makes clicking the entry for dir a real switch back.
            W3Data.WorkingDirectory = Path.GetTempPath();
            main.Call("miData_DropDownOpening", null, EventArgs.Empty);
            var items = main.Get<ToolStripMenuItem>("miData").DropDownItems.Cast<ToolStripItem>().ToArray();

            items.Single(i => i.Text == dir).PerformClick();
            Assert.Equal(new[] { "Wolves" }, Names(main.Get<DataGridView>("dgvUnits")));
            // Reopening a recent folder keeps the history order.
            Assert.Equal(new[] { dir, gone }, history);
            // Yes answers the prompt about the missing GONE folder, which then leaves the history.
            Forms.Press("Yes");
            items.Single(i => i.Text == gone).PerformClick();
            Assert.Equal(new[] { dir }, history);
            main.Close();
        }
    }
}
