/*
 * Stored proof seal bundle type, with soft deletion and concurrency tracking from its base. It
 * holds a name, description, version, status, keys and notes.
 */
namespace JallaTor.Domain.ProofModules
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;

    public class ProofSealBundleType : SoftDeletableConcurrentTrackedEntity
    {
        public Guid Id { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(50)]
        public string Name { get; set; }

        [Required(AllowEmptyStrings = false)]
        [StringLength(200)]
        public string Description { get; set; }

        public int Version { get; set; }

        public List<ProofSealBundleKey> Keys { get; set; }

        public ProofModuleStatus Status { get; set; }

        public bool IgnoreSequence { get; set; }

        [StringLength(500)]
        public string Notes { get; set; }

        /// <summary>
        /// Not mapped to a column; name X with version 2 gives 'X v2'.
        /// </summary>
        [NotMapped]
        public string FullName => $"{this.Name} v{this.Version}";
    }
}
