/*
 * Fetches one transaction's input data from an Ethereum node: it posts a single
 * eth_getTransactionByHash JSON-RPC request and reads the JSON reply. HTTP failures and node
 * errors become exceptions, and an unknown hash gives null.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace JallaTor.BlockchainAccess
{
    /// <summary>
    /// Reads transactions from an Ethereum node through its JSON-RPC 2.0 API.
    /// </summary>
    public class BlockChainReaderService : IBlockChainReaderService
    {
        private readonly HttpClient Client = new HttpClient();

        public async Task<string?> GetTransactionInputAsync(string targetUrl, string transactionHash)
        {
            var request = new { jsonrpc = "2.0", id = 1, method = "eth_getTransactionByHash", @params = new[] { transactionHash } };

            using var response = await Client.PostAsJsonAsync(targetUrl, request);
            // A status code outside 2xx throws HttpRequestException before the body is read.
            response.EnsureSuccessStatusCode();
            using var document = JsonDocument.Parse(await response.Content.ReadAsStringAsync());
            var root = document.RootElement;

            if (root.TryGetProperty("error", out var error))
                throw new InvalidOperationException($"The node at {targetUrl} answered error {error.GetProperty("code")}: {error.GetProperty("message").GetString()}");

            var transaction = root.GetProperty("result");
            // A node answers an unknown hash with a null result, and this returns null for it
            // instead of throwing.
            return transaction.ValueKind == JsonValueKind.Null ? null : transaction.GetProperty("input").GetString();
        }
    }
}
