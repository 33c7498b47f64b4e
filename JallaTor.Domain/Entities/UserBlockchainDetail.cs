/*
 * Per-agreement record of a wallet and its contract deployment. It holds private and public
 * transaction hashes, contract addresses, a deployment status, a retry count, a soft-delete flag
 * and a creation time.
 */
using System.ComponentModel.DataAnnotations;

namespace JallaTor.Domain
{
	public class UserBlockchainDetail
	{
	    public Guid Id { get; set; }
		/// <summary>
		/// Holds the agreement identifier as plain text, not a navigation to ServiceAgreement.
		/// </summary>
		[Required(AllowEmptyStrings = false)]
		public string ServiceAgreement { get; set; }

		[Required(AllowEmptyStrings = false)]
		public string WalletAddress { get; set; }

		[Required(AllowEmptyStrings = false)]
		public string PrivateKey { get; set; }

		public string PrivateTransactionHash { get; set; }

		public string ChainName { get; set; }

		public string PublicTransactionHash { get; set; }

		public ContractDeploymentStatus Status { get; set; }

		public string ContractAddressPrivate { get; set; }

		public string ContractAddressPublic { get; set; }

		public string ContractSender { get; set; }

		/// <summary>
		/// Counts deployment retries.
		/// </summary>
		public int RetryCount { get; set; }

		/// <summary>
		/// Soft deletion is tracked by this flag, since the class has no soft-deletable base.
		/// </summary>
		public bool IsDeleted { get; set; }

		public DateTime CreatedOn { get; set; }
	}
}
