/*
 * Holds a player's game set and can load it from a binary file with a fixed layout. The file has a
 * header of 16-bit numbers and flags, a fixed-width name, then fixed counts of name slots for
 * regulars, allies, mercenaries, the ship and heroes. Each non-empty slot name is resolved to an
 * object through W3Data.LoadObject. Empty slots are skipped, so the lists can hold fewer entries
 * than their slot counts.
 */
using System;
using System.ComponentModel;

namespace Warlords3
{
	[Serializable]
	public sealed class PlayersGameSet : Cache
	{
		public const int PGSNameLength = 32;

		[DisplayName("Stack Limit")]
		public int StackLimit { get; set; }
		[DisplayName("Hire Mercenaries")]
		public bool HireMercenaries { get; set; }
		[DisplayName("Sell Items")]
		public bool SellItems { get; set; }
		public int Money { get; set; }
		public ManaType Mana { get; set; }
		[DisplayName("Max Mana")]
		public int MaxMana { get; set; }
		[DisplayName("Start Mana")]
		public int StartMana { get; set; }

		[DisplayName("Name")]
		public string PGSName { get; set; }

		public System.Collections.Generic.List<Unit> regulars = new System.Collections.Generic.List<Unit>();
		public System.Collections.Generic.List<Unit> mercenaries = new System.Collections.Generic.List<Unit>();
		public System.Collections.Generic.List<Unit> allies = new System.Collections.Generic.List<Unit>();
		public System.Collections.Generic.List<Hero> heroes = new System.Collections.Generic.List<Hero>();

		public System.Collections.Generic.List<Unit> Regulars => regulars;
		public System.Collections.Generic.List<Unit> Mercenaries => mercenaries;
		public System.Collections.Generic.List<Unit> Allies => allies;
		public System.Collections.Generic.List<Hero> Heroes => heroes;
		public Unit Ship { get; set; }

		public override string ToString() => PGSName;

		public PlayersGameSet() {}

		public PlayersGameSet(string fileName, string WorkingDirectory)
			: base(fileName)
		{
			System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			System.IO.BinaryReader br = new System.IO.BinaryReader(fs, System.Text.Encoding.ASCII);

			// The header fields are read in file order, and the unsigned 16-bit values are widened
			// into int properties.
			StackLimit = br.ReadUInt16();
			HireMercenaries = br.ReadBoolean();
			SellItems = br.ReadBoolean();
			Money = br.ReadUInt16();
			// These two bytes sit between Money and Mana and are read only to move past them.
			br.ReadUInt16();
			Mana = (ManaType)br.ReadUInt16();
			MaxMana = br.ReadUInt16();
			StartMana = br.ReadUInt16();

			PGSName = W3Data.ReadString(br, PGSNameLength);
			// File order is regulars, allies, mercenaries, with 8, 4 and 3 slots. Swapping these
			// calls would load names into the wrong lists and shift every later field.
			ReadUnits(br, regulars, 8, WorkingDirectory);
			ReadUnits(br, allies, 4, WorkingDirectory);
			ReadUnits(br, mercenaries, 3, WorkingDirectory);
			Ship = W3Data.LoadObject<Unit>(W3Data.ReadString(br, W3Data.StringFieldLength));
			string heroName;

			for (int i = 0; i < 4; i++)
			{
				heroName = W3Data.ReadString(br, W3Data.StringFieldLength);
				if (heroName != "")
					heroes.Add(W3Data.LoadObject<Hero>(heroName));
			}

			// Closing the reader also closes the file stream it wraps.
			br.Close();
		}

		private void ReadUnits(System.IO.BinaryReader br, System.Collections.Generic.List<Unit> units, int count,
			string WorkingDirectory)
		{
			string unitName;
			for (int i = 0; i < count; i++)
			{
				unitName = W3Data.ReadString(br, W3Data.StringFieldLength);
				if (unitName != "")
					units.Add(W3Data.LoadObject<Unit>(unitName));
			}
		}
	}
}
