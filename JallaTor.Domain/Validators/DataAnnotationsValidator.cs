/*
 * Runs DataAnnotations validation on an object and returns whether it passed, with each failure
 * collected in results.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.Validators
{
    public static class DataAnnotationsValidator
    {
        public static bool TryValidate(object target, out List<ValidationResult> results)
        {
            var validationContext = new ValidationContext(target, null, null);
            results = new List<ValidationResult>();
            // Passing true checks every validation attribute, not only Required. Properties
            // holding nested objects are not validated recursively.
            return Validator.TryValidateObject(target, validationContext, results, true);
        }
    }
}
