/*
 * Checks three W3Data behaviours against files in dir. Saving an object marked Deleted removes its
 * file along with the PCX and wav named after it and drops it from the cache, while a load of a
 * name with no file gives a Dummy that cannot be saved. A text field filled to full width with no
 * terminating zero reads back whole without running into the next field. An unreadable Cache.bin
 * gives an empty cache when W3Data starts in a new AppDomain.
 */
using System;
using System.IO;
using System.Linq;
using Warlords3;
using Xunit;

namespace W3Editor.Tests
{
    public class W3DataTests : EditorTest
    {
        [Fact]
        public void SavingADeletionRemovesTheFilesAndTheCacheEntryButAPhantomIsRefused()
        {
            new Unit { Name = "Dwarves", FName = "DWARVES" }.Save();
            File.WriteAllText(Path.Combine(dir, "DWARVES.PCX"), "");
            File.WriteAllText(Path.Combine(dir, "DWARVES01.wav"), "");
            var unit = W3Data.LoadObjects<Unit>(W3Data.ARMYdirectory).Single();

            unit.State = ObjectState.Deleted;
            W3Data.SaveObject(unit);

            Assert.Empty(Directory.GetFiles(dir));
            Assert.Empty(W3Data.GetCachedObjects<Unit>());
            // No file has this name, so the load returns an object in Dummy state, and saving it
            // throws.
            var dummy = W3Data.LoadObject<Unit>("NOWHERE");
            Assert.Equal(ObjectState.Dummy, dummy.State);
            Assert.Throws<Exception>(() => W3Data.SaveObject(dummy));
        }

        [Fact]
        public void AFieldWithoutATerminatingZeroReadsBackAtItsFullWidth()
        {
            var hero = new Hero { Name = "Hero", FName = "HERO" };
            // The next name must still read as "Knight" and the third, never set, as empty.
            hero.Levels[0].LevelNameM = new string('L', 32);
            hero.Levels[1].LevelNameM = "Knight";
            hero.Save();
            new Unit { Name = "Dwarven Warriors", FName = "DWARVES" }.Save();

            var loaded = W3Data.LoadObjects<Hero>(W3Data.HEROdirectory).Single();

            Assert.Equal(new[] { new string('L', 32), "Knight", "" }, loaded.Levels.Take(3).Select(l => l.LevelNameM));
            Assert.Equal("Dwarven Warriors", W3Data.LoadObjects<Unit>(W3Data.ARMYdirectory).Single().Name);
        }

        [Fact]
        public void ABrokenCacheFileGivesAnEmptyCacheAtStart()
        {
            File.WriteAllText(Path.Combine(dir, "Cache.bin"), "broken");
            // A new AppDomain lets W3Data start again and read the broken Cache.bin, and unloading
            // it drops that state.
            var start = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                start.DoCallBack(CacheIsEmpty);
            }
            finally
            {
                AppDomain.Unload(start);
            }
        }

        /// <summary>
        /// Static, so DoCallBack runs it in the other domain without needing an instance there.
        /// </summary>
        static void CacheIsEmpty()
        {
            Assert.Empty(W3Data.GetCachedObjects<W3Cache>());
        }
    }
}
