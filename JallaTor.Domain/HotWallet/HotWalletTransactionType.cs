/*
 * Lists the kinds of hot wallet transaction, numbered from Unknown as 0. The tests map the filter
 * "3,5" to the fourth and sixth members.
 */
namespace JallaTor.Domain.HotWallet
{
    public enum HotWalletTransactionType
    {
        Unknown,
        ChargeSealCertificateCreation,
        ChargeSealCertificateCreationRefund,
        SendTransferFromPendingWallet,
        ChargeValidationProofCertificateCreationRequest,
        ChargeValidationProofCertificateCreationRequestRefund,
        ChargeAuditProofCertificateCreationRequest,
        ChargeAuditProofCertificateCreationRequestRefund
    }
}
