/*
 * Round-trips game objects through their files in the temporary working folder. Each test writes
 * files, by saving objects or by building bytes with BinaryWriter and the PCX writer below, then
 * reads them back with W3Data.LoadObjects or a constructor and compares fields and pixels. Saves
 * come first, because loading a set resolves its slot names against objects already in the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Warlords3;
using Xunit;

namespace W3Editor.Tests
{
    public class FormatTests : EditorTest
    {
        [Fact]
        public void HeroMedalOffsetSpellSlotsAndAbilityCompaction()
        {
            var hero = new Hero { Name = "Sir Hero", FName = "SIRHERO", Medal = 3 };
            hero.Abilities.Add(new Ability { Power = "Flight" });
            hero.Abilities.Add(new Ability { Power = "Speed" });
            hero.Save();
            var spell = new Spell { Name = "Storm", FName = "STORM" };
            spell.Powers.AddRange(new Power[] { "Bless", "Teleport", "Shatter", "Dispel", "Banishment" });
            spell.Save();
            new Spell { Name = "Fog", FName = "FOG", Powers = { "Reveal Map +2" } }.Save();
            var bytes = File.ReadAllBytes(hero.File);
            // Zeroes 16 bytes at offset 1020 of the saved hero file; after reloading, the
            // abilities are expected to read only "Speed".
            Array.Clear(bytes, 1020, 16);
            File.WriteAllBytes(hero.File, bytes);

            var loaded = W3Data.LoadObjects<Hero>(W3Data.HEROdirectory).Single();
            var spells = W3Data.LoadObjects<Spell>(W3Data.SPELLdirectory).ToDictionary(s => s.FName);

            // The file holds 53 at offset 219 while Medal reads back as 3, so the stored byte and
            // the property differ by 50.
            Assert.Equal(new object[] { (byte)53, 3, "Speed" }, new object[] { bytes[219], loaded.Medal, loaded.AbilitiesInfo });
            // Storm was given five powers, but its file is 210 bytes and reads back four names, so
            // the fifth, Banishment, is not kept.
            Assert.Equal(210, new FileInfo(spell.File).Length);
            Assert.Equal("Bless, Teleport, Shatter, Dispel", spells["STORM"].GetPowersString());
            Assert.Equal("Reveal Map +2", spells["FOG"].GetPowersString());
        }

        /// <summary>
        /// Writes an 8-bit PCX file with a palette of the given colours, every pixel a run of one.
        /// </summary>
        static void WritePcx(string path, int width, int height, Func<int, int, byte> pixel, params Color[] palette)
        {
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // Header fields follow the PCX format: manufacturer 10, version 5, run-length
                // encoding 1, 8 bits per pixel, maximum X and Y (size minus one) at 8 and 10, one
                // plane at 65, bytes per line at 66.
                var header = new byte[128];
                header[0] = 10;
                header[1] = 5;
                header[2] = 1;
                header[3] = 8;
                BitConverter.GetBytes((ushort)(width - 1)).CopyTo(header, 8);
                BitConverter.GetBytes((ushort)(height - 1)).CopyTo(header, 10);
                header[65] = 1;
                BitConverter.GetBytes((ushort)width).CopyTo(header, 66);
                writer.Write(header);
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        writer.Write(new byte[] { 0xC1, pixel(x, y) });
                // Byte 12 marks the trailing 256-entry palette, three bytes per entry, with unused
                // entries black.
                writer.Write((byte)12);
                for (int i = 0; i < 256; i++)
                {
                    var c = i < palette.Length ? palette[i] : Color.Black;
                    writer.Write(new[] { c.R, c.G, c.B });
                }
            }
        }

        /// <summary>
        /// A sprite sheet whose 48x48 picture at (1,161) is the background colour 0 around a
        /// square of colour 1.
        /// </summary>
        static void WriteSheet(string name, Color square)
        {
            // Worked numbers: the picture spans x 1 to 48 and y 161 to 208, and the square covers
            // x 11 to 38 and y 171 to 198, so it starts 10 pixels inside the picture, making local
            // (20,20) the square colour and (2,2) cyan.
            WritePcx(Path.Combine(W3Data.WorkingDirectory, name + ".PCX"), 64, 216, (x, y) => (byte)(x >= 11 && x < 39 && y >= 171 && y < 199 ? 1 : 0), Color.Cyan, square);
        }

        [Fact]
        public void PicturesComeFromTheSheetsWithTheCornerColourTransparent()
        {
            WriteSheet("WOLF", Color.Red);
            WriteSheet("SIRHEROM", Color.Blue);
            WriteSheet("SIRHEROF", Color.Lime);
            WritePcx(Path.Combine(dir, "TEMPLE.PCX"), 48, 48, (x, y) => (byte)(x < 24 ? 0 : 1), Color.Fuchsia, Color.Yellow);
            new Unit { Name = "Wolves", FName = "WOLF" }.Save();
            new Unit { Name = "Bears", FName = "BEAR" }.Save();
            new Hero { Name = "Sir Hero", FName = "SIRHERO" }.Save();
            new Site { Name = "Temple", FName = "TEMPLE" }.Save();

            var units = W3Data.LoadObjects<Unit>(W3Data.ARMYdirectory).ToDictionary(u => u.FName);
            var hero = (Bitmap)W3Data.LoadObjects<Hero>(W3Data.HEROdirectory).Single().HeroImage;
            var site = (Bitmap)W3Data.LoadObjects<Site>(W3Data.SITEdirectory).Single().SiteImage;
            var wolf = (Bitmap)units["WOLF"].UnitImage;
            var bear = (Bitmap)units["BEAR"].UnitImage;

            Assert.Equal(new[] { 0, Color.Red.ToArgb() }, new[] { wolf.GetPixel(2, 2).A, wolf.GetPixel(20, 20).ToArgb() });
            // The hero image holds the M sheet's square at (20,20) and the F sheet's at (68,44).
            Assert.Equal(new[] { Color.Blue.ToArgb(), Color.Lime.ToArgb(), 0 }, new[] { hero.GetPixel(20, 20).ToArgb(), hero.GetPixel(68, 44).ToArgb(), hero.GetPixel(2, 2).A });
            Assert.Equal(new[] { 0, Color.Yellow.ToArgb() }, new[] { site.GetPixel(2, 2).A, site.GetPixel(30, 30).ToArgb() });
            // BEAR has no sheet, yet it still gets a picture whose pixel at (3,17) is opaque
            // black.
            Assert.Equal(Color.Black.ToArgb(), bear.GetPixel(3, 17).ToArgb());
        }

        [Fact]
        public void APlayersGameSetReadsItsFieldsAndSkipsEmptySlots()
        {
            foreach (var name in new[] { "ARCHERS", "KNIGHTS", "ELVES", "GALLEON" })
                new Unit { Name = name, FName = name }.Save();
            new Hero { Name = "Sir Hero", FName = "SIRHERO" }.Save();
            var path = Path.Combine(dir, "HUMANS.PGS");
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // Field order, as the assertions match it: stack limit, hire mercenaries, sell
                // items, money, an unasserted 0, mana type, maximum mana and starting mana;
                // numbers are ushorts and flags are bools.
                foreach (ushort value in new ushort[] { 8 })
                    writer.Write(value);
                writer.Write(true);
                writer.Write(false);
                foreach (ushort value in new ushort[] { 1500, 0, (ushort)ManaType.Gray, 40, 10 })
                    writer.Write(value);
                writer.WriteString("Humans", PlayersGameSet.PGSNameLength);
                // Per the assertions, slots 0 and 3 become Regulars, 8 an ally, 15 the ship and 18
                // a hero; empty strings add nothing.
                foreach (var slot in new[] { "ARCHERS", "", "", "KNIGHTS", "", "", "", "", "ELVES", "", "", "", "", "", "", "GALLEON", "", "", "SIRHERO", "" })
                    writer.WriteString(slot);
            }

            PlayersGameSet set;
            // The file stays open with read sharing during construction, so the constructor must
            // open it without asking for write access.
            using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                set = new PlayersGameSet(path, dir);

            Assert.Equal(new object[] { path, ObjectState.Unchanged }, new object[] { set.File, set.State });
            Assert.Equal(new object[] { 8, true, false, 1500, ManaType.Gray, 40, 10, "Humans" },
                new object[] { set.StackLimit, set.HireMercenaries, set.SellItems, set.Money, set.Mana, set.MaxMana, set.StartMana, set.ToString() });
            Assert.Equal(new[] { "ARCHERS", "KNIGHTS" }, set.Regulars.Select(u => u.Name));
            Assert.Equal(new[] { "ELVES" }, set.Allies.Select(u => u.Name));
            Assert.Empty(set.Mercenaries);
            // The hero slot names SIRHERO, and the set resolves it to the loaded hero named Sir
            // Hero.
            Assert.Equal(new object[] { "GALLEON", "Sir Hero" }, new object[] { set.Ship.Name, set.Heroes.Single().Name });
        }
    }
}
