using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace MelvaVo.Extensions.Validation.Attributes
{
    /// <summary>
    /// A decimal that is set must be greater than the (invariant culture) number given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DecimalGreaterThanAttribute : ValidationAttribute
    {
        public decimal Minimum { get; }

        public DecimalGreaterThanAttribute(string value) : this(value, "The {0} field must be greater than {1}.")
        {
        }

        protected DecimalGreaterThanAttribute(string value, string errorMessage) : base(errorMessage)
        {
            Minimum = decimal.Parse(value, CultureInfo.InvariantCulture);
        }

        public override string FormatErrorMessage(string name)
        {
            return string.Format(ErrorMessageString, name, Minimum.ToString(CultureInfo.InvariantCulture));
        }

        public override bool IsValid(object value)
        {
            return value == null || IsValid(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
        }

        protected virtual bool IsValid(decimal value)
        {
            return value > Minimum;
        }
    }

    /// <summary>
    /// A decimal that is set must be at least the (invariant culture) number given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DecimalGreaterThanOrEqualAttribute : DecimalGreaterThanAttribute
    {
        public DecimalGreaterThanOrEqualAttribute(string value) : base(value, "The {0} field must be at least {1}.")
        {
        }

        protected override bool IsValid(decimal value)
        {
            return value >= Minimum;
        }
    }
}
