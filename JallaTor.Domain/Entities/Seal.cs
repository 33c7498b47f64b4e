/*
 * Id and string value pair for a seal.
 */
namespace JallaTor.Domain
{
    public class Seal
    {
        public Guid Id { get; set; }
        public string Value { get; set; }
    }
}
