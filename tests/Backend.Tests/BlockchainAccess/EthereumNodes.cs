using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace Backend.Tests.BlockchainAccess;

/// <summary>
/// Starts the Ethereum node stand-in on a free loopback port with the given transaction inputs.
/// </summary>
public static class EthereumNodes
{
    public static EthereumNode.EthereumNode Start(Dictionary<string, string> inputsByHash)
    {
        var file = Path.GetTempFileName();
        // The file maps each hash to an object with hash and input, e.g.
        // {"0xaa":{"hash":"0xaa","input":"0x1234"}}.
        File.WriteAllText(file, JsonSerializer.Serialize(inputsByHash.ToDictionary(t => t.Key, t => new { hash = t.Key, input = t.Value })));

        var node = new EthereumNode.EthereumNode(FreePort(), file);
        node.Start();
        return node;
    }

    public static int FreePort()
    {
        // Port 0 lets the OS choose a free port; it is released before returning, so another
        // process could take it before the node binds.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
