/*
 * Holds the paging state that passes between a grid and a paged query: page index and page size go
 * in, and the record count comes back. The setters accept any value, including zero or negative
 * ones.
 */
using System;

namespace MELNEMEX.Pager.Entity
{
    /// <summary>
    /// 分页信息：当前页码（从1开始）、每页记录数和查询得到的总记录数
    /// </summary>
    [Serializable]
    public class PagerInfo
    {
        private int currenetPageIndex = 1;
        private int pageSize = 20;
        /// <summary>
        /// This stays 0 until a paged query sets it; WinGridViewPager then shows one page and
        /// counts the rows it is bound to.
        /// </summary>
        private int recordCount = 0;

        /// <summary>
        /// 当前页码，从1开始
        /// </summary>
        public int CurrenetPageIndex
        {
            get { return currenetPageIndex; }
            set { currenetPageIndex = value; }
        }

        /// <summary>
        /// 每页显示的记录数
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        /// <summary>
        /// 总记录数，由分页查询填写
        /// </summary>
        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = value; }
        }

    }
}
