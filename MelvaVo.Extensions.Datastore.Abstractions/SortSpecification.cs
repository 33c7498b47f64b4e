/*
 * Pairs an expression that selects a string-valued field of T with a sort direction.
 */
using System;
using System.Linq.Expressions;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public class SortSpecification<T>
    {
        public Expression<Func<T, string>> SortField { get; set; }
        public SortSpecificationDirection Direction { get; set; }
    }
}
