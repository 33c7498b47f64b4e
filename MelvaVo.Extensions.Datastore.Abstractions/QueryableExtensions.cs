using MelvaVo.Extensions.Core.Collections;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    /// <summary>
    /// The async versions run CountAsync and hand the total to the list, so the count and the page
    /// are two separate database reads.
    /// </summary>
    public static class QueryableExtensions
    {

        /// <summary>Utility extension method to convert a queryable collection (i.e. IQueryable) into a (client side) paged list (i.e. PagedList). Supports synchronous execution.</summary>
        /// <typeparam name="T">The type to ensure the return.</typeparam>
        /// <param name="source">The collection to convert into a paged list.</param>
        /// <param name="page">The required page to be paged.</param>
        /// <param name="pageSize">The required number of items per page.</param>
        /// <param name="description">Optional text to describe a failure reason if one occurred.</param>
        /// <returns>An instance of PagedList.</returns>
        public static PagedList<T> AsPagedList<T>(this IQueryable<T> source, int page, int pageSize, string description = "") where T : class =>
            new PagedList<T>(source, page, pageSize);

        /// <summary>Utility extension method to convert a queryable collection (i.e. IQueryable) into a (client side) paged list (i.e. PagedList). Supports asynchronous execution.</summary>
        /// <typeparam name="T">The type to ensure the return.</typeparam>
        /// <param name="source">The collection to convert into a paged list.</param>
        /// <param name="page">The required page to be paged.</param>
        /// <param name="pageSize">The required number of items per page.</param>
        /// <param name="description">Optional text to describe a failure reason if one occurred.</param>
        /// <returns>An instance of PagedList.</returns>
        public static async Task<PagedList<T>> AsPagedListAsync<T>(this IQueryable<T> source, int page, int pageSize, string description = "") where T : class
        {
            // A null source still gives a list; the cast fixes which PagedList constructor
            // receives the null.
            if (source == null) return new PagedList<T>((IQueryable<T>)null, page, pageSize);

            // Entities read through this query are not tracked by the context, so changes made to
            // them are not saved by SaveChanges.
            source = source.AsNoTracking();
            // Rows added or removed between the count and the page read can make the total
            // disagree with the page.
            return new PagedList<T>(source, page, pageSize, await source.CountAsync());
        }
        /// <summary>Utility extension method to convert a queryable collection (i.e. IQueryable) into a (client side) extended paged list (i.e. ExtendedPagedList). Supports asynchronous execution.</summary>
        /// <typeparam name="TPayload">The type to ensure the list payload.</typeparam>
        /// <typeparam name="TExtension">The type to ensure the list extension.</typeparam>
        /// <param name="source">The collection to convert into a paged list.</param>
        /// <param name="page">The required page to be paged.</param>
        /// <param name="pageSize">The required number of items per page.</param>
        /// <param name="extension">The extension to provide to the payload.</param>
        /// <param name="description">Optional text to describe a failure reason if one occurred.</param>
        /// <returns>An instance of ExtendedPagedList.</returns>
        public static async Task<ExtendedPagedList<TPayload, TExtension>> AsExtendedPagedListAsync<TPayload, TExtension>(this IQueryable<TPayload> source, int page, int pageSize, TExtension extension,
            string description = "") where TPayload : class
        {
            // A null source drops the supplied extension and passes default in its place, with a
            // null count.
            if (source == null) return new ExtendedPagedList<TPayload, TExtension>(null, page, pageSize, null, default);
            source = source.AsNoTracking();
            return new ExtendedPagedList<TPayload, TExtension>(source, page, pageSize, await source.CountAsync(), extension);
        }
    }
}
