/*
 * Contact settings: phone, email and an email address for secondary user notifications.
 */
namespace JallaTor.Domain.Options
{
    public class JallaTorContactOptions
    {
        public string PhoneNumber { get; set; }

        public string EmailAddress { get; set; }

        public string SecondaryUserNotifyEmailAddress { get; set; }
    }
}
