/*
 * Key and message of one validation failure; both are marked Required for DataAnnotations checks.
 */
using System.ComponentModel.DataAnnotations;

namespace MelvaVo.Extensions.Core.ServiceCalls
{
    public class ValidationError
    {
        [Required]
        public string Key { get; set; }

        [Required]
        public string Value { get; set; }
    }
}
