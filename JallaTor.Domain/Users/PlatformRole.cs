/*
 * Role record keyed by a string code, with a description.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain.Users
{
    public class PlatformRole
    {
        [Required]
        public string Id { get; set; }

        [Required]
        public string Description { get; set; }
    }
}
