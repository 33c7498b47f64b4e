/*
 * Declares a hot wallet transaction audit class that has no members.
 */
namespace JallaTor.Domain.HotWallet
{
    public class HotWalletTransactionAudit
    {
    }
}
