/*
 * One hot wallet transaction log entry, with requester, transaction id, date, success flag, amount
 * as text and a readable label for its type.
 */
using System;
using JallaTor.Domain.HotWallet;

namespace JallaTor.Domain.DashboardAndTasksRequestsAndResponses;

public class TransactionLogResponse
{
    public string RequestorId { get; set; } = default!;
    public string TransactionId { get; set; } = default!;
    public DateTime TransactionDate { get; set; }
    public bool IsSuccessfull { get; set; }
    public HotWalletTransactionType TransactionType { get; set; } = default!;
    /// <summary>
    /// Maps each listed HotWalletTransactionType to a fixed English label. For example,
    /// ChargeAuditProofCertificateCreationRequestRefund reads "Refund for Audit Proof Certificate
    /// request". Any enum value without its own arm falls to the discard arm and yields an empty
    /// string rather than throwing.
    /// </summary>
    public string TransactionTypeAsString
    {
        get
        {
            return TransactionType switch
            {
                HotWalletTransactionType.Unknown => "Unknown",
                HotWalletTransactionType.ChargeSealCertificateCreation => "Charge for evidence submission",
                HotWalletTransactionType.ChargeSealCertificateCreationRefund => "Refund for evidence submission",
                HotWalletTransactionType.SendTransferFromPendingWallet => "Transfer from pending wallet",
                HotWalletTransactionType.ChargeValidationProofCertificateCreationRequest => "Charge for Validation Proof Certificate request",
                HotWalletTransactionType.ChargeValidationProofCertificateCreationRequestRefund => "Refund for Validation Proof Certificate request",
                HotWalletTransactionType.ChargeAuditProofCertificateCreationRequest => "Charge for Audit Proof Certificate request",
                HotWalletTransactionType.ChargeAuditProofCertificateCreationRequestRefund => "Refund for Audit Proof Certificate request",
                _ => string.Empty,
            };
        }
    }
    /// <summary>
    /// The amount is stored as text, not as a number.
    /// </summary>
    public string TransactionAmount { get; set; } = default!;
}
