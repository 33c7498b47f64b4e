/*
 * Tests the node reader against an in-process EthereumNode that knows one transaction, and against
 * a port with no listener. Also checks that the hash factory gives SHA-256.
 */
using System.Text;
using JallaTor.BlockchainAccess;
using Xunit;

namespace Backend.Tests.BlockchainAccess;

public class BlockchainAccessTests
{
    [Fact]
    public async Task GetTransactionInputAsync_reads_a_known_transaction_and_null_for_an_unknown_one()
    {
        using var node = EthereumNodes.Start(new Dictionary<string, string> { ["0xaa"] = "0x1234" });
        var reader = new BlockChainReaderService();

        Assert.Equal("0x1234", await reader.GetTransactionInputAsync(node.Url, "0xaa"));
        // An unknown hash gives null, not an exception.
        Assert.Null(await reader.GetTransactionInputAsync(node.Url, "0xbb"));
    }

    [Fact]
    public async Task GetTransactionInputAsync_throws_when_the_node_is_unreachable()
    {
        var reader = new BlockChainReaderService();

        // FreePort releases the port it found, so the connection is refused and shows up as
        // HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() => reader.GetTransactionInputAsync($"http://127.0.0.1:{EthereumNodes.FreePort()}/", "0xaa"));
    }

    [Fact]
    public void HashGeneratorFactory_gives_sha256()
    {
        using var hash = new HashGeneratorFactory().Create();

        Assert.Equal("2cf24dba5fb0a30e26e83b2ac5b9e29e1b161e5c1fa7425e73043362938b9824", Convert.ToHexStringLower(hash.ComputeHash(Encoding.UTF8.GetBytes("hello"))));
    }
}
