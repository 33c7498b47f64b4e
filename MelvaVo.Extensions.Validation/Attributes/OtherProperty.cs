/*
 * Shared by the cross-property attributes: it finds a public property by name on the validated
 * object's type and returns its value on that instance.
 */
using System.ComponentModel.DataAnnotations;

namespace MelvaVo.Extensions.Validation.Attributes
{
    internal static class OtherProperty
    {
        /// <summary>
        /// Reads the named property of the object being validated.
        /// </summary>
        public static object ValueOf(ValidationContext validationContext, string otherPropertyName)
        {
            // An unknown name throws ArgumentException instead of failing validation, so a
            // misspelled name surfaces as an exception.
            var property = validationContext.ObjectType.GetProperty(otherPropertyName)
                ?? throw new ArgumentException($"Unknown property {otherPropertyName} on {validationContext.ObjectType.Name}.", nameof(otherPropertyName));

            return property.GetValue(validationContext.ObjectInstance);
        }
    }
}
