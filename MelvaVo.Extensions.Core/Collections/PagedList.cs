using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvaVo.Extensions.Core.Collections
{
    /// <summary>
    /// One page of items plus the paging figures. PageNumber is 1-based, and a page past the end is
    /// only reset when everything fits on one page.
    /// </summary>
    public class PagedList<T> where T : class
    {
        public string CollectionName { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalItemCount { get; set; }
        /// <summary>
        /// For example, 25 items at 10 per page gives 3 pages. Zero items gives 0 pages, so
        /// IsLastPage is also true on page 1.
        /// </summary>
        public int PageCount { get => this.TotalItemCount > 0 ? (int)Math.Ceiling((double)TotalItemCount / PageSize) : 0; }
        public bool HasPreviousPage { get => this.PageNumber > 1;  }
        public bool HasNextPage { get => this.PageNumber < this.PageCount; }
        public bool IsFirstPage { get => this.PageNumber == 1; }
        /// <summary>
        /// Uses &gt;=, so a page number past the end still counts as the last page.
        /// </summary>
        public bool IsLastPage { get => PageNumber >= PageCount; }
        /// <summary>
        /// Depends on PageNumber alone: page 3 with size 10 gives 21, even when TotalItemCount is
        /// 0.
        /// </summary>
        public int FirstItemOnPage { get => (PageNumber - 1) * PageSize + 1; }
        /// <summary>
        /// Clamped to the total. For example, page 3 with size 10 and 25 items gives 21 to 25.
        /// </summary>
        public int LastItemOnPage { get => FirstItemOnPage + PageSize - 1 > TotalItemCount ? TotalItemCount : FirstItemOnPage + PageSize - 1; }
        public List<T> Items { get; set; }

        public PagedList()
        {
            Items = new List<T>();
        }

        /// <summary>
        /// Create a paged list with total item count.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="totalCount">Total item count.</param>
        /// <param name="collectionName">Name of this collection.  Pair with API redirection to support ease of pagination over an entire dataset.</param>
        public PagedList(IQueryable<T> source, int pageNumber, int pageSize, int totalCount, string collectionName = "")
        {
            Items = new List<T>();
            //get paging params from request & assign them to the list as well
            PageNumber = pageNumber > 0 ? pageNumber : 1;
            // Non-positive inputs fall back to page 1 and size 10. This keeps PageCount from
            // dividing by zero.
            PageSize = pageSize > 0 ? pageSize : 10;
            // totalCount is taken as given and not counted from the source.
            TotalItemCount = totalCount;
            CollectionName = collectionName;

            // Everything fits on one page, so any requested page becomes 1.
            if (TotalItemCount <= PageSize)
                PageNumber = 1;

            //populate list
            if (source != null && TotalItemCount > 0)
            {
                Items.AddRange(source
                           .Skip((PageNumber - 1) * PageSize)
                           .Take(PageSize)
                           .ToList());
            }
        }

        /// <summary>
        /// Create a paged list without the total item count.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="collectionName">Name of this collection.  Pair with API redirection to support ease of pagination over an entire dataset.</param>
        public PagedList(IQueryable<T> source, int pageNumber, int pageSize, string collectionName = "")
        {
            Items = new List<T>();
            //get paging params from request & assign them to the list as well
            PageNumber = pageNumber > 0 ? pageNumber : 1;
            PageSize = pageSize > 0 ? pageSize : 10;
			// Count() runs a separate query before the page itself is read.
			TotalItemCount = source != null ? source.Count() : 0;
            CollectionName = collectionName;

            if (TotalItemCount <= PageSize)
				PageNumber = 1;

            //populate list
            if (source != null && TotalItemCount > 0)
            {
                Items.AddRange(source
                           .Skip((PageNumber - 1) * PageSize)
                           .Take(PageSize)
                           .ToList());
            }
        }

        /// <summary>
        /// Create a paged list with total item count from a List.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="collectionName">Name of this collection.  Pair with API redirection to support ease of pagination over an entire dataset.</param>
        public PagedList(List<T> source, int pageNumber, int pageSize, string collectionName = "")
		{
			Items = new List<T>(); //get paging params from request & assign them to the list as well
			// Same rules as the IQueryable overloads, but on an in-memory list using its Count
			// property.
			PageNumber = pageNumber > 0 ? pageNumber : 1;
			PageSize = pageSize > 0 ? pageSize : 10; 
			TotalItemCount = source != null ? source.Count : 0;
            CollectionName = collectionName;

			if (TotalItemCount <= PageSize)
				PageNumber = 1;

			//populate list
			if (source != null && TotalItemCount > 0)
			{
				Items.AddRange(source
						   .Skip((PageNumber - 1) * PageSize)
						   .Take(PageSize)
						   .ToList());
			}
		}

        /// <summary>
        /// Casts an extended paged list back to an plain paged list.  NOTE: Extended data will be lost!
        /// </summary>
        /// <typeparam name="T2">The type of the extended information.</typeparam>
        /// <param name="source">Data source.</param>
        /// <returns>A PagedList without extended information.</returns>
		public static PagedList<T> ToPagedList<T2>(ExtendedPagedList<T,T2> source)
		{
			// Shares the same Items list instance instead of copying it. Later changes to either
			// list show in both.
			return new PagedList<T>
			{
				Items = source.Items,
				PageNumber = source.PageNumber,
				PageSize = source.PageSize,
				TotalItemCount = source.TotalItemCount,
                CollectionName = source.CollectionName
			};
		}
	}
}
