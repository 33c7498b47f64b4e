using System.Collections;
using System.ComponentModel.DataAnnotations;

namespace MelvaVo.Extensions.Validation.Attributes
{
    /// <summary>
    /// Valid when the value is a collection holding at least one item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class CollectionMustBePopulatedAttribute : ValidationAttribute
    {
        public CollectionMustBePopulatedAttribute() : base("The {0} field must contain at least one item.")
        {
        }

        public override bool IsValid(object value)
        {
            return value is IEnumerable collection && collection.GetEnumerator().MoveNext();
        }
    }
}
