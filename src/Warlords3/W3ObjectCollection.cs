using System;
using System.Collections.Generic;
using System.Linq;
using Utils;

namespace Warlords3
{
	/// <summary>
	/// A list that holds clones of its source objects. ToString joins the items with "\n" only, not
	/// with Environment.NewLine.
	/// </summary>
	[Serializable]
	public sealed class W3ObjectCollection<T> : List<T> where T : ICloneable
	{
		/// <summary>
		/// The cloning constructor skips null entries, so its Count can be lower than the source's.
		/// </summary>
		public W3ObjectCollection() {}

		/// <summary>
		/// Creates a new instance of <see cref="W3ObjectCollection{T}"/> and fills it with clones from
		/// specified collection.
		/// </summary>
		/// <param name="objects">A collection of objects to fill W3ObjectCollection with.</param>
		public W3ObjectCollection(IEnumerable<T> objects) => objects.Perform(o => { if (o != null) Add((T)o.Clone()); });

		/// <summary>
		/// Creates a new string with every object of this collection separated with new line.
		/// </summary>
		/// <returns>A string with every object ToString(), separated with newline (\n).</returns>
		public override string ToString() => string.Join("\n", (from o in this select o.ToString()).ToArray());
	}
}
