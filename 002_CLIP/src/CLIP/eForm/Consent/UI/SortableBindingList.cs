/*
 * Adds column-header sorting to BindingList by sorting the underlying list in place and raising a
 * Reset, so bound grids redraw. The IList constructor copies its argument into a new List<T>,
 * which is what ApplySortCore casts Items to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// BindingList that a DataGridView can sort by clicking a column header.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        public SortableBindingList() : base() { }

        public SortableBindingList(IList<T> list) : base(new List<T>(list)) { }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = (List<T>)Items;
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            // Comparer.Default orders values through IComparable, with null sorting first, and the
            // sign reverses that order for Descending: 3 against 5 is negative ascending and
            // positive descending. List.Sort is not stable, so rows with equal keys may change
            // order.
            items.Sort((a, b) => sign * Comparer.Default.Compare(prop.GetValue(a), prop.GetValue(b)));
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Removing the sort only clears the flags; the items keep their sorted order.
            isSorted = false;
            sortProperty = null;
        }
    }
}
