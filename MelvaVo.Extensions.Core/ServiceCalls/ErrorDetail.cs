using System.ComponentModel.DataAnnotations;

namespace MelvaVo.Extensions.Core.ServiceCalls
{
    public class ErrorDetail
    {
        public int Code { get; set; }

        public ErrorSeverity Severity { get; set; }

        /// <summary>
        /// Domain is required and capped at 25 characters, but these attributes apply only when
        /// DataAnnotations validation runs.
        /// </summary>
        [Required]
        [StringLength(25)]
        public string Domain { get; set; }

        [Required]
        [StringLength(4096)]
        public string TechnicalDescription { get; set; }

        /// <summary>
        /// This string can be presented to the user, therefore it should be localisable
        /// </summary>
        [Required]
        [StringLength(4096)]
        public string UserDescription { get; set; }
    }
}
