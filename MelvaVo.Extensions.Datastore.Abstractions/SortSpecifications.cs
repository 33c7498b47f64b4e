/*
 * An ordered list of sort specifications for T, with no added members.
 */
using System.Collections.Generic;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{

    public class SortSpecifications<T> : List<SortSpecification<T>>
    {
    }
}
