/*
 * Holds the editor's shared static data: the power type table, the per-type data folders and one
 * process-wide list of W3Cache objects, plus BinaryWriter and BinaryReader extensions for
 * fixed-width record fields. Setting WorkingDirectory fills the folder paths that
 * GetDefaultFilename and GetFiles rely on. The static constructor builds PowerTypes and then loads
 * the cache from Cache.bin. LoadObjects and LoadObject refresh cache entries from disk and tag
 * them with ObjectState flags. SaveObject applies renames and deletes on disk, and SaveCache
 * writes every entry except dummies back.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using MyControls;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using HandyCollections;
using System;
using System.Linq;
using HandyControls;
using Utils;

namespace Warlords3 {
	public static class W3Data {
		public delegate void ProgressEventHandler(ProgressChangedEventArgs e);
		/// <summary>
		/// Task is a label for the current job, and Percent runs from 0 to 100 as LoadObjects works
		/// through its files.
		/// </summary>
		public class ProgressChangedEventArgs {
			public string Task;
			public byte Percent;
			public ProgressChangedEventArgs(string task, byte percent) {
				Task = task;
				Percent = percent;
			}
		}

		/// <summary>
		/// Text fields in the data files are this many bytes wide and zero-padded; WriteString,
		/// ReadString and ReadPower all use this width.
		/// </summary>
		public const byte StringFieldLength = 9;
		public const byte MaxRaces = 2;
		public const byte MaxMoveBonuses = 4;

		/// <summary>
		/// Raised only by LoadObjects, once at 0 percent, once per file and once at 100 percent.
		/// </summary>
		public static event ProgressEventHandler Progress;

		/// <summary>
		/// Keyed by power code. WritePower looks up a code's Class here to pick the record layout,
		/// and ReadPower rejects any code that has no entry.
		/// </summary>
		public static readonly Dictionary<int, PowerTypeInfo> PowerTypes;
		/// <summary>
		/// Stays empty until WorkingDirectory is set. GetFiles indexes it by an object's runtime
		/// type, so a missing key makes the indexer throw KeyNotFoundException.
		/// </summary>
		public static readonly Dictionary<Type, string> DataDirectories = new Dictionary<Type, string>();

		public static string ARMYdirectory = "", HEROdirectory = "", SPELLdirectory = "", SITEdirectory = "", ITEMdirectory = "";

		static string workingDirectory = "";
		public static string WorkingDirectory {
			get {
				return workingDirectory;
			}
			set {
				// Each data folder falls back to the working directory when its subfolder is
				// missing. Every path ends with a separator, and DataDirectories is rebuilt to
				// match.
				workingDirectory = value.TrimEnd(Path.DirectorySeparatorChar);

				// Example: a value of C:\W3\ is trimmed to C:\W3. This gives C:\W3\ARMY\ if that
				// folder exists, otherwise C:\W3\ itself.
				ARMYdirectory = Path.Combine(workingDirectory, "ARMY") + Path.DirectorySeparatorChar;
				if(!Directory.Exists(ARMYdirectory))
					ARMYdirectory = workingDirectory + Path.DirectorySeparatorChar;

				HEROdirectory = Path.Combine(workingDirectory, "HERO") + Path.DirectorySeparatorChar;
				if(!Directory.Exists(HEROdirectory))
					HEROdirectory = workingDirectory + Path.DirectorySeparatorChar;

				SPELLdirectory = Path.Combine(workingDirectory, "SPELL") + Path.DirectorySeparatorChar;
				if(!Directory.Exists(SPELLdirectory))
					SPELLdirectory = workingDirectory + Path.DirectorySeparatorChar;

				SITEdirectory = Path.Combine(workingDirectory, "SITES") + Path.DirectorySeparatorChar;
				if(!Directory.Exists(SITEdirectory))
					SITEdirectory = workingDirectory + Path.DirectorySeparatorChar;

				ITEMdirectory = Path.Combine(workingDirectory, "ITEMS") + Path.DirectorySeparatorChar;
				if(!Directory.Exists(ITEMdirectory))
					ITEMdirectory = workingDirectory + Path.DirectorySeparatorChar;

				// The separator is added only after the subfolder paths are built, so the Combine
				// calls above work on the trimmed path.
				workingDirectory += Path.DirectorySeparatorChar;

				// Clearing first matters because Add throws on a duplicate key, which would happen
				// the second time the property is set.
				DataDirectories.Clear();
				DataDirectories.Add(typeof(Unit), ARMYdirectory);
				DataDirectories.Add(typeof(Spell), SPELLdirectory);
				DataDirectories.Add(typeof(Hero), HEROdirectory);
				DataDirectories.Add(typeof(Site), SITEdirectory);
				DataDirectories.Add(typeof(Item), ITEMdirectory);
			}
		}

		/// <summary>
		/// Builds the folder, the name and a type-specific extension. With ARMYdirectory
		/// C:\W3\ARMY\ and fName KNIGHT, Unit gives C:\W3\ARMY\KNIGHT.ARM. For any other T,
		/// including Site, dir and ext stay empty, so the result is a separator, the name and a
		/// trailing dot.
		/// </summary>
		public static string GetDefaultFilename<T>(string fName) {
			string mask = "{0}" + Path.DirectorySeparatorChar + "{1}.{2}";
			string dir = "";
			string ext = "";
			if(typeof(T) == typeof(Unit)) {
				dir = ARMYdirectory;
				ext = "ARM";
			} else if(typeof(T) == typeof(Hero)) {
				dir = HEROdirectory;
				ext = "HER";
			} else if(typeof(T) == typeof(Spell)) {
				dir = SPELLdirectory;
				ext = "SPL";
			} else if(typeof(T) == typeof(Item)) {
				dir = ITEMdirectory;
				ext = "ITM";
			}

			// The folder paths end with a separator, so trimming it keeps the mask from doubling
			// it.
			return string.Format(mask, dir.TrimEnd(Path.DirectorySeparatorChar), fName, ext);
		}

		static W3Data() {
			PowerTypes = new Dictionary<int, PowerTypeInfo>();
			PowerTypes.Add(0, new PowerTypeInfo {
				Name = "-",
				Class = PowerType.Simple,
				ValidFor = GameObjects.All
			});
			PowerTypes.Add(1, new PowerTypeInfo {
				Name = "Leadership",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(2, new PowerTypeInfo {
				Name = "Chaos",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(3, new PowerTypeInfo {
				Name = "Morale",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(4, new PowerTypeInfo {
				Name = "Fear",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(5, new PowerTypeInfo {
				Name = "Siege",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(6, new PowerTypeInfo {
				Name = "Fortify",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(7, new PowerTypeInfo {
				Name = "Movement",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Item | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(8, new PowerTypeInfo {
				Name = "Strength",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Item | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(9, new PowerTypeInfo {
				Name = "Move Bonus",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(10, new PowerTypeInfo {
				Name = "Gold",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site
			});
			PowerTypes.Add(11, new PowerTypeInfo {
				Name = "Gold per City",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(12, new PowerTypeInfo {
				Name = "Engineering",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(13, new PowerTypeInfo {
				Name = "Flight",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(14, new PowerTypeInfo {
				Name = "Hits",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Item | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(15, new PowerTypeInfo {
				Name = "Speed",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(16, new PowerTypeInfo {
				Name = "Invisibility",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(17, new PowerTypeInfo {
				Name = "Move (group)",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Site
			});
			PowerTypes.Add(18, new PowerTypeInfo {
				Name = "Hits (group)",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Site
			});
			PowerTypes.Add(19, new PowerTypeInfo {
				Name = "Port",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site
			});
			PowerTypes.Add(20, new PowerTypeInfo {
				Name = "Spell",
				Class = PowerType.Spell,
				ValidFor = GameObjects.Hero
			});
			PowerTypes.Add(21, new PowerTypeInfo {
				Name = "Production",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site
			});
			PowerTypes.Add(22, new PowerTypeInfo {
				Name = "Summon",
				Class = PowerType.Summon,
				ValidFor = GameObjects.Spell
			});
			PowerTypes.Add(23, new PowerTypeInfo {
				Name = "View",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Item | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(24, new PowerTypeInfo {
				Name = "View (group)",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Site
			});
			PowerTypes.Add(25, new PowerTypeInfo {
				Name = "Bless",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(26, new PowerTypeInfo {
				Name = "Poison",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(27, new PowerTypeInfo {
				Name = "Disease",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(28, new PowerTypeInfo {
				Name = "Assassin",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(29, new PowerTypeInfo {
				Name = "Reveal Map",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell
			});
			PowerTypes.Add(30, new PowerTypeInfo {
				Name = "Missiles",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(31, new PowerTypeInfo {
				Name = "Medals (group)",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Site
			});
			PowerTypes.Add(32, new PowerTypeInfo {
				Name = "Trample",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(33, new PowerTypeInfo {
				Name = "Curse",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			// Code 34 has no entry, so ReadPower rejects it and WritePower's lookup throws for it.
			PowerTypes.Add(35, new PowerTypeInfo {
				Name = "Teleport",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Spell
			});
			PowerTypes.Add(36, new PowerTypeInfo {
				Name = "Summon Item",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Spell
			});
			PowerTypes.Add(37, new PowerTypeInfo {
				Name = "Banding",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Unit
			});
			PowerTypes.Add(38, new PowerTypeInfo {
				Name = "Acid",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(39, new PowerTypeInfo {
				Name = "Lighting",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(40, new PowerTypeInfo {
				Name = "Paralysis",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(41, new PowerTypeInfo {
				Name = "Warding",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(42, new PowerTypeInfo {
				Name = "Acid (group)",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(43, new PowerTypeInfo {
				Name = "Lighting (group)",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(44, new PowerTypeInfo {
				Name = "Dragonslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(45, new PowerTypeInfo {
				Name = "Demonslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(46, new PowerTypeInfo {
				Name = "Deathslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(47, new PowerTypeInfo {
				Name = "Humanslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(48, new PowerTypeInfo {
				Name = "Gnollslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(49, new PowerTypeInfo {
				Name = "Dwarfslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(50, new PowerTypeInfo {
				Name = "Orcslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(51, new PowerTypeInfo {
				Name = "Elfslayer",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(52, new PowerTypeInfo {
				Name = "Warding (group)",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(53, new PowerTypeInfo {
				Name = "Necromancy",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Site | GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(54, new PowerTypeInfo {
				Name = "Life Drain",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell | GameObjects.Item
			});
			PowerTypes.Add(55, new PowerTypeInfo {
				Name = "Renown",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Hero | GameObjects.Unit
			});
			PowerTypes.Add(56, new PowerTypeInfo {
				Name = "Mana Drain",
				Class = PowerType.Evaluated,
				ValidFor = GameObjects.Spell
			});
			PowerTypes.Add(57, new PowerTypeInfo {
				Name = "Questing",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Hero
			});
			PowerTypes.Add(58, new PowerTypeInfo {
				Name = "Banishment",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Spell
			});
			PowerTypes.Add(59, new PowerTypeInfo {
				Name = "Shatter",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Spell
			});
			PowerTypes.Add(60, new PowerTypeInfo {
				Name = "Dispel",
				Class = PowerType.Simple,
				ValidFor = GameObjects.Spell
			});
			// Runs last so the power table exists before cached objects are deserialized.
			try {
				LoadCache();
			} catch {
				// A broken cache file must not break the type initializer: LoadCache has already
				// reset the cache to an empty list.
			}
		}

		/// <summary>
		/// Reloads every T file in the directory that matches the extension from its
		/// W3EditorInfoAttribute. It then returns a filtered view of the whole shared cache that
		/// keeps only entries with the Loaded flag. If the directory is missing, only the 0 percent
		/// event fires and the view shows whatever T entries remain from earlier.
		/// </summary>
		public static FilteredList<T, W3Cache> LoadObjects<T>(string directory) where T : W3Cache, new() {
			W3EditorInfoAttribute attr = W3EditorInfoAttribute.Get(typeof(T));

			string task = "Caching " + attr.PluralName + "...";
			// This resets the previous load of T: Unchanged entries become Unloaded, and Added,
			// Deleted or Edited ones are dropped, so only the files found in this pass get a fresh
			// state.
			UnloadObjects<T>();
			// Progress is reported only to the handlers that are attached, if any.
			Progress?.Invoke(new ProgressChangedEventArgs(task, 0));

			if(Directory.Exists(directory)) {
				string[] files = Directory.GetFiles(directory, "*." + attr.FileExtension);

				int current = 0;
				int count = files.Length;

				foreach(string filename in files) {
					LoadObject<T>(filename);
					current++;
					// With 3 files this reports 33, 66 and 100. The division cannot see a zero
					// count, because the loop body never runs when there are no files.
					Progress?.Invoke(new ProgressChangedEventArgs(task, (byte)((current * 100) / count)));
				}

				Progress?.Invoke(new ProgressChangedEventArgs(task, 100));
			}

			FilteredList<T, W3Cache> l = new FilteredList<T, W3Cache>(cache);
			l.ListFiltering += ShowOnlyLoaded<W3Cache>();
			l.Filtrate();
			return l;
		}

		/// <summary>
		/// Resolves a name to a cached object in this order. A name without an extension becomes
		/// the default path. Next comes a case-insensitive path match, reloaded from disk if the
		/// file is newer. If no path matches, an entry with the same FName is used. If none exists,
		/// a new Dummy holding only the name is added and returned.
		/// </summary>
		public static T LoadObject<T>(string fileName) where T : W3Cache, new() {
			if(!Path.HasExtension(fileName)) {
				fileName = GetDefaultFilename<T>(fileName);
			}

			int cacheIdx = cache.FindIndex(c => c.File.ToUpper() == fileName.ToUpper());
			T cachedObject = (cacheIdx != -1) ? cache[cacheIdx] as T : null;
			bool objectExists;

			// Returns non-null only when the object was freshly built from the file; objectExists
			// also turns false if that build threw.
			T newObject = RenewCachedObject<T>(fileName, cacheIdx, cachedObject, out objectExists);
			if(newObject != null) {
				return newObject;
			}

			if(cachedObject != null) {
				// The file is gone or unreadable, so the stale entry is kept but marked Cached
				// rather than Unchanged.
				cachedObject.State = objectExists ? ObjectState.Unchanged : ObjectState.Cached;
			} else {
				string fName = Path.GetFileNameWithoutExtension(fileName);
				cachedObject = cache.FirstOrDefault(c => c.FName.ToUpper() == fName.ToUpper()) as T;
				if(cachedObject == null) {
					// The dummy is added to the cache, so a later lookup by the same name finds it
					// through the FName match instead of creating another one. Its path is "-", so
					// the path match never hits it.
					T dummy = Cache.New<T>();
					dummy.FName = fName;
					dummy.State = ObjectState.Dummy;
					cache.Add(dummy);
					return dummy;
				} else {
					// Only an entry with no state flags set is turned into a Substitute; entries
					// that already have flags keep them.
					if(cachedObject.State == 0) {
						cachedObject.State = ObjectState.Substitute;
					}
				}
			}

			return cachedObject;
		}

		/// <summary>
		/// Added objects are only saved. An Edited object whose FName differs from its file name
		/// first has all of its files renamed and is then saved. A Deleted object has its files
		/// removed and is dropped from the cache without being saved. Any other state just saves.
		/// </summary>
		public static void SaveObject(W3Cache w3object) {
			// Phantoms are not real files on disk, so saving one is refused.
			if((w3object.State & ObjectState.Phantom) != 0)
				throw new Exception("Trying to save phantom object!");
			if(w3object.State != ObjectState.Added) {
				string fNameOld = Path.GetFileNameWithoutExtension(w3object.File);
				List<string> files = GetFiles(w3object);
				if(w3object.State == ObjectState.Edited && w3object.FName != fNameOld) {
					// Each related path is renamed by replacing the old base name with the new
					// FName, before Save runs.
					files.Perform(f => {
						File.Move(f, f.Replace(fNameOld, w3object.FName));
					});

					if(w3object is Hero) {
						var dir = Path.GetDirectoryName(w3object.File);
						// The hero's two graphics, with the F and M suffixes, are named through
						// GetGfxFName rather than the base name, so GetFiles does not list them
						// and they are moved separately.
						var fNameOldPath = Path.Combine(dir, Hero.GetGfxFName(fNameOld));
						var fNameNewPath = Path.Combine(dir, Hero.GetGfxFName(w3object.FName));
						File.Move(fNameOldPath + "F.PCX", fNameNewPath + "F.PCX");
						File.Move(fNameOldPath + "M.PCX", fNameNewPath + "M.PCX");
					}
				} else if(w3object.State == ObjectState.Deleted) {
					files.Perform(f => {
						File.Delete(f);
					});

					if(w3object is Hero) {
						var dir = Path.GetDirectoryName(w3object.File);
						var fNameOldPath = Path.Combine(dir, Hero.GetGfxFName(fNameOld));
						File.Delete(fNameOldPath + "F.PCX");
						File.Delete(fNameOldPath + "M.PCX");
					}

					RemoveFromCache(w3object);
					return;
				}
			}

			w3object.Save();
		}

		/// <summary>
		/// Collects the existing files that share the object's base name in its type's data folder.
		/// These are the .wav files matched by the pattern, then the .PCX and the type's own data
		/// file if present. Example: KNIGHT in the ARMY folder can give KNIGHT.PCX and KNIGHT.ARM.
		/// </summary>
		private static List<string> GetFiles(W3Cache w3object) {
			string fname = Path.GetFileNameWithoutExtension(w3object.File);
			string dir = DataDirectories[w3object.GetType()];
			string path = dir + fname;

			List<string> result = Directory.GetFiles(dir, fname + "??.wav", SearchOption.TopDirectoryOnly).ToList();
			if(File.Exists(path + ".PCX"))
				result.Add(path + ".PCX");

			string extension = "." + W3EditorInfoAttribute.Get(w3object.GetType()).FileExtension;
			if(File.Exists(path + extension))
				result.Add(path + extension);

			return result;
		}

		/// <summary>
		/// The handler only ever clears Passed for items lacking the Loaded flag; every other item
		/// keeps whatever Passed value it arrived with.
		/// </summary>
		public static HandyCollections.ListFilteringEventHandler<T> ShowOnlyLoaded<T>() where T : W3Cache {
			return e => {
				if((e.Item.State & ObjectState.Loaded) == 0) {
					e.Passed = false;
				}
			};
		}

		private static void UnloadObjects<T>() where T : W3Cache {
			// Iterating backwards keeps RemoveAt from shifting items that have not been visited
			// yet.
			for(int i = cache.Count - 1; i >= 0; i--) {
				T cachedObject = cache[i] as T;
				if(cachedObject != null) {
					if(cachedObject.State == ObjectState.Unchanged) {
						cachedObject.State = ObjectState.Unloaded;
					} else if((cachedObject.State & (ObjectState.Added | ObjectState.Deleted | ObjectState.Edited)) != 0) {
						cache.RemoveAt(i);
					}
				}
			}
		}

		/// <summary>
		/// Builds a new object from the file when the file exists and either nothing was cached or
		/// the cached copy's LastWriteTime is older. It replaces the entry at cacheIdx in place, or
		/// appends it when the index is -1. In every other case it returns null and leaves the
		/// cache as it was.
		/// </summary>
		private static T RenewCachedObject<T>(string fileName, int cacheIdx, W3Cache cachedObject, out bool objectExists) where T : W3Cache, new() {
			T result = null;
			objectExists = File.Exists(fileName);
			if(objectExists) {
				FileInfo info = new FileInfo(fileName);
				if(cachedObject == null || cachedObject.LastWriteTime < info.LastWriteTime) {
					try {
						result = Cache.New<T>(fileName);
						if(cacheIdx == -1) {
							cache.Add(result);
						} else {
							cache[cacheIdx] = result;
						}
						return result;
					} catch {
						// A file that fails to load counts as missing, so LoadObject marks the old
						// entry Cached.
						objectExists = false;
					}
				}
			}
			return result;
		}

		public static IEnumerable<T> GetCachedObjects<T>() where T : W3Cache {
			// The query is lazy and reads the live list, so adding or removing cache entries while
			// enumerating it makes List throw.
			return cache.Where(c => c is T).Select(c => (T)c);
		}

		public static IEnumerable<T> GetChanges<T>() where T : W3Cache {
			return GetCachedObjects<T>().Where(c => (c.State & (ObjectState.Added | ObjectState.Deleted | ObjectState.Edited)) != 0);
		}

		public static IEnumerable<T> GetLoadedObjects<T>() where T : W3Cache {
			return GetCachedObjects<T>().Where(c => (c.State & ObjectState.Loaded) != 0);
		}

		/// <summary>
		/// Null until LoadCache runs; the static constructor calls it, and both its success and
		/// failure paths assign a list.
		/// </summary>
		static List<W3Cache> cache;

		/// <summary>
		/// Reads the binary-serialized list from the current directory at the time of the call. On
		/// any failure it installs an empty list first and then rethrows a wrapped exception, so
		/// the cache is never left null.
		/// </summary>
		public static void LoadCache() {
			string path = Path.Combine(Directory.GetCurrentDirectory(), "Cache.bin");

			if(File.Exists(path)) {
				FileStream fileStream = null;
				try {
					fileStream = new FileStream(path, FileMode.Open);
					BinaryFormatter formatter = new BinaryFormatter();
					cache = (List<W3Cache>)formatter.Deserialize(fileStream);
				} catch(Exception ex) {
					cache = new List<W3Cache>();
					throw new Exception("Failed to load cache.", ex);
				} finally {
					if(fileStream != null)
						fileStream.Close();
				}
			} else {
				cache = new List<W3Cache>();
			}
		}
		public static void SaveCache() {
			FileStream fileStream = null;
			try {
				IFormatter formatter = new BinaryFormatter();
				// The relative name resolves against the current directory, the same place
				// LoadCache reads from.
				fileStream = new FileStream("Cache.bin", FileMode.Create);
				// Dummies hold only a name and are left out, while entries in every other state
				// are written, including Deleted and Edited ones.
				List<W3Cache> save = cache.FindAll(w3c => w3c.State != ObjectState.Dummy);
				formatter.Serialize(fileStream, save);
			} catch(Exception ex) {
				throw new Exception("Failed to save cache.", ex);
			} finally {
				if(fileStream != null)
					fileStream.Close();
			}
		}
		public static void RemoveFromCache(W3Cache cachedObject) {
			// List.Remove drops the first matching entry and does nothing if the object is absent.
			cache.Remove(cachedObject);
		}

		/// <summary>
		/// Writes exactly length bytes: the ASCII bytes of str followed by zeros. Null is written
		/// as an empty field, and ASCII encoding turns non-ASCII characters into '?'. A string
		/// longer than length makes CopyTo throw.
		/// </summary>
		public static void WriteString(this BinaryWriter writer, string str, int length = StringFieldLength) {
			byte[] buffer = new byte[length];
			byte[] data = System.Text.Encoding.ASCII.GetBytes(str ?? "");
			data.CopyTo(buffer, 0);

			writer.Write(buffer);
		}

		/// <summary>
		/// Splits the enum's text form, for example "A, B", into names and pads the list with empty
		/// strings up to numVals. Each name is then written as one fixed-width field. More names
		/// than numVals makes CopyTo throw.
		/// </summary>
		public static void WriteEnumValues(this BinaryWriter writer, Enum e, int numVals = 1) {
			string[] vals = Enumerable.Repeat("", numVals).ToArray();
			e.ToString().Split(new[] { ", " }, StringSplitOptions.None).CopyTo(vals, 0);
			foreach(string val in vals) {
				writer.WriteString(val);
			}
		}

		/// <summary>
		/// Every power record is a UInt16 code plus 13 payload bytes, 15 in total. Simple powers
		/// write zeros. Evaluated powers write a UInt16 value and 11 zeros. Spell powers write 4
		/// zeros and a 9-byte name. Summon powers write the UInt16 minimum and maximum and a 9-byte
		/// name.
		/// </summary>
		public static void WritePower(this BinaryWriter writer, Power power, GameObjects obj) {
			writer.Write((UInt16)power.pwCode);

			switch(PowerTypes[power.pwCode].Class) {
				case PowerType.Simple:
					writer.Write(new byte[13]);
					break;
				case PowerType.Evaluated:
					writer.Write((UInt16)(power as PowerEvaluated).Value);
					writer.Write(new byte[11]);
					break;
				case PowerType.Spell:
					writer.Write(new byte[4]);
					writer.WriteString((power as PowerObject<Spell>).Object.FName);
					break;
				case PowerType.Summon:
					PowerSummon ps = power as PowerSummon;
					writer.Write((UInt16)ps.UnitsMin);
					writer.Write((UInt16)ps.UnitsMax);
					writer.WriteString(ps.Object.FName);
					break;
			}

			// Matches ReadPower's extra byte. It is written only when obj is exactly one of these
			// three values, not a combination of flags.
			if(obj == GameObjects.Hero || obj == GameObjects.Spell || obj == GameObjects.Item)
				writer.Write((byte)0);
		}

		/// <summary>
		/// Example: KNIGHT followed by three zero characters finds the zero at index 6 and returns
		/// KNIGHT. ReadChars counts characters, which equal bytes only under a single-byte reader
		/// encoding.
		/// </summary>
		public static string ReadString(this BinaryReader reader, byte bytesCount) {
			var chars = reader.ReadChars(bytesCount);
			int ix = Array.IndexOf(chars, '\0');
			// The field is read as characters, so a non-terminated field keeps its full width.
			if(ix > 0) { // 1 to width-1 symbols
				return new string(chars, 0, ix);
			} else if(ix == -1) { // full width
				return new string(chars);
			} else { // empty string
				return "";
			}
		}

		/// <summary>
		/// A blank or unparsable field yields the first value from Enum.GetValues, which sorts by
		/// underlying value. The parse ignores case and also accepts comma-separated names and
		/// numbers.
		/// </summary>
		public static T ReadEnumValueFromStringField<T>(this BinaryReader reader) {
			T _default = (T)Enum.GetValues(typeof(T)).GetValue(0);
			string s = reader.ReadString(StringFieldLength);
			if(s == "")
				return _default;
			try {
				return (T)(object)Enum.Parse(typeof(T), s, true);
			} catch {
				return _default;
			}
		}

		public static Race ReadRace(this BinaryReader reader) {
			Race race1 = reader.ReadEnumValueFromStringField<Race>();
			Race race2 = reader.ReadEnumValueFromStringField<Race>();
			// The two fields are OR-ed, so one race or a pair of races end up in a single flags
			// value.
			return race1 | race2;
		}

		public static MoveBonus ReadMoveBonus(this BinaryReader reader) {
			MoveBonus mb1 = reader.ReadEnumValueFromStringField<MoveBonus>();
			MoveBonus mb2 = reader.ReadEnumValueFromStringField<MoveBonus>();
			MoveBonus mb3 = reader.ReadEnumValueFromStringField<MoveBonus>();
			MoveBonus mb4 = reader.ReadEnumValueFromStringField<MoveBonus>();
			return mb1 | mb2 | mb3 | mb4;
		}

		/// <summary>
		/// Always reads the full 15-byte layout plus the optional extra byte, whatever the power's
		/// class, and passes the raw values to Power.Create. An unknown code throws only after
		/// those bytes have been consumed.
		/// </summary>
		public static Power ReadPower(this BinaryReader reader, GameObjects obj) {
			UInt16 pwCode = reader.ReadUInt16();
			UInt16 pwValue = reader.ReadUInt16();
			UInt16 pwValue2 = reader.ReadUInt16();
			string str = reader.ReadString(StringFieldLength);

			if(obj == GameObjects.Hero || obj == GameObjects.Spell || obj == GameObjects.Item)
				reader.ReadByte();

			if(!W3Data.PowerTypes.ContainsKey(pwCode))
				throw new Exception("Unknown power type");

			return Power.Create(pwCode, pwValue, pwValue2, str);
		}
	}
}
