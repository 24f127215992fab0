/*
 * Adds sorting by one property to BindingList, as a DataGridView requests when a column header is
 * clicked. ApplySortCore sorts the inner list in place with CompareValues. It records the property
 * and direction that the sort-state overrides then report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace MELNEMEX.Pager.WinControl
{
    /// <summary>
    /// 支持按列排序的绑定列表：DataGridView 点击列头时按该属性升序/降序排列
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection = ListSortDirection.Ascending;

        /// <summary>
        /// 以给定列表的一个副本建立，排序不改动原列表
        /// </summary>
        public SortableBindingList(IList<T> list)
            : base(new List<T>(list))
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = (List<T>)Items;
            // Descending order is produced by negating each comparison.
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            items.Sort(delegate(T x, T y) { return sign * CompareValues(prop.GetValue(x), prop.GetValue(y)); });

            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            // Reset tells bound controls to reread every row, since any position may have changed.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Turning sorting off keeps the current order; the original order is not restored.
            isSorted = false;
            sortProperty = null;
        }

        private static int CompareValues(object x, object y)
        {
            // null and DBNull sort before every other value and count as equal to each other.
            if (x == null || x is DBNull)
            {
                return (y == null || y is DBNull) ? 0 : -1;
            }
            if (y == null || y is DBNull)
            {
                return 1;
            }
            // Values of different types fall through to string comparison; for example, int 10 and
            // long 9 compare as "10" and "9", which puts 10 first.
            if (x is IComparable && x.GetType() == y.GetType())
            {
                return ((IComparable)x).CompareTo(y);
            }
            return Comparer.Default.Compare(x.ToString(), y.ToString());
        }
    }
}
