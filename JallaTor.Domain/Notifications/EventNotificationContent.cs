/*
 * Pairs a platform notification with a payload string.
 */
namespace JallaTor.Domain.Notifications
{
    public class EventNotificationContent
    {
        public EvedentProofPlatformNotification EvedentProofPlatformNotification { get; set; }

        public string Payload { get; set; }
    }
}
