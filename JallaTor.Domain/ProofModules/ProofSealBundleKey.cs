using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;

namespace JallaTor.Domain.ProofModules
{
    /// <summary>
    /// A bundle key is a single bit of data that is mashed together with other keys to form a proof seal.
    /// </summary>
    public class ProofSealBundleKey : SoftDeletableConcurrentTrackedEntity
    {
        /// <summary>
        /// Id has no [Key] attribute; it is the key by the Entity Framework convention for a
        /// property named Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// This name needs to be computer readable...e.g. NoSpacesJustUpper AND UNIQUE!.
        /// Cannot be 'VHash' as this is a reserved word
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [StringLength(50)]
        public string Name { get; set; }

        /// <summary>
        /// A human readable description.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [StringLength(200)]
        public string Description { get; set; }

        /// <summary>
        /// In which order do the key vaules need to appear in the Seal.
        /// DO NOT MANUALLY MANAGE this property.
        /// </summary>
        public int Sequence { get; set; }

        /// <summary>
        /// Proof seals MUST have this key. Typically the solution proof
        /// would be mandatory, while the dispatch reference would not
        /// </summary>
        public bool IsMandatory { get; set; }

        public ProofSealBundleKeyLifetime
            Lifetime
        {
            get;
            set;
        }

        /// <summary>
        /// DataType is an enum, so an unset value is its zero member.
        /// </summary>
        public ProofSealBundleKeyDataTypes DataType
        {
            get;
            set;
        }

        /// <summary>
        /// MinStringLength and MaxStringLength are plain ints that default to 0 and carry no range
        /// attributes.
        /// </summary>
        public int MinStringLength { get; set; }

        public int MaxStringLength { get; set; }
    }
}
