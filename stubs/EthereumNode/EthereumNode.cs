// Stand-in for an Ethereum node, whose chains can't run here: a JSON-RPC 2.0 listener on 127.0.0.1 only
// that answers eth_getTransactionByHash from a file of transactions (an object mapping each hash to its
// transaction's fields), null for an unknown hash, and error -32601 for any other method.
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace EthereumNode
{
    public sealed class EthereumNode : IDisposable
    {
        private readonly HttpListener Listener = new HttpListener();
        private readonly JsonObject Transactions;

        public string Url { get; }

        public EthereumNode(int port, string transactionsFile)
        {
            Transactions = JsonNode.Parse(File.ReadAllText(transactionsFile))!.AsObject();
            Url = $"http://127.0.0.1:{port}/";
            Listener.Prefixes.Add(Url);
        }

        public void Start()
        {
            Listener.Start();
            _ = Task.Run(ServeAsync);
        }

        public void Dispose()
        {
            Listener.Close();
        }

        private async Task ServeAsync()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await Listener.GetContextAsync();
                }
                catch (Exception) when (!Listener.IsListening)
                {
                    return;
                }

                using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
                // A body that is not JSON makes Parse throw and ends the serving loop, whereas a
                // JSON-RPC 2.0 server answers with error -32700.
                var answer = Answer(JsonNode.Parse(await reader.ReadToEndAsync())!);
                var body = Encoding.UTF8.GetBytes(answer.ToJsonString());
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        }

        private JsonObject Answer(JsonNode request)
        {
            var answer = new JsonObject { ["jsonrpc"] = "2.0", ["id"] = request["id"]?.DeepClone() };

            if (request["method"]?.GetValue<string>() != "eth_getTransactionByHash")
            {
                answer["error"] = new JsonObject { ["code"] = -32601, ["message"] = "Method not found" };
                return answer;
            }

            // The lookup matches the hash string exactly, so a hash whose hex letters differ in
            // case from the file's gives null, whereas a node reads hex in either case.
            var hash = request["params"]?[0]?.GetValue<string>() ?? string.Empty;
            answer["result"] = Transactions.TryGetPropertyValue(hash, out var transaction) ? transaction!.DeepClone() : null;
            return answer;
        }
    }
}
