using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace HandyCollections
{
	// Simple version. Only allows sorting, but not changing the underlying collection
	//  and leaving the display collection as is
	public class SortableBindingList<T> : BindingList<T>
	{
		/// <summary>
		/// Set while ApplySortCore rebuilds the list. FilteredList's overrides check it and skip
		/// mirroring changes into the underlying list.
		/// </summary>
		protected bool isSorting;

		protected override bool SupportsSortingCore => true;

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			isSorting = true;
			int modifier = (direction == ListSortDirection.Ascending) ? 1 : -1;

			// Properties whose type is not IComparable leave the order unchanged.
			if (prop.PropertyType.GetInterface("IComparable") != null)
			{
				List<T> items = Items.ToList();
				items.Sort((a, b) =>
				{
					IComparable aValue = prop.GetValue(a) as IComparable;
					IComparable bValue = prop.GetValue(b) as IComparable;

					// This compares references, so boxed equal values fall through to CompareTo.
					// Two nulls return 0.
					if (aValue == bValue)
						return 0;
					// A null is compared from the other side and the result negated. In ascending
					// order, b.CompareTo(null) = 1 gives -1, so null sorts first.
					if (aValue == null)
						return bValue.CompareTo(aValue) * -modifier;
					return aValue.CompareTo(bValue) * modifier;
				});

				Items.Clear();
				foreach (T item in items)
					Items.Add(item);
			}

			isSorting = false;
			// The inner list was reordered without events, so bound views are told to read it again.
			ResetBindings();
		}
	}

	// A list for a subset of objects present in another list
	// - Changes in this list are mirrored in underlying list;
	// - Changes in underlying list can be filtered out using
	//     ListFiltering event (ConfirmAddNew method is provided
	//     if additions to underlying collection are allowed)
	// - Filtered collections are sortable
	public class FilteredList<T, B> : SortableBindingList<T>, IFilteredList where T : class, B
	{
		protected List<B> underlyingList;

		public event ListFilteringEventHandler<B> ListFiltering;

		public FilteredList(List<B> dataSource) => underlyingList = dataSource;

		public FilteredList() => underlyingList = new List<B>();

		private void OnListFiltering(ListFilteringEventArgs<B> e) => ListFiltering?.Invoke(e);

		/// <summary>
		/// Items are inserted through base.InsertItem, so they are not added to the underlying list
		/// a second time. New items go in at index 0 and therefore appear in reverse underlying
		/// order.
		/// </summary>
		public void Filtrate()
		{
			ListFilteringEventArgs<B> e = new ListFilteringEventArgs<B>();

			foreach (B item in underlyingList)
			{
				if (item is T && !Items.Contains(item as T))
				{
					e.Item = item;
					e.Passed = true;

					OnListFiltering(e);

					if (e.Passed)
						base.InsertItem(0, item as T);
				}
			}

			// This walks backwards so that removals don't shift indexes not yet visited.
			// base.RemoveItem leaves the underlying list untouched.
			for (int i = Count - 1; i >= 0; i--)
			{
				e.Item = this[i];
				e.Passed = true;

				OnListFiltering(e);

				if (!e.Passed)
					base.RemoveItem(i);
			}
		}

		protected override void ClearItems()
		{
			// Only items of type T shown in this view are removed from the underlying list.
			if (!isSorting)
				underlyingList.RemoveAll(i => (i is T) && Items.Contains(i as T));
			base.ClearItems();
		}

		protected override void InsertItem(int index, T item)
		{
			// New items are appended to the end of the underlying list, whatever the index.
			if (!isSorting)
				underlyingList.Add(item);

			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			if (!isSorting)
				underlyingList.Remove(Items[index]);

			base.RemoveItem(index);
		}

		protected override void SetItem(int index, T item)
		{
			if (!isSorting)
			{
				ListFilteringEventArgs<B> e = new ListFilteringEventArgs<B>(item);

				OnListFiltering(e);

				// A replacement rejected by the filter is dropped and neither list changes. The
				// underlying slot is found by reference, so the item keeps its position there.
				if (e.Passed)
				{
					var oldItem = Items[index];

					for (var i = 0; i < underlyingList.Count; i++)
						if (ReferenceEquals(underlyingList[i], oldItem))
						{
							underlyingList[i] = item;
							break;
						}

					base.SetItem(index, item);
				}
			}
			else
				base.SetItem(index, item);
		}

		public void ConfirmAddNew() =>
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, Count - 1));
	}

	public class ListFilteringEventArgs<T>
	{
		public T Item;
		/// <summary>
		/// Defaults to true, so every item passes when no handler is attached.
		/// </summary>
		public bool Passed = true;

		public ListFilteringEventArgs(T item) => Item = item;

		public ListFilteringEventArgs() {}
	}
}
