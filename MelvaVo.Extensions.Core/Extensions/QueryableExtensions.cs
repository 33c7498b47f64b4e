/*
 * Extension that turns a query into a PagedList for a given page index and size.
 */
using System.Linq;

namespace MelvaVo.Extensions.Core.Extensions
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// Converts an 'IQueryable[T]' into a 'PagedList[T]'
        /// </summary>
        public static Collections.PagedList<T> AsPagedList<T>(this IQueryable<T> source, int pageIndex, int pageSize) where T : class
        {
            // Passes the arguments straight through, with an empty string last; nothing is checked
            // here.
            return new Collections.PagedList<T>(source, pageIndex, pageSize, "");
        }
    }
}
