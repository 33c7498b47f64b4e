/*
 * Email settings: an address, a name and a connection string.
 */
namespace JallaTor.Domain.Options
{
    public class SendEmailOptions
    {
        public string Email { get; set; }

        public string Name { get; set; }

        public string Connstring { get; set; }
    }
}
