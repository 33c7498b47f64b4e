using System.Security.Cryptography;

namespace JallaTor.BlockchainAccess
{
    /// <summary>
    /// Creates the hash algorithm that seals an evidence value.
    /// </summary>
    public interface IHashGeneratorFactory
    {
        /// <summary>
        /// The returned algorithm holds hashing state, so each seal needs its own instance.
        /// </summary>
        HashAlgorithm Create();
    }
}
