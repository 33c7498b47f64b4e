/*
 * Checks one DateTime property against another property of the same object. IsValid reads the
 * other value through OtherProperty.ValueOf and compares the two, strictly or allowing equality. A
 * failure is reported against this member, with a message that names the other property.
 */
using System.ComponentModel.DataAnnotations;

namespace MelvaVo.Extensions.Validation.Attributes
{
    /// <summary>
    /// Valid when this date is before the other property's date (or equal to it when inclusive).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DateMustBeLessThanAttribute : ValidationAttribute
    {
        public string OtherPropertyName { get; }
        public bool Inclusive { get; }

        public DateMustBeLessThanAttribute(string otherPropertyName, bool inclusive = false)
            : base("The {0} field must be before {1}.")
        {
            OtherPropertyName = otherPropertyName;
            Inclusive = inclusive;
        }

        public override string FormatErrorMessage(string name)
        {
            // {1} is filled with the other property's name, not its value.
            return string.Format(ErrorMessageString, name, OtherPropertyName);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // When this value is not a DateTime (null included), the other property is never read;
            // otherwise a non-DateTime other value also passes.
            if (value is not DateTime date || OtherProperty.ValueOf(validationContext, OtherPropertyName) is not DateTime otherDate)
                return ValidationResult.Success;

            // Example: two equal dates pass only when Inclusive is true.
            var isValid = Inclusive ? date <= otherDate : date < otherDate;
            return isValid ? ValidationResult.Success : new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }
    }
}
