using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvaVo.Extensions.Core.Collections
{
    /// <seealso cref="MelvaVo.Extensions.Core.Collections.PagedList{T}" />
    public class ExtendedPagedList<T, TExtension> : PagedList<T> where T : class
    {
        /// <summary>
        /// Additional information about the entire collection, rather than the items on the current page, that the API consumer is likely to find useful.
        /// </summary>
        public TExtension Extension {get;set;}

        public ExtendedPagedList() : base() {}

        /// <summary>
        /// Create a paged list with total item count.
        /// </summary>
        /// <param name="source">Data source.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="totalCount">Total item count.</param>
        /// <param name="collectionName">Name of this collection.  Pair with API redirection to support ease of pagination over an entire dataset.</param>
        /// <param name="extension">Additional information about the entire collection, rather than the items on the current page, that the API consumer is likely to find useful.</param>
        public ExtendedPagedList(IQueryable<T> source, int pageNumber, int pageSize, int totalCount, TExtension extension = default, string collectionName = "")
        {
            // Same paging rules as PagedList, plus Extension. Note that extension comes before
            // collectionName here but after it in the other constructor.
            Items = new List<T>();
            //get paging params from request & assign them to the list as well
            PageNumber = pageNumber > 0 ? pageNumber : 1;
            PageSize = pageSize > 0 ? pageSize : 10;
            TotalItemCount = totalCount;
            CollectionName = collectionName;
            Extension = extension;

            // A page past the end is kept unless everything fits on one page. For example, 25
            // items with size 10 on page 5 gives an empty Items.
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
		/// <param name="extension">Additional information about the entire collection, rather than the items on the current page, that the API consumer is likely to find useful.</param>
        public ExtendedPagedList(IQueryable<T> source, int pageNumber, int pageSize, string collectionName = "", TExtension extension = default)
        {
            // Counts the source first and then queries it again for the page, so the source is
            // enumerated twice.
            Items = new List<T>();
            //get paging params from request & assign them to the list as well
            PageNumber = pageNumber > 0 ? pageNumber : 1;
            PageSize = pageSize > 0 ? pageSize : 10;
            TotalItemCount = source != null ? source.Count() : 0;
            CollectionName = collectionName;
            Extension = extension;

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
    }
}
