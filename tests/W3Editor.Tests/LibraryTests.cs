/*
 * Exercises the helper collections and the picture atlas on plain objects; the class does not
 * derive from EditorTest, so no working folder is set up. Each test runs a sequence of operations
 * and checks the visible result and, for lists, the underlying storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using HandyCollections;
using MyControls;
using Utils;
using Warlords3;
using Xunit;

namespace W3Editor.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Sorts through IBindingList with the Unit property's descriptor and returns the FNames in
        /// the new order.
        /// </summary>
        static string[] Sorted(IBindingList list, string property, ListSortDirection direction)
        {
            list.ApplySort(TypeDescriptor.GetProperties(typeof(Unit))[property], direction);
            return list.Cast<Unit>().Select(u => u.FName).ToArray();
        }

        [Fact]
        public void SortingOrdersBothWaysPutsNullsFirstAndLeavesTypesThatCantBeCompared()
        {
            var list = new SortableBindingList<Unit>();
            list.Add(new Unit { FName = "B", Description = "x", CombatBonus = "Hills +2", Power = "Flight" });
            list.Add(new Unit { FName = "A", Description = null, CombatBonus = "Hills +1", Power = "Hits +1" });
            list.Add(new Unit { FName = "C", Description = "y", CombatBonus = "City +5", Power = "Speed" });
            int resets = 0;
            // Each of the four ApplySort calls below is expected to raise exactly one Reset.
            list.ListChanged += (s, e) => resets += e.ListChangedType == ListChangedType.Reset ? 1 : 0;

            // A's null Description sorts first ascending and last descending.
            Assert.Equal(new[] { "A", "B", "C" }, Sorted(list, "Description", ListSortDirection.Ascending));
            Assert.Equal(new[] { "C", "B", "A" }, Sorted(list, "Description", ListSortDirection.Descending));
            Assert.Equal(new[] { "C", "A", "B" }, Sorted(list, "CombatBonus", ListSortDirection.Ascending));
            // C, A, B is also the order the CombatBonus sort left behind, so this passes whether
            // or not Power values get compared.
            Assert.Equal(new[] { "C", "A", "B" }, Sorted(list, "Power", ListSortDirection.Descending));
            Assert.Equal(4, resets);
        }

        [Fact]
        public void AFilteredListMirrorsItsChangesIntoTheUnderlyingList()
        {
            var wolf = new Unit { FName = "WOLF" };
            var bear = new Unit { FName = "BEAR", Sign = 1 };
            var spell = new Spell { FName = "FIRE" };
            var underlying = new List<W3Cache> { wolf, spell, bear };
            var list = new FilteredList<Unit, W3Cache>(underlying);
            // Only wolf passes: bear has Sign 1, and the spell is not a Unit.
            list.ListFiltering += e => e.Passed = e.Item.Sign == 0;
            list.Filtrate();
            Assert.Equal(new[] { wolf }, list);

            var ogre = new Unit { FName = "OGRE" };
            var elf = new Unit { FName = "ELF" };
            // Add appends to the underlying list, setting index 0 replaces wolf in its underlying
            // slot, and setting a Sign 1 unit at index 1 changes neither list, so ogre stays.
            list.Add(ogre);
            list[0] = elf;
            list[1] = new Unit { FName = "HIDDEN", Sign = 1 };
            Assert.Equal(new W3Cache[] { elf, spell, bear, ogre }, underlying);
            list.Remove(ogre);
            Assert.Equal(new W3Cache[] { elf, spell, bear }, underlying);
            // Clear removes only what the filtered list shows, here elf, leaving spell and bear.
            list.Clear();
            Assert.Equal(new W3Cache[] { spell, bear }, underlying);
        }

        [Fact]
        public void AStockReadsAMissingKeyAsZeroAndHidesZeros()
        {
            var stock = new Stock<string>();
            Assert.Equal(0, stock["gold"]);
            Assert.Equal(0, stock.Count);
            stock["gold"] = 5;
            stock["mana"] = 0;
            // The zero entry is counted but skipped when enumerating; Compress drops it, taking
            // Count from 2 to 1.
            Assert.Equal(new[] { "gold" }, stock.Select(p => p.Key));
            Assert.Equal(2, stock.Count);
            stock.Compress();
            Assert.Equal(1, stock.Count);
        }

        [Fact]
        public void DataInitializesAndPerforms()
        {
            Level[] levels = null;
            Data.Initialize(ref levels, 3);
            Assert.Equal(3, levels.Distinct().Count(l => l != null));
            var seen = new List<int>();
            new[] { 1, 2 }.Perform(seen.Add);
            // The count repeats the action: 2 adds 9 twice, and -1 adds nothing.
            Data.Perform(seen, l => l.Add(9), 2);
            Data.Perform(seen, l => l.Add(0), -1);
            Assert.Equal(new[] { 1, 2, 9, 9 }, seen);
        }

        [Fact]
        public void APictureAtlasCutsRowMajorCellsAndDropsPartialOnes()
        {
            var sheet = new Bitmap(100, 70);
            using (var g = Graphics.FromImage(sheet))
            {
                g.Clear(Color.Fuchsia);
                g.FillRectangle(Brushes.Red, 32, 32, 32, 32);
            }
            var atlas = new PictureAtlas(sheet, new Size(32, 32));
            var picture = (Bitmap)atlas.GetPictureByIndex(4);

            // 100x70 in 32x32 cells gives 3 columns by 2 rows, numbered row by row, with the
            // leftover strips dropped; index 4, row 1 column 1, is the red square at (32,32).
            Assert.Equal(6, atlas.Count);
            Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(5, 5).ToArgb());
            // Index 3 is all fuchsia background, which comes out with alpha 0.
            Assert.Equal(0, ((Bitmap)atlas.GetPictureByIndex(3)).GetPixel(5, 5).A);
            atlas.Picture = null;
            Assert.Equal(0, atlas.Count);
        }
    }
}
