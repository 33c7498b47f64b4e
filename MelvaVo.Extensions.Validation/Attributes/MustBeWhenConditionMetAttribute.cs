/*
 * Enforces a conditional value rule. IsValid reads the named other property through
 * OtherProperty.ValueOf, and only when that value equals OtherValue must this property equal
 * RequiredValue. A failure is reported against this member, with all four items in the message.
 */
using System.ComponentModel.DataAnnotations;

namespace MelvaVo.Extensions.Validation.Attributes
{
    /// <summary>
    /// When the other property equals the other value, this property must equal the required value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class MustBeWhenConditionMetAttribute : ValidationAttribute
    {
        public object RequiredValue { get; }
        public string OtherPropertyName { get; }
        public object OtherValue { get; }

        public MustBeWhenConditionMetAttribute(object requiredValue, string otherPropertyName, object otherValue)
            : base("The {0} field must be {1} when {2} is {3}.")
        {
            RequiredValue = requiredValue;
            OtherPropertyName = otherPropertyName;
            OtherValue = otherValue;
        }

        public override string FormatErrorMessage(string name)
        {
            return string.Format(ErrorMessageString, name, RequiredValue, OtherPropertyName, OtherValue);
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Object.Equals compares type as well as value, so a boxed int 1 does not match a long
            // 1 or an enum member worth 1, while a null OtherValue matches a null property. The
            // other property is read first, so an unknown name throws even when this value already
            // equals RequiredValue.
            if (!Equals(OtherProperty.ValueOf(validationContext, OtherPropertyName), OtherValue) || Equals(value, RequiredValue))
                return ValidationResult.Success;

            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), new[] { validationContext.MemberName });
        }
    }
}
