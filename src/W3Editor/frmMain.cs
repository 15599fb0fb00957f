/*
 * Runs the main editor window, where each tab shows one list of game objects (units, spells,
 * heroes, items, sites) in a grid bound to the loaded data. On load it reads the saved settings,
 * picks the most recent working directory, loads the data and restores column layout and sorting;
 * on close it saves that layout back. Editing a cell marks the object as Edited. F2 or a
 * double-click opens a dedicated editor for powers, spell powers, hero levels or abilities. The
 * Delete key removes or marks objects. Inactive user-defined "sets" hide matching objects through
 * the ListFiltering handler attached to every list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Warlords3;
using Utils;
using MyControls;
using HandyCollections;

namespace W3Editor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Shown as the window title, with the working directory appended when one is set, and as
        /// the caption of the missing-folder prompt.
        /// </summary>
        private const string editorName = "Lanleza's Darklords Editor 1.0 beta";
        // Read at start and written on close, beside the executable.
        private static readonly string settingsPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Settings.bin");

        /// <summary>
        /// Replaced on every reload; each reload binds the new lists to the grids and subscribes
        /// ListFiltering on them.
        /// </summary>
        private EditorData data;
        /// <summary>
        /// Holds recent directories, user sets, and per-grid column and sorting layout; created
        /// empty when no settings file can be read.
        /// </summary>
        private EditorSettings settings;

        // things should cashed in here
        private DataGridView[] grids;

        #region Constructing
        /// <summary>
        /// Loads all game data from the current W3Data.WorkingDirectory, binds it to the five
        /// grids, and then applies the saved column layout and sorting by grid index.
        /// </summary>
        private void ReloadEditorData()
        {
            this.Text = (W3Data.WorkingDirectory != "") ? editorName + " [" + Path.GetDirectoryName(W3Data.WorkingDirectory) + "]" : editorName;
            data = frmLoading.LoadData();

            // The data is bound before layout and sorting are restored, so the saved sorting
            // orders the rows that are shown.
            dgvUnits.DataSource = data.Units;
            // Each list asks this form, through ListFiltering, whether an item may be shown, so
            // the user sets can hide rows in every grid.
            data.Units.ListFiltering += ListFiltering;
            dgvSpells.DataSource = data.Spells;
            data.Spells.ListFiltering += ListFiltering;
            dgvHeroes.DataSource = data.Heroes;
            data.Heroes.ListFiltering += ListFiltering;
            dgvSites.DataSource = data.Sites;
            data.Sites.ListFiltering += ListFiltering;
            dgvItems.DataSource = data.Items;
            data.Items.ListFiltering += ListFiltering;

            // It's too early to do it any other way.
            if (settings.gridColumns != null)
            {
                // gridID indexes both the saved arrays and grids, so saved layouts only match if
                // the grids array keeps its order.
                for (int gridID = 0; gridID < settings.gridColumns.Length; gridID++)
                {
                    // Entries were saved ordered by DisplayIndex, so assigning them in that order
                    // lets each column settle in its saved position as the others shift.
                    foreach (ColumnSettings colSett in settings.gridColumns[gridID])
                    {
                        // Need to check, because of possible changes of version, renaming of columns.
                        var col = grids[gridID].Columns[colSett.Name];
                        if (col != null)
                        {
                            col.Visible = colSett.Visible;
                            col.DisplayIndex = colSett.DisplayIndex;
                            col.Width = colSett.Width;
                        }
                    }
                }
            }

            if (settings.gridSortings != null)
            {
                for (int gridID = 0; gridID < settings.gridSortings.Length; gridID++)
                {
                    string cname = settings.gridSortings[gridID].ColumnName;
                    if (cname != null)
                    {
                        // Looks the column up by Name, so a renamed or removed column simply
                        // leaves that grid unsorted.
                        var col = grids[gridID].Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == cname);
                        if (col != null)
                            grids[gridID].Sort(col, (ListSortDirection)((int)settings.gridSortings[gridID].Direction - 1));
                    }
                }
            }

            data.PreloadPhantoms();

            // ListFiltering only rejects items for inactive sets, so filtering is run only when at
            // least one set is inactive.
            if (settings.sets.Where(s => !s.Active).Count() > 0)
                data.Filtrate();
        }
        private void Spells_ListFiltering(ListFilteringEventArgs<W3Cache> e)
        {
            if (data.Heroes.FirstOrDefault(h => h.Abilities.FirstOrDefault(a => a.Power is PowerObject<Spell> && ((a.Power as PowerObject<Spell>).Object == e.Item)) != null) == null)
                e.Passed = false;
        }
        /// <summary>
        /// Hides an item when any inactive set applies to its class and matches it. A match is
        /// either the set's Sign being equal to the item's Sign, or the set's Prefix occurring
        /// anywhere in the item's FName. For example, an inactive unit set with Prefix "ELF" hides
        /// a unit whose FName is "ELFARCH".
        /// </summary>
        private void ListFiltering(ListFilteringEventArgs<W3Cache> e)
        {
            foreach (var set in settings.sets.Where(s => !s.Active))
                if ((set.Type & e.Item.W3Class) == e.Item.W3Class && (set.Sign.HasValue && e.Item.Sign == set.Sign || set.Prefix != null && (e.Item.FName.Contains(set.Prefix))))
                {
                    // One matching inactive set is enough, so the loop stops at the first one.
                    e.Passed = false;
                    break;
                }
        }
        /// <summary>
        /// Sets up the designer controls and fixes the grid order used to index saved settings.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            // This order (units, spells, heroes, items, sites) is the index into
            // settings.gridColumns and gridSortings; changing it applies saved layouts to the
            // wrong grids.
            grids = new DataGridView[] { dgvUnits, dgvSpells, dgvHeroes, dgvItems, dgvSites };
            // Stops binding from adding a column for every public property, so only the
            // designer-defined columns appear.
            grids.Perform(g => g.AutoGenerateColumns = false);
        }
        #endregion

        #region Handling general events
        /// <summary>
        /// Settings.bin is read from next to the executable, where it is written on close, so the
        /// settings come back whichever folder the editor starts from.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Settings may be null after deserialization if version changed
            if (File.Exists(settingsPath))
            {
                // Any failure to open or deserialize leaves settings null, which the code below
                // treats as a first run.
                FileStream fs = null;
                try
                {
                    fs = new FileStream(settingsPath, FileMode.Open);
                    BinaryFormatter b = new BinaryFormatter();
                    settings = (EditorSettings)b.Deserialize(fs);
                }
                catch { } // it's okay, suits that the file not exist which is not reasonable.
                finally { if (fs != null) fs.Close(); }
            }
            if (settings == null)
                settings = new EditorSettings();
            else
            {
                // The first entry of RecentHistory becomes the working directory, but only if that
                // folder still exists.
                if (settings.RecentHistory.Count > 0 && Directory.Exists(settings.RecentHistory[0]))
                    W3Data.WorkingDirectory = settings.RecentHistory[0];
            }

            // Settings read from an older file may lack the sets list; an empty list keeps the
            // filtering and menu code from failing on null.
            if (settings.sets == null)
                settings.sets = new List<GameSet>();

            ReloadEditorData();
        }

        /// <summary>
        /// Counts tracked changes across all object kinds and cancels closing unless the user
        /// confirms losing them.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            var count = W3Data.GetChanges<W3Cache>().Count();
            if (count > 0 && System.Windows.Forms.DialogResult.Yes != MessageBox.Show("Some changes you made to a game data were not saved.\nExit the Editor without saving?",
                "The Big Editor: Unsaved data.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                e.Cancel = true;
        }
        /// <summary>
        /// Writes the cache only when nothing is unsaved, then snapshots every grid's sorting and
        /// column layout into settings.bin.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (W3Data.GetChanges<W3Cache>().Count() == 0)
                W3Data.SaveCache();

            FileStream s = null;
            try
            {
                settings.gridSortings = new Sorting[grids.Length];
                settings.gridColumns = new ColumnSettings[grids.Length][];
                for (int i = 0; i < grids.Length; i++)
                {
                    // SortOrder is stored as is. On load it is turned into ListSortDirection by
                    // subtracting 1, so Ascending (1) becomes 0 and Descending (2) becomes 1.
                    settings.gridSortings[i] = new Sorting
                    {
                        ColumnName = (grids[i].SortedColumn == null) ? null : grids[i].SortedColumn.Name,
                        Direction = grids[i].SortOrder
                    };
                    // Saved in display order, which the restore loop in ReloadEditorData depends
                    // on.
                    settings.gridColumns[i] = grids[i].Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c =>
                        new ColumnSettings
                        {
                            Name = c.Name,
                            DisplayIndex = c.DisplayIndex,
                            Visible = c.Visible,
                            Width = c.Width
                        }).ToArray();
                }

                {
                    IFormatter formatter = new BinaryFormatter();
                    // FileMode.Create overwrites any previous settings file.
                    s = new FileStream(settingsPath, FileMode.Create);
                    formatter.Serialize(s, settings);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (s != null)
                    s.Close();
            }
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Manipulating with working directory
        /// <summary>
        /// Refuses to open the save dialog while two or more live units share one FName. Only the
        /// first conflicting group is listed. For example, units "Knight" and "Paladin" both using
        /// "KNIGHT" produce a warning naming both, and nothing is saved.
        /// </summary>
        private void miSaveChanges_Click(object sender, EventArgs e)
        {
            var duplicatedFiles = W3Data.GetLoadedObjects<Unit>().Where(unit => unit.State != ObjectState.Deleted).GroupBy(unit => unit.FName).Where(g => g.Count() > 1).Select(g => new { Filename = g.Key, Names = g.Select(u => u.Name) }).ToArray();
            if (duplicatedFiles.Length > 0)
            {
                string list = "\n  • " + string.Join("\n  • ", duplicatedFiles[0].Names.ToArray()) + "\n";
                string msg = "Following units have the same filename: " + list + "Assign different filenames in order to save your changes.";
                MessageBox.Show(msg, "Filenames conflict", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                using (var sw = new frmSaveChanges())
                    sw.ShowDialog();
            }
        }

        /// <summary>
        /// Switches to a folder chosen by the user and reloads everything. Choosing the current
        /// folder again does nothing.
        /// </summary>
        private void miSetWorkDir_Click(object sender, EventArgs e)
        {
            if (fbdWorkingDir.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Trailing separators are trimmed on both sides, so "Game\" and "Game" count as
                // the same folder and no reload happens.
                if (fbdWorkingDir.SelectedPath.TrimEnd(Path.DirectorySeparatorChar) == W3Data.WorkingDirectory.TrimEnd(Path.DirectorySeparatorChar))
                    return;

                var dir = fbdWorkingDir.SelectedPath;
                W3Data.WorkingDirectory = dir;
                ReloadEditorData();
                // The folder is added to the recent list only if units were found in it, so
                // folders without unit data are not remembered.
                if (data.Units.Count > 0)
                {
                    var buffer = settings.RecentHistory;
                        if (buffer.Contains(dir))
                            buffer.Bump(dir);
                        else
                            buffer.Add(dir);
                }
            }
        }
        /// <summary>
        /// The clicked menu item's text is the folder path itself. A missing folder is not loaded;
        /// instead the user is offered removal of it from the list.
        /// </summary>
        private void miRecentDirectory_Click(object sender, EventArgs e)
        {
            var dir = (sender as ToolStripMenuItem).Text;
            if (Directory.Exists(dir))
            {
                settings.RecentHistory.Bump(dir);
                W3Data.WorkingDirectory = dir;
                ReloadEditorData();
            }
            else
            {
                var dr = MessageBox.Show("The folder '" + dir + "' can not be opened. Do you want to remove the reference to it from the Recent list?", editorName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                    settings.RecentHistory.Remove(dir);
            }
        }
        private void miData_DropDownOpening(object sender, EventArgs e)
        {
            RecreateHistoryMenu();
        }
        /// <summary>
        /// Rebuilds the recent-folder entries each time the Data menu opens, so the menu always
        /// reflects the current history.
        /// </summary>
        private void RecreateHistoryMenu()
        {
            // Dynamic entries live between the miBeforeHistory separator and miExit. Everything in
            // that range is removed and rebuilt as one item per path followed by a separator.
            int i = miData.DropDownItems.IndexOf(miBeforeHistory);
            
            // removing dynamic items
            while (miData.DropDownItems[i + 1] != miExit)
                miData.DropDownItems.RemoveAt(i + 1);

            if (settings.RecentHistory.Count > 0)
            {
                foreach (string path in settings.RecentHistory)
                    miData.DropDownItems.Insert(++i, new ToolStripMenuItem(path, null, this.miRecentDirectory_Click));
                miData.DropDownItems.Insert(++i, new ToolStripSeparator());
            }
        }
        #endregion

        #region Working with objects
        /// <summary>
        /// Assumes each tab page holds its grid as its first control.
        /// </summary>
        private DataGridView ActiveGrid
        {
            get { return (tcTabs.SelectedTab.Controls[0] as DataGridView); }
        }

        #region 'Displayed Columns' menu
        /// <summary>
        /// Rebuilt on every opening from the active grid's columns, sorted by header text. Each
        /// item's Name carries the column Name so the click handler can find the column.
        /// </summary>
        private void displayedColumnsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            displayedColumnsToolStripMenuItem.DropDownItems.Clear();
            var miItems = ActiveGrid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.HeaderText).Select(c =>
                new ToolStripMenuItem(c.HeaderText, null, new EventHandler(miDisplayedColumn_Click)) { Checked = c.Visible, Name = c.Name });
            displayedColumnsToolStripMenuItem.DropDownItems.AddRange(miItems.ToArray());
        }
        /// <summary>
        /// Checked still shows the visibility from when the menu was built, so the column gets the
        /// opposite of it.
        /// </summary>
        private void miDisplayedColumn_Click(object sender, EventArgs e)
        {
            var mi = sender as ToolStripMenuItem;
            var col = ActiveGrid.Columns[mi.Name];
            col.Visible = !mi.Checked;
        }
        #endregion

        #region 'Displayed Sets' menu
        /// <summary>
        /// The selected tab's Tag ("Unit", "Spell", "Hero", "Item", "Site") must name a GameObjects
        /// member, otherwise Enum.Parse throws.
        /// </summary>
        private GameObjects GetEditedObjectsType()
        {
            return (GameObjects)Enum.Parse(typeof(GameObjects), (string)tcTabs.SelectedTab.Tag);
        }
        private void miDisplayedSets_DropDownOpening(object sender, EventArgs e)
        {
            miDisplayedSets.DropDownItems.Clear();
            var objectType = GetEditedObjectsType();
            // Only sets whose Type equals the current tab's kind exactly are listed here, while
            // ListFiltering tests Type as a bit mask.
            var miItems = settings.sets.Where(s => s.Type == objectType).OrderBy(s => s.Name).Select(s =>
                    new ToolStripMenuItem(s.Name, null, new EventHandler(miSet_Show)) { Checked = s.Active });
            miDisplayedSets.DropDownItems.AddRange(miItems.ToArray());
            if (miDisplayedSets.DropDownItems.Count == 0)
            {
                // Placeholder entry with no click handler, so the submenu is never empty.
                miDisplayedSets.DropDownItems.Add(new ToolStripMenuItem("no sets specified for " + objectType + "s"));
            }
        }
        /// <summary>
        /// Finds the set by name and kind, flips its Active flag, and refilters just that kind's
        /// list.
        /// </summary>
        private void miSet_Show(object sender, EventArgs e)
        {
            var mi = sender as ToolStripMenuItem;
            var type = GetEditedObjectsType();
            var set = settings.sets.Find(s => s.Name == mi.Text && s.Type == type );
            set.Active = !mi.Checked;
            data[type].Filtrate();
        }

        /// <summary>
        /// The sets dialog edits settings.sets in place, so every list is refiltered afterwards.
        /// </summary>
        private void miSets_Click(object sender, EventArgs e)
        {
            using (var ss = new frmSets(settings.sets))
                ss.ShowDialog();
            data.Filtrate();
        }
        #endregion 'Displayed Sets' menu

        #region Content resizing
        /// <summary>
        /// Entering the new-row line (no bound item) triggers a cell resize.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv[e.ColumnIndex, e.RowIndex].OwningRow.DataBoundItem == null)
                ResizeCells(dgv);
        }
        /// <summary>
        /// The width ends unchanged, but the change makes the grid lay out its cells again, which
        /// refreshes auto-sized row heights.
        /// </summary>
        private void ResizeCells(DataGridView dgv)
        {
            // resizing of cells 
            dgv.Columns[0].Width += 1;
            dgv.Columns[0].Width -= 1;
        }
        #endregion
        #region Cell Editing
        /// <summary>
        /// Delete removes the selected object; F2, also sent by a double-click, opens the editor
        /// that fits the current cell's column. Delete is matched on KeyData, so it only reacts
        /// with no modifiers; F2 is matched on KeyCode, so it also reacts with modifiers held.
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            var dgv = (sender as DataGridView);
            if (e.KeyData == Keys.Delete)
            {
                // MultiSelect is off, so at most one row is selected; the new row has no item.
                if (dgv.SelectedRows.Count == 0 || dgv.SelectedRows[0].DataBoundItem == null) return;
                var item = (W3Cache)dgv.SelectedRows[0].DataBoundItem;
                // An object added in this session is erased outright. Any other object is only
                // marked Deleted, so it stays among the changes to be saved, and its list is
                // refiltered.
                if (item.State == ObjectState.Added)
                {
                    data.Erase(item);
                }
                else
                {
                    item.State = ObjectState.Deleted;
                    data.Filtrate(item);
                }
            }
            else if (e.KeyCode == Keys.F2 && dgv.CurrentCell != null) // editing of powers
            {
                var filteredList = dgv.DataSource as IFilteredList;
                filteredList.ConfirmAddNew(); // фиксация произойдёт выше, поэтому не имеет смысла ставить конструкцию с CancelAddNew

                // Power cells on units, sites and items share one constructor dialog, told which
                // kind of object owns the power. A null result means the user cancelled, and the
                // cell is left as it was.
                if (dgv == dgvUnits && dgv.CurrentCell.OwningColumn.ValueType == typeof(Power))
                {
                    var power = frmPowerConstructor.GetPower(dgv.CurrentCell.Value as Power, GameObjects.Unit);
                    if (power != null)
                        dgv.CurrentCell.Value = power;
                    e.Handled = true;
                }
                else if (dgv == dgvSites && dgv.CurrentCell.OwningColumn.ValueType == typeof(Power))
                {
                    var power = frmPowerConstructor.GetPower(dgv.CurrentCell.Value as Power, GameObjects.Site);
                    if (power != null)
                        dgv.CurrentCell.Value = power;
                    e.Handled = true;
                }
                else if (dgv == dgvItems && dgv.CurrentCell.OwningColumn.ValueType == typeof(Power))
                {
                    var power = frmPowerConstructor.GetPower(dgv.CurrentCell.Value as Power, GameObjects.Item);
                    if (power != null)
                        dgv.CurrentCell.Value = power;
                    e.Handled = true;
                }
                else if (dgv == dgvSpells && dgv.CurrentCell.OwningColumn.ValueType == typeof(W3ObjectCollection<Power>))
                {
                    // The dialog edits the spell's power list in place without assigning the cell,
                    // so the change handler is called by hand to mark the spell Edited.
                    if (frmSpellPowers.EditSpellPowers(dgv.CurrentRow.DataBoundItem as Spell))
                    {
                        dgv_CellValueChanged(dgv, new DataGridViewCellEventArgs(dgv.CurrentCell.OwningColumn.Index, dgv.CurrentRow.Index));
                        e.Handled = true;

                        ResizeCells(dgv);
                    }
                }
                else if (dgv == dgvHeroes)
                {
                    Action refreshAction = () => { dgv_CellValueChanged(dgvHeroes, new DataGridViewCellEventArgs(dgvHeroes.CurrentCell.OwningColumn.Index, dgvHeroes.CurrentRow.Index)); e.Handled = true; };

                    var hero = dgvHeroes.CurrentRow.DataBoundItem as Hero;
                    // Every level-related hero column name contains "HeroesLevel" (numbers, XP,
                    // AP, male and female names). Both ability columns contain "Abilities".
                    if (dgvHeroes.CurrentCell.OwningColumn.Name.Contains("HeroesLevel"))
                    {
                        if (frmLevels.EditLevels(hero))
                            refreshAction();
                    }
                    else if (dgvHeroes.CurrentCell.OwningColumn.Name.Contains("Abilities") && frmAbilities.EditAbilities(hero))
                    {
                        refreshAction();
                    }
                }
            }
        }
        /// <summary>
        /// Converts typed text into Power or CombatBonus values through those types' explicit
        /// conversions from string.
        /// </summary>
        private void dgv_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.DesiredType == typeof(Power)) // нет, я не гарантирую что програма выдержит его эксплуатацию
            {
                if (e.Value != null)
                    if (e.Value.GetType() == typeof(System.String))
                    {
                        e.Value = (Power)(e.Value as String);
                        e.ParsingApplied = true;
                    }
            }
            else if (e.DesiredType == typeof(CombatBonus))
            {
                e.Value = (CombatBonus)(e.Value as String);
                e.ParsingApplied = true;
            }
        }
        /// <summary>
        /// Marks the edited row's object as Edited, unless it was added in this session; such an
        /// object keeps Added so it is still treated as new.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)//Meaning for column header.
                return;

            var row = (sender as DataGridView).Rows[e.RowIndex];
            var item = (W3Cache)row.DataBoundItem;

            // Forbidden until user edits a data.
            // It's some hack, but a reasonable one.
            if (item == null)
                return;

            if (item.State != ObjectState.Added)
                item.State = ObjectState.Edited;
        }
        #endregion

        /// <summary>
        /// List-valued cells such as spell powers are shown through the list's own ToString.
        /// Setting FormattingApplied stops further default formatting.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is System.Collections.IList)
            {
                e.Value = e.Value.ToString();
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// A double-click on any data row is handled as an F2 press on the current cell.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1) // interpreted value not for a column header.
            {
                dgv_KeyDown(sender, new KeyEventArgs(Keys.F2));
            }
        }

        /// <summary>
        /// Colours each row by its object's state: green for added, gold for edited, white for
        /// unchanged. A Deleted row's colour is left as it is.
        /// </summary>
        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var row = (sender as DataGridView).Rows[e.RowIndex];
            var item = row.DataBoundItem as W3Cache;

            if (item != null)
                switch (item.State)
                {
                    case ObjectState.Deleted: break;
                    case ObjectState.Added: row.DefaultCellStyle.BackColor = Color.PaleGreen; break;
                    case ObjectState.Edited: row.DefaultCellStyle.BackColor = Color.PaleGoldenrod; break;
                    case ObjectState.Unchanged: row.DefaultCellStyle.BackColor = Color.White; break;
                }
        }
        #endregion

    }
}
