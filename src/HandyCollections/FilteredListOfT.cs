/*
 * Declares an IList contract that adds Filtrate and ConfirmAddNew operations, and a generic
 * delegate for list-filtering events.
 */
using System.Collections.Generic;
using System.Collections;

namespace HandyCollections {
    public interface IFilteredList: IList {
        void Filtrate();
        void ConfirmAddNew();
    }

    public delegate void ListFilteringEventHandler<T>(ListFilteringEventArgs<T> e);
}
