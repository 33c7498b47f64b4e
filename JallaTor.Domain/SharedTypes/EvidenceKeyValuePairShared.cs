/*
 * Holds an evidence key and value, each required, with empty strings not allowed. Validate passes
 * the object to DataAnnotationsValidator and returns the result list that validator fills.
 */
using System.ComponentModel.DataAnnotations;
using JallaTor.Domain.Validators;

namespace JallaTor.Domain.SharedTypes
{
    public class EvidenceKeyValuePairShared
    {
        [Required(AllowEmptyStrings = false)]
        public string Key { get; set; } = null!;

        [Required(AllowEmptyStrings = false)]
        public string Value { get; set; } = null!;

        public List<ValidationResult> Validate()
        {
            DataAnnotationsValidator.TryValidate(this, out var results);
            return results;
        }
    }
}
