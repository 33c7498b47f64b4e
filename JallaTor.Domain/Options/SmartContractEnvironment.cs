/*
 * A named environment with the blockchains configured for it.
 */
namespace JallaTor.Domain.Options
{
    using System.Collections.Generic;

    public class SmartContractEnvironment
    {
        public string Environment { get; set; }

        public List<SmartContractBlockchain> BlockChains { get; set; }
    }
}
