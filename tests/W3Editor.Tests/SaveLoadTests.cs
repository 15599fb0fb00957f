/*
 * Saves one object of each kind through its own Save method into per-kind subfolders of dir, then
 * loads each kind back through W3Data and compares every field that was set. The loads run while
 * read-only handles are open on every saved file, so loading must work beside another reader that
 * allows only reading. The summoned unit is saved before the spell and the spell before the hero,
 * and the Assert.Same checks show that loaded references resolve to the very instances LoadObjects
 * returned.
 */
using System.IO;
using System.Linq;
using Warlords3;
using Xunit;

namespace W3Editor.Tests
{
    public class SaveLoadTests : EditorTest
    {
        [Fact]
        public void SavedObjectsLoadBackFieldForField()
        {
            // Each kind is saved into and loaded from its own subfolder, so these must exist
            // before anything is written.
            foreach (var sub in new[] { "ARMY", "HERO", "SPELL", "SITES", "ITEMS" })
                Directory.CreateDirectory(Path.Combine(dir, sub));
            W3Data.WorkingDirectory = dir;
            // A bare unit that only serves as the target of the spell's summon power.
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            // Each field gets a distinct non-default value, so a dropped or swapped field fails
            // the comparison.
            new Unit { Name = "Dwarves", FName = "DWARVES", Description = "Short", Medal = 1, Strength = 4, Move = 12, Hits = 2, Turns = 2, Upkeep = 3, View = 4, Race = Race.Dwarf | Race.Human, MoveBonus = MoveBonus.Hills | MoveBonus.Dungeon, CombatBonus = "Hills +2", Cost = 120, Setup = 300, Power = "Fortify +1", Sign = 5, MoveSound = MoveSound.March, Facing = Direction.East, SoundsNumber = 2 }.Save();
            var spell = new Spell { Name = "Call Wolves", FName = "CALLWOLF", Description = "Wolves come", Mana = 12 };
            // This must load back as a PowerSummon that prints "Summons 1-3 Wolves", with the
            // unit's Name in place of its FName.
            spell.Powers.Add(Power.Create(22, 1, 3, "WOLF"));
            // A plain text power goes in too; GetPowersString joins the two with ", ".
            spell.Powers.Add("Move (group) +2");
            spell.Save();
            var hero = new Hero { Name = "Sir Hero", FemaleName = "Dame Hero", FName = "SIRHERO", Description = "Brave", Medal = 3, Strength = 5, Move = 16, Hits = 2, View = 3, MoveBonus = MoveBonus.Forest, CombatBonus = "Woods +1", Sign = 7, MoveSound = MoveSound.Gallop, Facing = Direction.West, SoundsNumber = 1 };
            hero.Levels[0].LevelNameM = "Squire";
            // Index 9 is written, so a hero has at least ten levels from the start.
            hero.Levels[9].LevelNameF = "Queen";
            hero.Levels[1].Experience = 100;
            hero.Levels[9].AbilityPoints = 4;
            // The ability names the spell by FName only; after loading it must point at the loaded
            // Spell.
            hero.Abilities.Add(new Ability { Power = Power.Create(20, 0, 0, "CALLWOLF"), Cost = 2 });
            hero.Abilities.Add(new Ability { Power = "Flight", Cost = 3 });
            hero.Save();
            new Item { Name = "Sword", FName = "SWORD", Description = "Sharp", ImageIndex = 8, Class = 2, Sign = 1, Cost = 50, Power1 = "Strength +1", Power2 = "Bless" }.Save();
            // RegularAnimationRazed is left false so that the load shows the flag beside it does
            // not carry over.
            new Site { Name = "Temple", FName = "TEMPLE", Power = "Morale +1", RegularAnimationOperational = true, Sign = 3 }.Save();

            // Another program reading the files at the same time leaves them readable.
            var readers = Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(f => File.Open(f, FileMode.Open, FileAccess.Read, FileShare.Read)).ToList();
            var units = W3Data.LoadObjects<Unit>(W3Data.ARMYdirectory);
            var spells = W3Data.LoadObjects<Spell>(W3Data.SPELLdirectory);
            var h = W3Data.LoadObjects<Hero>(W3Data.HEROdirectory).Single();
            var i = W3Data.LoadObjects<Item>(W3Data.ITEMdirectory).Single();
            var s = W3Data.LoadObjects<Site>(W3Data.SITEdirectory).Single();
            // The handles stay open until every kind has been loaded.
            readers.ForEach(r => r.Close());
            var u = units.Single(x => x.FName == "DWARVES");

            // Sign is boxed as a byte because Equal on object arrays tells byte 5 apart from int
            // 5; CombatBonus and Power are compared by their text.
            Assert.Equal(new object[] { "Dwarves", "Short", 1, 4, 12, 2, 2, 3, 4, Race.Dwarf | Race.Human, MoveBonus.Hills | MoveBonus.Dungeon, "Hills +2", 120, 300, "Fortify +1", (byte)5, MoveSound.March, Direction.East, 2 },
                new object[] { u.Name, u.Description, u.Medal, u.Strength, u.Move, u.Hits, u.Turns, u.Upkeep, u.View, u.Race, u.MoveBonus, u.CombatBonus.ToString(), u.Cost, u.Setup, u.Power.ToString(), u.Sign, u.MoveSound, u.Facing, u.SoundsNumber });
            var sp = spells.Single();
            Assert.Equal(new object[] { "Call Wolves", "CALLWOLF", "Wolves come", 12, "Summons 1-3 Wolves, Move (group) +2" },
                new object[] { sp.Name, sp.FName, sp.Description, sp.Mana, sp.GetPowersString() });
            Assert.Same(units.Single(x => x.FName == "WOLF"), (sp.Powers[0] as PowerSummon).Object);
            Assert.Equal(new object[] { "Sir Hero", "Dame Hero", "SIRHERO", "Brave", 3, 5, 16, 2, 3, MoveBonus.Forest, "Woods +1", (byte)7, MoveSound.Gallop, Direction.West, 1 },
                new object[] { h.Name, h.FemaleName, h.FName, h.Description, h.Medal, h.Strength, h.Move, h.Hits, h.View, h.MoveBonus, h.CombatBonus.ToString(), h.Sign, h.MoveSound, h.Facing, h.SoundsNumber });
            // Abilities print one per line with their AP cost, and an ability that casts a spell
            // shows "Spell" and its Name.
            Assert.Equal(new object[] { "Squire", "Queen", 100, 4, "Spell Call Wolves (2 AP)\nFlight (3 AP)" },
                new object[] { h.Levels[0].LevelNameM, h.Levels[9].LevelNameF, h.Levels[1].Experience, h.Levels[9].AbilityPoints, h.Abilities.ToString() });
            Assert.Same(sp, (h.Abilities[0].Power as PowerObject<Spell>).Object);
            Assert.Equal(new object[] { "Sword", "SWORD", "Sharp", (byte)8, (byte)2, (byte)1, 50, "Strength +1", "Bless" },
                new object[] { i.Name, i.FName, i.Description, i.ImageIndex, i.Class, i.Sign, i.Cost, i.Power1.ToString(), i.Power2.ToString() });
            Assert.Equal(new object[] { "Temple", "TEMPLE", "Morale +1", true, false, (byte)3 },
                new object[] { s.Name, s.FName, s.Power.ToString(), s.RegularAnimationOperational, s.RegularAnimationRazed, s.Sign });
        }
    }
}
