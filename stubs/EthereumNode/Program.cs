// Runs the Ethereum node stand-in: dotnet run --project stubs/EthereumNode -- <port> <transactions.json>
if (args.Length != 2 || !int.TryParse(args[0], out var port))
{
    Console.Error.WriteLine("usage: EthereumNode <port> <transactions.json>");
    return 1;
}

using var node = new EthereumNode.EthereumNode(port, args[1]);
node.Start();
Console.WriteLine($"Ethereum node stand-in listening on {node.Url} (Ctrl+C to stop)");

var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
await stop.Task;
return 0;
