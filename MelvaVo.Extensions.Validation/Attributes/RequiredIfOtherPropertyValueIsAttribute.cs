/*
 * Makes a property conditionally required. When the other property, read via
 * OtherProperty.ValueOf, equals OtherValue under Object.Equals, the value must be non-null. A
 * string must also contain a non-whitespace character.
 */
using System.ComponentModel.DataAnnotations;

namespace MelvaVo.Extensions.Validation.Attributes
{
    /// <summary>
    /// When the other property equals the other value, this property must be set (a string must not be blank).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredIfOtherPropertyValueIsAttribute : ValidationAttribute
    {
        public string OtherPropertyName { get; }
        public object OtherValue { get; }

        public RequiredIfOtherPropertyValueIsAttribute(string otherPropertyName, object otherValue)
            : base("The {0} field is required.")
        {
            OtherPropertyName = otherPropertyName;
            OtherValue = otherValue;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (!Equals(OtherProperty.ValueOf(validationContext, OtherPropertyName), OtherValue))
                return ValidationResult.Success;

            // Example: "  " fails and "a" passes; an empty collection or 0 counts as set, since
            // only null is rejected for non-strings.
            var isSet = value is string text ? !string.IsNullOrWhiteSpace(text) : value != null;
            return isSet ? ValidationResult.Success : new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }
    }
}
