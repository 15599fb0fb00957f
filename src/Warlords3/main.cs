/*
 * Loads, edits and saves Warlords III items, sites, units, spells and heroes, each stored as a
 * fixed-layout binary record read in field order with BinaryReader and written back in the same
 * order with BinaryWriter. Every concrete record type carries a W3EditorInfo attribute, which
 * W3Cache reads to find its file extension and object class, and each derived Save first calls
 * W3Cache.Save so the target path is set before its bytes are written. Sites, units and heroes
 * also build a 48-pixel-tile preview bitmap from a PCX file next to the record, falling back to a
 * "not found" label when that fails. CombatBonus, Ability and Level are value holders embedded in
 * unit and hero records.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Warlords3
{
	// Базовый класс-элемент кэша
	[Serializable]
	public abstract class W3Cache : Cache
	{
		/// <summary>
		/// Loading constructors of derived types chain here with the record path, then open that
		/// same path themselves and fill their properties from it.
		/// </summary>
		public W3Cache(string fileName) : base(fileName)
		{
		}

		/// <summary>
		/// Gives a fresh editor object a placeholder file name and display name, so Save has a file
		/// name to build a path from.
		/// </summary>
		public W3Cache()
		{
			FName = "newFile";
			name = "New";
		}

		/// <summary>
		/// Reads the attribute from the runtime type on each access, so it throws through
		/// W3EditorInfoAttribute.Get when the concrete class lacks the attribute.
		/// </summary>
		public GameObjects W3Class
		{
			get
			{
				W3EditorInfoAttribute attr = W3EditorInfoAttribute.Get(this.GetType());
				return attr.W3Class;
				// Атрибут должен быть в производном классе, в котором реализуется метод.
			}
		}

		private string name;
		public string FName { get; set; }
		public byte Sign { get; set; }
		/// <summary>
		/// The suffix depends on State: a Dummy object shows FName because no record was read for
		/// it, Substitute and Cached objects get " [Cached]", and every other state shows the bare
		/// name.
		/// </summary>
		public string Name
		{
			get
			{
				switch (this.State)
				{
					case ObjectState.Dummy: //Объект с этим именем не найден в файловой системе.
						return this.FName + " [Unknown]";
					case ObjectState.Substitute: //Подстановочный объект, создан кэшем на время поиска.
						return name + " [Cached]";
					case ObjectState.Cached: //Находится в кэше, все поля прочитаны, не меняется.
						return name + " [Cached]";
					default:
						return name;
				}
			}
			set { name = value; }
		}

		/// <summary>
		/// Derived overrides call this first and then open File with FileMode.Create, so the path,
		/// the timestamp and the Unchanged state are set before any bytes are written; if that
		/// later write fails, State still reads Unchanged.
		/// </summary>
		public virtual void Save()
		{
			Type thisType = this.GetType();
			string dir = W3Data.DataDirectories[thisType];
			string ext = W3EditorInfoAttribute.Get(thisType).FileExtension;
			// The path is built as dir/FName.ext, so renaming FName writes a new file instead of
			// overwriting the old one.
			File = Path.Combine(dir, FName + "." + ext);
			LastWriteTime = DateTime.Now;
			this.State = ObjectState.Unchanged;
		}

	} // class W3Cache

	// Задает некоторые свойства класса
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class W3EditorInfoAttribute : Attribute
	{
		public readonly string PluralName;
		public readonly string FileExtension;
		public readonly GameObjects W3Class;

		public W3EditorInfoAttribute(string pluralName, string fileExtension, GameObjects w3Class)
		{
			PluralName = pluralName;
			FileExtension = fileExtension;
			W3Class = w3Class;
		}

		/// <summary>
		/// Lookup ignores inherited attributes, so an abstract base such as UnitBase never
		/// satisfies it; only the concrete record class does.
		/// </summary>
		public static W3EditorInfoAttribute Get(Type t)
		{
			object[] attr = t.GetCustomAttributes(typeof(W3EditorInfoAttribute), false);
			if (attr.Length > 0)
				return attr[0] as W3EditorInfoAttribute;
			else
				throw new Exception("No W3EditorInfo attribute found for " + t.Name + " class");
		}

	}

	//----Cache object
	#region Item
	/// <summary>
	/// Item class - a Warlords III item
	/// </summary>
	[Serializable]
	[W3EditorInfo("Items", "ITM", GameObjects.Item)]
	public class Item : W3Cache
	{
		/// <summary>
		/// Both power slots start as Power.None so a new item saves two empty slots instead of null
		/// references.
		/// </summary>
		public Item()
		{
			Power1 = Power.None;
			Power2 = Power.None;
		}

		/// <summary>
		/// Field order here is the on-disk layout and must stay in step with Save: name,
		/// description, stored file name, image byte, one padding byte, class, sign, cost, a
		/// padding UInt16, then two powers.
		/// </summary>
		public Item(string fileName)
			: base(fileName)
		{
			System.IO.FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			System.IO.BinaryReader br = new BinaryReader(file, Encoding.ASCII);

			Name = W3Data.ReadString(br, NameLength);
			Description = W3Data.ReadString(br, DescriptionLength);
			FName = W3Data.ReadString(br, FNameLength);

			ImageIndex = br.ReadByte();
			// Save writes a zero byte in this slot, so it is read and discarded to keep the
			// following fields aligned.
			br.ReadByte();

			Class = br.ReadByte();
			Sign = br.ReadByte();

			// Cost is a 16-bit unsigned value on disk; the extra UInt16 after it is padding that
			// Save fills with zero.
			Cost = br.ReadUInt16();
			br.ReadUInt16();

			Power1 = W3Data.ReadPower(br, GameObjects.Item);
			Power2 = W3Data.ReadPower(br, GameObjects.Item);

			br.Close();
		}

		public const byte NameLength = 32;
		public const byte FNameLength = 16;
		public const byte DescriptionLength = 128;

		public string Description { get; set; }
		[System.ComponentModel.DisplayName("Image")]
		public byte ImageIndex { get; set; }
		public byte Class { get; set; }
		public int Cost { get; set; }
		[System.ComponentModel.DisplayName("Power 1")]
		public Power Power1 { get; set; }
		[System.ComponentModel.DisplayName("Power 2")]
		public Power Power2 { get; set; }

		/// <summary>
		/// Writes the same layout the constructor reads; FName is written into the record as well
		/// as used for the file name.
		/// </summary>
		public override void Save()
		{
			base.Save();
			FileStream file = new FileStream(File, FileMode.Create);
			BinaryWriter bw = new BinaryWriter(file);

			W3Data.WriteString(bw, Name, NameLength);
			W3Data.WriteString(bw, Description, DescriptionLength);
			W3Data.WriteString(bw, FName, FNameLength);
			bw.Write(ImageIndex);
			bw.Write((byte)0);
			bw.Write(Class);
			bw.Write(Sign);
			// The cast truncates silently in an unchecked context: a Cost of 70000 is stored as
			// 70000 - 65536 = 4464.
			bw.Write((ushort)Cost);
			bw.Write((ushort)0);
			W3Data.WritePower(bw, Power1, GameObjects.Item);
			W3Data.WritePower(bw, Power2, GameObjects.Item);

			bw.Close();
		}

		public override string ToString()
		{
			return Name;
		}
	}
	#endregion

	#region Site
	/// <summary>
	/// Site class - a Warlords III site
	/// </summary>
	[Serializable]
	[W3EditorInfo("Sites", "SIT", GameObjects.Site)]
	public class Site : W3Cache
	{
		public Site()
		{
			this.Power = Power.None;
		}

		/// <summary>
		/// Site layout: a 16-byte name, the file-name field, one padding byte, the power, two
		/// padding bytes, the two animation flags as bools, then the sign byte.
		/// </summary>
		public Site(string fileName)
			: base(fileName)
		{
			System.IO.FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			System.IO.BinaryReader br = new BinaryReader(file, Encoding.ASCII);

			Name = W3Data.ReadString(br, NameLength);
			FName = W3Data.ReadString(br, W3Data.StringFieldLength);
			br.ReadByte();

			this.Power = W3Data.ReadPower(br, GameObjects.Site);
			br.ReadByte();
			br.ReadByte();

			RegularAnimationOperational = br.ReadBoolean();
			RegularAnimationRazed = br.ReadBoolean();
			Sign = br.ReadByte();

			br.Close();
			// The preview is rebuilt from FName as soon as it is known from the record.
			LoadImage();
		}

		public override void Save()
		{
			base.Save();
			FileStream file = new FileStream(this.File, FileMode.Create);
			BinaryWriter bw = new BinaryWriter(file);

			W3Data.WriteString(bw, Name, NameLength);
			W3Data.WriteString(bw, FName, W3Data.StringFieldLength);
			bw.Write((byte)0);

			W3Data.WritePower(bw, this.Power, GameObjects.Site);
			bw.Write((byte)0);
			bw.Write((byte)0);

			bw.Write(RegularAnimationOperational);
			bw.Write(RegularAnimationRazed);
			bw.Write(Sign);

			bw.Close();
			// Reloading after a save refreshes the preview in case FName was changed before
			// saving.
			LoadImage();
		}

		public const byte NameLength = 16;

		public Power Power { get; set; }
		[System.ComponentModel.DisplayName("Regular Animation when Operational")]
		public bool RegularAnimationOperational { get; set; }
		[System.ComponentModel.DisplayName("Regular Animation when Razed")]
		public bool RegularAnimationRazed { get; set; }

		private System.Drawing.Image siteImage;

		[System.ComponentModel.DisplayName("Image")]
		public System.Drawing.Image SiteImage
		{
			get
			{
				// Lazy cache: the first access builds the bitmap; later accesses return it until
				// LoadImage is called again.
				if (siteImage != null)
					return siteImage;

				LoadImage();
				return siteImage;
			}
		}

		/// <summary>
		/// Always replaces siteImage with a new 48x48 bitmap filled with fuchsia, then copies the
		/// top-left 48x48 pixels of the PCX onto it; fuchsia is later made transparent.
		/// </summary>
		public void LoadImage()
		{
			// The path is plain concatenation, unlike Save's Path.Combine, so the directory entry
			// must already end with a separator for the file to be found.
			string fileName = W3Data.DataDirectories[this.GetType()] + this.FName + ".PCX";
			System.IO.FileStream file = null;

			siteImage = new System.Drawing.Bitmap(48, 48);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(siteImage);
			g.FillRectangle(System.Drawing.Brushes.Fuchsia, 0, 0, 48, 48);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			System.Drawing.Color transparent = System.Drawing.Color.Fuchsia;

			try
			{
				file = new FileStream(fileName, FileMode.Open, FileAccess.Read);

				System.Drawing.Bitmap srcBmp = PCXReaderLib.PCXReader.Read(file);
				g.DrawImage(srcBmp, new System.Drawing.Rectangle(0, 0, 48, 48), 0, 0, 48, 48, System.Drawing.GraphicsUnit.Pixel);
				srcBmp.Dispose();
			}
			catch
			{
				// Any failure, such as a missing file or an unreadable PCX, lands here and paints
				// a black band with a "not found" label over the fuchsia background.
				g.FillRectangle(System.Drawing.Brushes.Black, 2, 16, 44, 18);
				g.DrawString("not found", new System.Drawing.Font("fixedsys", 6.0F), System.Drawing.Brushes.White, new System.Drawing.RectangleF(0, 18, 48, 48));
			}
			finally
			{
				// The Graphics object is disposed before MakeTransparent touches the bitmap, and
				// this runs on both the success and failure paths.
				g.Dispose();
				(siteImage as System.Drawing.Bitmap).MakeTransparent(transparent);
				if (file != null)
					file.Close();
			}
		}
		public override string ToString()
		{
			return Name;
		}
	}
	#endregion

	// Общий базовый класс для Unit и Hero
	[Serializable]
	public abstract class UnitBase : W3Cache
	{
		/// <summary>
		/// Both constructors run Init so CombatBonus, Facing and MoveSound have defaults even
		/// before a derived loader overwrites them.
		/// </summary>
		public UnitBase(string fileName)
			: base(fileName)
		{
			Init();
		}

		public UnitBase()
		{
			Init();
		}

		private void Init()
		{
			this.CombatBonus = new CombatBonus(CombatBonusType.None, 0);
			this.Facing = Direction.South;
			this.MoveSound = MoveSound.None;
		}

		public const byte DescriptionLength = 128;

		public string Description { get; set; }
		public int Medal { get; set; }
		public int Strength { get; set; }
		public int Move { get; set; }
		public int Hits { get; set; }
		public int View { get; set; }
		[System.ComponentModel.DisplayName("Move Bonus")]
		public MoveBonus MoveBonus { get; set; }
		[System.ComponentModel.DisplayName("Combat Bonus")]
		public CombatBonus CombatBonus { get; set; }
		[System.ComponentModel.DisplayName("Move Sound")]
		public MoveSound MoveSound { get; set; }
		[System.ComponentModel.DefaultValue(typeof(Direction), "South")]
		public Direction Facing { get; set; }
		[System.ComponentModel.DisplayName("Number of Sounds")]
		public int SoundsNumber { get; set; }
	}


	#region Unit
	/// <summary>
	/// Unit class - a Warlords III unit
	/// </summary>
	[Serializable]
	[W3EditorInfo("Units", "ARM", GameObjects.Unit)]
	public sealed class Unit : UnitBase
	{
		/// <summary>
		/// A new unit starts with the "-" power, relying on Power's conversion from a string, and
		/// an empty description so Save has a string to write.
		/// </summary>
		public Unit()
		{
			Power = "-";
			Description = "";
		}

		/// <summary>
		/// Unit layout after the three strings: seven single-byte stats in the order Medal,
		/// Strength, Move, Hits, Turns, Upkeep, View, then race, move bonus and combat bonus, two
		/// skipped bytes, Cost and Setup as UInt16, power, sign, move sound, facing, a skipped
		/// UInt16, sound count, and one trailing byte.
		/// </summary>
		public Unit(string fileName)
			: base(fileName)
		{
			System.IO.FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			System.IO.BinaryReader br = new BinaryReader(file, Encoding.ASCII);

			Name = W3Data.ReadString(br, NameLength);
			Description = W3Data.ReadString(br, DescriptionLength);
			FName = W3Data.ReadString(br, W3Data.StringFieldLength);

			Medal = br.ReadByte();
			Strength = br.ReadByte();
			Move = br.ReadByte();
			Hits = br.ReadByte();
			Turns = br.ReadByte();
			Upkeep = br.ReadByte();
			View = br.ReadByte();

			Race = W3Data.ReadRace(br);
			MoveBonus = W3Data.ReadMoveBonus(br);
			// The combat bonus is split across a type field read by W3Data and a single byte that
			// holds its value.
			CombatBonus = new CombatBonus(W3Data.ReadEnumValueFromStringField<CombatBonusType>(br), br.ReadByte());

			br.ReadBytes(2);
			Cost = br.ReadUInt16();
			Setup = br.ReadUInt16();

			Power = W3Data.ReadPower(br, GameObjects.Unit);
			Sign = br.ReadByte();
			MoveSound = (MoveSound)br.ReadByte();
			Facing = (Direction)br.ReadByte();

			br.ReadUInt16();
			SoundsNumber = br.ReadByte();
			br.ReadByte();

			br.Close();

			// A unit counts as a ship when a file named FName.SHP sits in the same directory as
			// the record; the flag is never written back.
			IsAShip = System.IO.File.Exists(
				System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), FName + ".SHP"));

			LoadImage();
		}

		public override void Save()
		{
			base.Save();
			FileStream file = new FileStream(this.File, FileMode.Create);
			BinaryWriter bw = new BinaryWriter(file);

			W3Data.WriteString(bw, Name, NameLength);
			W3Data.WriteString(bw, Description, DescriptionLength);
			W3Data.WriteString(bw, FName, W3Data.StringFieldLength);

			// Stats are cast to byte, so out-of-range values wrap: a Strength of 300 is stored as
			// 300 - 256 = 44.
			bw.Write((byte)Medal);
			bw.Write((byte)Strength);
			bw.Write((byte)Move);
			bw.Write((byte)Hits);
			bw.Write((byte)Turns);
			bw.Write((byte)Upkeep);
			bw.Write((byte)View);

			// Race and MoveBonus are written with their slot counts, matching the multi-slot
			// fields the reader consumes.
			W3Data.WriteEnumValues(bw, this.Race, W3Data.MaxRaces);
			W3Data.WriteEnumValues(bw, this.MoveBonus, W3Data.MaxMoveBonuses);

			W3Data.WriteEnumValues(bw, this.CombatBonus.Type, 1);
			bw.Write((byte)this.CombatBonus.Value);
			bw.Write((ushort)0);

			bw.Write((ushort)Cost);
			bw.Write((ushort)Setup);

			W3Data.WritePower(bw, this.Power, GameObjects.Unit);
			bw.Write(Sign);
			bw.Write((byte)this.MoveSound);
			bw.Write((byte)Facing);
			// These two bytes fill the slot the constructor skips as one UInt16.
			bw.Write((byte)5);
			bw.Write((byte)0);

			bw.Write((byte)SoundsNumber);
			bw.Write((byte)0);

			bw.Close();
			LoadImage();
		}

		public const byte NameLength = 16;

		public int Turns { get; set; }
		public int Upkeep { get; set; }
		public Race Race { get; set; }
		public int Cost { get; set; }
		public int Setup { get; set; }
		public Power Power { get; set; }
		[System.ComponentModel.DisplayName("Is A Ship")]
		[System.ComponentModel.ReadOnly(true)]
		public bool IsAShip { get; set; }

		public override string ToString()
		{
			return Name;
		}

		private System.Drawing.Image unitImage;

		[System.ComponentModel.DisplayName("Image")]
		public System.Drawing.Image UnitImage
		{
			get
			{
				if (unitImage != null)
					return unitImage;

				LoadImage();
				return unitImage;
			}
		}

		/// <summary>
		/// Same flow as Site.LoadImage, except the 48x48 tile is taken from source position (1,161)
		/// and the transparent colour is the source pixel there instead of fuchsia.
		/// </summary>
		public void LoadImage()
		{
			string fileName = W3Data.DataDirectories[this.GetType()] + FName + ".PCX";
			System.IO.FileStream file = null;

			unitImage = new System.Drawing.Bitmap(48, 48);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(unitImage);
			g.FillRectangle(System.Drawing.Brushes.Fuchsia, 0, 0, 48, 48);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			System.Drawing.Color transparent = System.Drawing.Color.Fuchsia;

			try
			{
				file = new FileStream(fileName, FileMode.Open, FileAccess.Read);

				System.Drawing.Bitmap srcBmp = PCXReaderLib.PCXReader.Read(file);
				// If the PCX is smaller than 2x162 pixels, GetPixel throws and the "not found"
				// placeholder is drawn instead.
				transparent = srcBmp.GetPixel(1, 161);
				g.DrawImage(srcBmp, new System.Drawing.Rectangle(0, 0, 48, 48), 1, 161, 48, 48, System.Drawing.GraphicsUnit.Pixel);
				srcBmp.Dispose();
			}
			catch
			{
				g.FillRectangle(System.Drawing.Brushes.Black, 2, 16, 44, 18);
				g.DrawString("not found", new System.Drawing.Font("fixedsys", 6.0F), System.Drawing.Brushes.White, new System.Drawing.RectangleF(0, 18, 48, 48));
			}
			finally
			{
				g.Dispose();
				(unitImage as System.Drawing.Bitmap).MakeTransparent(transparent);
				if (file != null)
					file.Close();
			}
		}
	}
	#endregion

	/// <summary>
	/// Holds a unit or hero combat bonus as a type plus a numeric value; the string conversion and
	/// CompareTo let editors parse it and sort bonuses.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DisplayName("Combat Bonus")]
	public sealed class CombatBonus : IComparable
	{
		public CombatBonus(CombatBonusType type, int value)
		{
			this.Type = type;
			this.Value = value;
		}

		public CombatBonusType Type { get; set; }
		public int Value { get; set; }

		public override string ToString()
		{
			// A typed bonus with value 0 also prints "-", and parsing "-" gives (None, 0), so such
			// a bonus comes back as None after a round trip through text.
			if (this.Type == CombatBonusType.None || this.Value == 0)
				return "-";
			else
				return string.Format("{0} +{1}", this.Type, this.Value);
		}

		/// <summary>
		/// Parses the ToString form: for a string "X +3", splitting on "+" gives "X " and "3", the
		/// trimmed "X" is matched case-insensitively against CombatBonusType, and 3 becomes the
		/// value; "-" alone yields (None, 0).
		/// </summary>
		public static implicit operator CombatBonus(string value)
		{
			try
			{
				string[] split = value.Split(new string[] { "+" }, StringSplitOptions.RemoveEmptyEntries);
				string typeName = split[0].Trim();
				if (typeName != "-")
				{
					CombatBonusType type = (CombatBonusType)Enum.Parse(typeof(CombatBonusType), typeName, true);
					int val = int.Parse(split[1].Trim());
					return new CombatBonus(type, val);
				}
				else
				{
					return new CombatBonus(CombatBonusType.None, 0);
				}
			}
			catch
			{
				// Every failure inside the try, including null input, a missing value after "+" or
				// an unknown type name, is replaced by this single generic exception.
				throw new Exception("Unknown Combat bonus type or bad format");
			}
		}

		#region Члены IComparable

		// Сортировка бонусов по типу и значению
		// для того чтобы бонусы различных типов шли в определенной последовательности,
		//  а бонусы одного типа шли по возрастанию
		public int CompareTo(object obj)
		{
			// Enum CompareTo orders by underlying numeric value, and equal types fall through to
			// an ascending value comparison.
			CombatBonus CB = obj as CombatBonus;
			//При сортировке значения enum в качестве int идут в заданном порядке, не по алфавиту.
			int res = this.Type.CompareTo(CB.Type);

			if (res == 0)
			{
				res = this.Value.CompareTo(CB.Value);
			}

			return res;
		}

		#endregion
	}

	#region Spell
	[Serializable]
	[W3EditorInfo("Spells", "SPL", GameObjects.Spell)]
	public sealed class Spell : W3Cache
	{
		public Spell()
		{
		}

		/// <summary>
		/// Spell records do not store a file name, so FName comes from the path; the body is a
		/// name, a description, a UInt16 mana cost and four power slots.
		/// </summary>
		public Spell(string fileName)
			: base(fileName)
		{
			FName = System.IO.Path.GetFileNameWithoutExtension(fileName);
			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(fs, Encoding.ASCII);

			Name = W3Data.ReadString(br, NameFieldLength);
			Description = W3Data.ReadString(br, DescriptionFieldLength);
			Mana = br.ReadUInt16();

			// Empty slots, whose power name is "-", are dropped, so Powers holds between zero and
			// four entries in file order.
			for (int i = 0; i < 4; i++)
			{
				Power p = W3Data.ReadPower(br, GameObjects.Spell);
				if (p.Name != "-")
					powers.Add(p);
			}

			br.Close();
		}

		public override void Save()
		{
			base.Save();
			FileStream file = new FileStream(this.File, FileMode.Create);
			BinaryWriter bw = new BinaryWriter(file);

			W3Data.WriteString(bw, Name, NameFieldLength);
			W3Data.WriteString(bw, Description, DescriptionFieldLength);
			bw.Write((ushort)Mana);
			// Always writes exactly four slots, padding with Power(0) when fewer are held; powers
			// beyond the fourth are not saved.
			for (int i = 0; i < 4; i++)
			{
				if (i < powers.Count)
					W3Data.WritePower(bw, powers[i], GameObjects.Spell);
				else
					W3Data.WritePower(bw, new Power(0), GameObjects.Spell);
			}

			bw.Close();
		}
		public const int NameFieldLength = 16;
		public const int DescriptionFieldLength = 128;

		public string Description { get; set; }
		public int Mana { get; set; }

		W3ObjectCollection<Power> powers = new W3ObjectCollection<Power>();
		public W3ObjectCollection<Power> Powers
		{
			get { return powers; }
			set { powers = value; }
		}

		/// <summary>
		/// Joins the powers with ", " and shortens repeated summons: the first PowerSummon keeps
		/// its text, and each later one has the length of "Summons " cut from its front, so two
		/// summons read like "Summons A, B".
		/// </summary>
		public string GetPowersString()
		{
			bool first = true;
			StringBuilder sb = new StringBuilder();
			bool summon = false;
			foreach (Power p in powers)
			{
				if (!first)
					sb.Append(", ");

				string s = p.ToString();

				if (p is PowerSummon)
				{
					if (summon)
						s = s.Substring("Summons ".Length);
					else
						summon = true;
				}

				sb.Append(s);
				first = false;
			}

			return sb.ToString();
		}

		public override string ToString()
		{
			if (this.State == ObjectState.Dummy)
				return Name;

			// When the spell's only power has the spell's own name, the power list is left out,
			// giving for example "\"Name\" (5 mana)".
			if (powers.Count == 1 && powers[0].Name == Name)
				return string.Format("\"{0}\" ({1} mana)", Name, Mana);
			else
				return string.Format("\"{0}\": {1} ({2} mana)", Name, GetPowersString(), Mana);
		}
	}
	#endregion
	#region Добавочные классы
	// Класс для хранения информации о способностях героя - оплата и кого именно
	[Serializable]
	public sealed class Ability : ICloneable
	{
		/// <summary>
		/// A new ability costs one ability point and holds the zero-code power.
		/// </summary>
		public Ability()
		{
			Cost = 1;
			Power = new Power(0x00000000);
		}

		public int Cost { get; set; }

		public Power Power { get; set; }

		public override string ToString()
		{
			return string.Format("{0} ({1} AP)", Power, Cost);
		}

		#region ICloneable Members

		/// <summary>
		/// Copies the power through its own Clone, so editing the copy's power does not change the
		/// original's.
		/// </summary>
		public object Clone()
		{
			Ability c = new Ability();
			c.Cost = this.Cost;
			c.Power = this.Power.Clone() as Power;
			return c;
		}

		#endregion
	}

	// Класс для хранения информации об уровне героя - текстовые обозначения и оплата
	[Serializable]
	public sealed class Level : ICloneable
	{
		public string LevelNameM { get; set; }
		public string LevelNameF { get; set; }
		public int Experience { get; set; }
		public int AbilityPoints { get; set; }
		public override string ToString()
		{
			// Only the male level name appears, after the numbers: a level with 500 XP and 2 AP
			// prints as 500 XP  2 AP  "Name".
			return string.Format("{1} XP  {2} AP  \"{0}\"", LevelNameM, Experience, AbilityPoints);
		}

		#region ICloneable Members

		public object Clone()
		{
			// A member-wise copy is enough here because every member is an int or an immutable
			// string.
			return this.MemberwiseClone();
		}

		#endregion
	}
	#endregion

	#region Hero
	//Информация о героях хранится в бинарном формате
	[Serializable]
	[W3EditorInfo("Heroes", "HER", GameObjects.Hero)]
	public sealed class Hero : UnitBase
	{
		public Hero()
		{
			Init();
		}

		/// <summary>
		/// Init must run before the reads below, since the level loops index levels 0 to 9 and need
		/// those entries to exist.
		/// </summary>
		public Hero(string fileName)
			: base(fileName)
		{
			Init();
			FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(file, Encoding.ASCII);

			Name = W3Data.ReadString(br, NameFieldLength);
			FemaleName = W3Data.ReadString(br, NameFieldLength);
			Description = W3Data.ReadString(br, DescriptionLength);
			FName = W3Data.ReadString(br, W3Data.StringFieldLength);
			W3Data.ReadString(br, W3Data.StringFieldLength);	// const, should be ("-")
			W3Data.ReadString(br, W3Data.StringFieldLength);	// const, should be ("-")
			// Hero medals are stored offset by 50: a stored byte of 52 reads as 2, and Save writes
			// Medal + 50, so a Medal of -3 is stored as 47.
			Medal = br.ReadByte() - 50;
			Strength = br.ReadByte();
			Move = br.ReadByte();
			Hits = br.ReadByte();
			View = br.ReadByte();
			MoveBonus = W3Data.ReadMoveBonus(br);
			// Unlike Unit, the hero's combat bonus value is a UInt16 rather than a single byte.
			CombatBonus = new CombatBonus(W3Data.ReadEnumValueFromStringField<CombatBonusType>(br), br.ReadUInt16());

			// Ten 32-byte male level names, a 32-byte gap, then ten 32-byte female level names.
			for (int i = 0; i < 10; i++)
				levels[i].LevelNameM = W3Data.ReadString(br, 32);
			br.ReadBytes(32);
			for (int i = 0; i < 10; i++)
				levels[i].LevelNameF = W3Data.ReadString(br, 32);
			Sign = br.ReadByte();
			// 34 bytes that are always zero
			br.ReadBytes(34);
			// Only levels 2 to 10 have stored XP and AP values; levels[0] keeps the zeros of a new
			// Level.
			for (int i = 1; i < 10; i++)
				levels[i].Experience = br.ReadUInt16();
			br.ReadBytes(4);
			for (int i = 1; i < 10; i++)
				levels[i].AbilityPoints = br.ReadUInt16();
			br.ReadBytes(2);

			// Ten power slots are read, but only nonzero codes become abilities, so the list is
			// compacted and may hold fewer than ten.
			for (int i = 0; i < 10; i++)
			{
				Power p = W3Data.ReadPower(br, GameObjects.Hero);
				if (p.pwCode != 0)
				{
					abilities.Add(new Ability { Power = p });
				}
			}
			// All ten cost words are always consumed to keep the stream aligned; each cost goes to
			// the ability at the same list position, and any cost past the end of the list is
			// discarded.
			for(int i = 0; i < 10; i++)
			{
				int ap = br.ReadUInt16();
				if(i < abilities.Count)
					abilities[i].Cost = ap;
			}

			// This block of 170 bytes is skipped; Save writes it back as zeros.
			br.ReadBytes(170);

			MoveSound = (MoveSound)br.ReadByte();
			Facing = (Direction)br.ReadByte();
			br.ReadBytes(4);
			SoundsNumber = br.ReadByte();

			br.Close();

			LoadImage();
		}

		/// <summary>
		/// Appends to levels and does not clear it, so each call adds more entries after the ten
		/// that the loaders and Save index.
		/// </summary>
		public void Init()
		{
			Utils.Data.Perform(levels, lvls => lvls.Add(new Level()), 10);
		}

		public const byte NameFieldLength = 32;

		/// <summary>
		/// Keeps at most the first seven characters of the name without extension, for example
		/// "KNIGHTLY.HER" becomes "KNIGHTL", leaving room for the M or F suffix.
		/// </summary>
		public static string GetGfxFName(string file)
		{
			string fname = System.IO.Path.GetFileNameWithoutExtension(file);
			return fname.Substring(0, Math.Min(7, fname.Length));
		}

		/// <summary>
		/// Derived from File rather than FName, so the value follows whatever path base.Save last
		/// set.
		/// </summary>
		public string FNameFemale
		{
			get
			{
				return GetGfxFName(File) + "F";
			}
		}

		public string FNameMale
		{
			get
			{
				return GetGfxFName(File) + "M";
			}
		}

		public string FemaleName { get; set; }

		private W3ObjectCollection<Level> levels = new W3ObjectCollection<Level>();
		public W3ObjectCollection<Level> Levels
		{
			get { return levels; }
		}

		private W3ObjectCollection<Ability> abilities = new W3ObjectCollection<Ability>();
		public W3ObjectCollection<Ability> Abilities
		{
			get { return abilities; }
		}

		public void LoadImage()
		{
			// Male and female portraits are loaded independently, so one can be missing while the
			// other still shows.
			string[] fileNames = new string[]
				{
					W3Data.DataDirectories[this.GetType()] + FNameMale + ".PCX",
					W3Data.DataDirectories[this.GetType()] + FNameFemale + ".PCX"
				};
			System.IO.FileStream file = null;

			// The canvas is 96x72 so the male tile sits at (0,0) and the female tile at (48,24),
			// overlapping diagonally.
			heroImage = new System.Drawing.Bitmap(96, 72);
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(heroImage);
			g.FillRectangle(System.Drawing.Brushes.Fuchsia, 0, 0, 96, 72);

			System.Drawing.Color transparent = System.Drawing.Color.Fuchsia;
			// The first Graphics only paints the background; each loop pass creates its own
			// Graphics on the same bitmap.
			g.Dispose();

			for (int i = 0; i < 2; i++)
			{
				try
				{
					file = new FileStream(fileNames[i], FileMode.Open, FileAccess.Read);

					System.Drawing.Bitmap srcBmp = PCXReaderLib.PCXReader.Read(file);
					// As with units, the tile is copied from source (1,161) and that pixel's
					// colour becomes the transparent key, so the female pass's key replaces the
					// male pass's.
					transparent = srcBmp.GetPixel(1, 161);
					g = System.Drawing.Graphics.FromImage(heroImage);
					g.DrawImage(srcBmp,
						new System.Drawing.Rectangle(48 * i, 24 * i,
							48, 48), 1,
							161,
							48, 48, System.Drawing.GraphicsUnit.Pixel);
					srcBmp.Dispose();
				}
				catch
				{
					// The placeholder band is 48x12 and is shifted by (48,24) for the female tile
					// so it lands on the matching quadrant.
					System.Drawing.RectangleF place = new System.Drawing.RectangleF(0, 18, 48, 12);
					if(i > 0)
						place.Offset(48, 24);

					g.Dispose();
					g = System.Drawing.Graphics.FromImage(heroImage);

					g.FillRectangle(System.Drawing.Brushes.Black, place);
					g.DrawString("not found", new System.Drawing.Font("fixedsys", 6.0F), System.Drawing.Brushes.White, place);
				}
				finally
				{
					// MakeTransparent runs after every pass, so the key colour is cleared as each
					// tile is drawn.
					g.Dispose();
					(heroImage as System.Drawing.Bitmap).MakeTransparent(transparent);
					if (file != null)
						file.Close();
				}
			}
		}

		private System.Drawing.Image heroImage;

		[System.ComponentModel.DisplayName("Image")]
		public System.Drawing.Image HeroImage
		{
			get
			{
				if (heroImage != null)
					return heroImage;

				LoadImage();
				return heroImage;
			}
		}

		/// <summary>
		/// The following properties build newline-separated columns for display, one line per level
		/// or ability, kept in list order.
		/// </summary>
		public string LevelNamesM
		{
			get
			{
				IEnumerable<string> ls = from l in levels
										 select l.LevelNameM;
				return string.Join("\n", ls.ToArray());
			}
		}
		public string LevelNamesF
		{
			get
			{
				IEnumerable<string> ls = from l in levels
										 select l.LevelNameF;
				return string.Join("\n", ls.ToArray());
			}

		}
		public string LevelNumbers
		{
			get
			{
				// Always yields the numbers 1 to 10, whatever the number of entries in levels.
				IEnumerable<string> ls = from i in Enumerable.Range(1, 10)
							  select i.ToString();
				return string.Join("\n", ls.ToArray());
			}
		}
		public string LevelsXPInfo
		{
			get
			{
				IEnumerable<string> ls = from l in levels
										 select l.Experience.ToString();
				return string.Join("\n", ls.ToArray());
			}

		}
		public string LevelsAPInfo
		{
			get
			{
				IEnumerable<string> ls = from l in levels
										 select l.AbilityPoints.ToString();
				return string.Join("\n", ls.ToArray());
			}

		}
		public string AbilitiesInfo
		{
			get
			{
				IEnumerable<string> ls = from a in abilities
										 select a.Power.ToString();
				return string.Join("\n", ls.ToArray());
			}

		}
		public string AbilityCostsInfo
		{
			get
			{
				IEnumerable<string> ls = from a in abilities
										 select a.Cost.ToString() + " AP";
				return string.Join("\n", ls.ToArray());
			}

		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Writes the layout the constructor reads, but fills the two slots read and ignored as
		/// constants with the male and female graphics names, for example FName "ABC" gives File
		/// ".../ABC.HER" and so "ABCM" and "ABCF".
		/// </summary>
		public override void Save()
		{
			base.Save();
			FileStream file = new FileStream(this.File, FileMode.Create);
			BinaryWriter bw = new BinaryWriter(file);

			W3Data.WriteString(bw, Name, NameFieldLength);
			W3Data.WriteString(bw, FemaleName, NameFieldLength);
			W3Data.WriteString(bw, Description, DescriptionLength);
			W3Data.WriteString(bw, FName, W3Data.StringFieldLength);	// Запись именно FName, как используется в игре
			W3Data.WriteString(bw, FNameMale, W3Data.StringFieldLength);
			W3Data.WriteString(bw, FNameFemale, W3Data.StringFieldLength);
			// The byte cast happens after adding 50, so only medals from -50 to 205 fit without
			// wrapping.
			bw.Write((byte)(Medal + 50));
			bw.Write((byte)Strength);
			bw.Write((byte)Move);
			bw.Write((byte)Hits);
			bw.Write((byte)View);

			W3Data.WriteEnumValues(bw, this.MoveBonus, W3Data.MaxMoveBonuses);

			W3Data.WriteEnumValues(bw, this.CombatBonus.Type, 1);
			bw.Write((ushort)this.CombatBonus.Value);

			// WriteLevelNames
			for (int i = 0; i < 10; i++)
				W3Data.WriteString(bw, this.levels[i].LevelNameM, 32);

			bw.Write(new byte[32]);

			// WriteLevelNamesFemale
			for (int i = 0; i < 10; i++)
				W3Data.WriteString(bw, this.levels[i].LevelNameF, 32);

			bw.Write(Sign);

			bw.Write(new byte[34]);

			// WriteLevels
			for (int i = 1; i < 10; i++)
				bw.Write((ushort)this.levels[i].Experience);

			bw.Write(new byte[4]);

			for (int i = 1; i < 10; i++)
				bw.Write((ushort)this.levels[i].AbilityPoints);

			// Ability slots are padded to ten: missing entries are written as Power.None with a
			// cost of 0.
			bw.Write(new byte[2]);

			// WriteAbilities..
			for (int i = 0; i < 10; i++)
				W3Data.WritePower(bw, i < abilities.Count ? Abilities[i].Power : Power.None, GameObjects.Hero);
			for(int i = 0; i < 10; i++)
				bw.Write((ushort)(i < abilities.Count ? Abilities[i].Cost : 0));

			bw.Write(new byte[170]);
			bw.Write((byte)MoveSound);
			bw.Write((byte)Facing);
			bw.Write((byte)5);
			bw.Write(new byte[3]);
			bw.Write((byte)this.SoundsNumber);
			bw.Write(new byte[3]);

			bw.Close();
			// The portrait is rebuilt because File, and with it FNameMale and FNameFemale, may
			// have changed during the save.
			LoadImage();
		}
	}
	#endregion
}
