/*
 * A list of expressions, each selecting an object-valued member of T.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    public class IncludeSpecifications<T> : List<Expression<Func<T, object>>>
    {
    }
}
