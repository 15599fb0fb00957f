using System;
using System.Linq;

namespace Warlords3 {
	/// <summary>
	/// One entry of W3Data.PowerTypes. The text is the Name, so a combo box of the table shows it.
	/// </summary>
	public class PowerTypeInfo {
		public string Name { get; set; }
		public PowerType Class { get; set; }
		public GameObjects ValidFor { get; set; }

		public override string ToString() => Name;
	}

	/// <summary>
	/// A power of a unit, hero, spell, site or item, by its code in W3Data.PowerTypes.
	/// </summary>
	[Serializable]
	public class Power : ICloneable {
		public int pwCode;

		public static Power None => new Power(0);

		public Power(int code) {
			pwCode = code;
		}

		public string Name => W3Data.PowerTypes[pwCode].Name;

		/// <summary>
		/// Makes the kind of power that the code's type asks for. value2 is used by summons only.
		/// </summary>
		public static Power Create(int code, int value1, int value2, string objectName) {
			switch(W3Data.PowerTypes[code].Class) {
				case PowerType.Evaluated:
					return new PowerEvaluated(code) { Value = value1 };
				case PowerType.Spell:
					return new PowerObject<Spell>(code) { Object = W3Data.LoadObject<Spell>(objectName) };
				case PowerType.Summon:
					return new PowerSummon(code) { UnitsMin = value1, UnitsMax = value2, Object = W3Data.LoadObject<Unit>(objectName) };
				default:
					return new Power(code);
			}
		}

		/// <summary>
		/// The copy shares the object a power refers to, which stays the cached one.
		/// </summary>
		public object Clone() => MemberwiseClone();

		public override string ToString() => Name;

		/// <summary>
		/// Reads back what ToString shows for simple and evaluated powers: "Flight", "Hits +2", or
		/// "-" for none. Anything else comes out as one generic exception.
		/// </summary>
		public static implicit operator Power(string value) {
			try {
				string[] split = value.Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries);
				string name = split[0].Trim();
				var type = W3Data.PowerTypes.First(p => string.Equals(p.Value.Name, name, StringComparison.OrdinalIgnoreCase));
				if(type.Value.Class == PowerType.Simple && split.Length == 1)
					return new Power(type.Key);
				if(type.Value.Class == PowerType.Evaluated && split.Length == 2)
					return new PowerEvaluated(type.Key) { Value = int.Parse(split[1].Trim()) };
			} catch {
			}
			throw new Exception("Unknown power type or bad format");
		}
	}

	[Serializable]
	public class PowerEvaluated : Power {
		public int Value { get; set; }

		public PowerEvaluated(int code) : base(code) { }

		public override string ToString() => string.Format("{0} +{1}", Name, Value);
	}

	[Serializable]
	public class PowerObject<T> : Power where T : W3Cache {
		public T Object { get; set; }

		public PowerObject(int code) : base(code) { }

		public override string ToString() => string.Format("{0} {1}", Name, Object.Name);
	}

	[Serializable]
	public class PowerSummon : PowerObject<Unit> {
		public int UnitsMin { get; set; }
		public int UnitsMax { get; set; }

		public PowerSummon(int code) : base(code) { }

		public override string ToString() => string.Format("Summons {0}-{1} {2}", UnitsMin, UnitsMax, Object.Name);
	}
}
