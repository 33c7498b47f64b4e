namespace JallaTor.BlockchainAccess
{
    /// <summary>
    /// Reads transactions from a blockchain's JSON-RPC node.
    /// </summary>
    public interface IBlockChainReaderService
    {
        /// <summary>
        /// Gets the input (hex) of a transaction, or null where the node has no such transaction.
        /// </summary>
        Task<string?> GetTransactionInputAsync(string targetUrl, string transactionHash);
    }
}
