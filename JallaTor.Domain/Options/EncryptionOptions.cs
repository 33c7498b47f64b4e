/*
 * Holds the encryption key as a single string setting.
 */
namespace JallaTor.Domain.Options
{
    public class EncryptionOptions
    {
        public string Key { get; set; }
    }
}
