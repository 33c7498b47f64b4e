/*
 * A marker attribute that can only be applied to classes; it has no members.
 */
using System;

namespace MelvaVo.Extensions.Datastore.EntityFramework.Abstractions
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DoNotAuditAttribute : Attribute
    {
    }
}
