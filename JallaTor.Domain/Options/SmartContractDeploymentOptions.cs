/*
 * Smart contract deployment settings: ABI and bytecode for a public and a private contract, plus
 * environments that each list their blockchains.
 */
namespace JallaTor.Domain.Options
{
    using System.Collections.Generic;

    public class SmartContractDeploymentOptions
    {
        public string PublicAbi
        {
            get;
            set;
        }

        public string PublicByteCode
        {
            get;
            set;
        }

        public string PrivateAbi
        {
            get;
            set;
        }

        public string PrivateByteCode
        {
            get;
            set;
        }

        public List<SmartContractEnvironment> Environments
        {
            get;
            set;
        }
    }
}
