/*
 * Seal batch record that tracks one batch across a private store and a public store. Each side has
 * its own store name, transaction id, target chain id and authoritative flag. The batch also holds
 * a hash, a composition string and the list of dispatch evidence records it groups.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain
{
	public class SealBatch
	{
		/// <summary>
		/// Id is assigned at construction, so a new batch has an identity before it is saved.
		/// SealRecords starts empty rather than null.
		/// </summary>
		public SealBatch()
		{
			Id = Guid.NewGuid();
			SealRecords = new List<DispatchEvidence>();
		}

		public Guid Id { get; set; }

		public string HashOfHashes { get; set; }

		public string Composition { get; set; }

		[Required(AllowEmptyStrings = false)]
		public string PrivateImmutableStoreName { get; set; }

		[Required(AllowEmptyStrings = false)]
		public string PublicImmutableStoreName { get; set; }

		public string PrivateImmutableStoreTransactionId { get; set; }

		public string PublicImmutableStoreTransactionId { get; set; }

		/// <summary>
		/// Nullable target chain ids: null means no chain is set for that side.
		/// </summary>
		public Guid? PrivateTargetBlockChainId { get; set; }

		public Guid? PublicTargetBlockChainId { get; set; }

		public bool IsAuthoratativeOnPrivateStore { get; set; }

		public bool IsAuthoratativeOnPublicStore { get; set; }

		public List<DispatchEvidence> SealRecords { get; set; }
	}
}
