using System.Security.Cryptography;

namespace JallaTor.ManualVerificationTool.ViewModels
{
    public class EncryptionHelper
    {
 
    }
}
