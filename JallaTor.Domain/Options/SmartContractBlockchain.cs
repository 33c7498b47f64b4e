/*
 * One blockchain entry: its type, address, private key and URL.
 */
namespace JallaTor.Domain.Options
{
    public class SmartContractBlockchain
    {
        public string Type { get; set; }

        public string Address { get; set; }

        public string PrivateKey { get; set; }

        public string Url { get; set; }
    }
}
