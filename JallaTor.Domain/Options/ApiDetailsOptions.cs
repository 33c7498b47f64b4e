/*
 * Descriptive API details: title, description and a contact name and email address.
 */
namespace JallaTor.Domain.Options
{
    public class ApiDetailsOptions
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string EmailAddress { get; set; }

        public string ContactName { get; set; }
    }
}
