/*
 * Notification message for one platform event: its version, agreement, verification code, event id
 * and time, and the notification type with its description.
 */
namespace JallaTor.Domain.Notifications
{
    using System;

    public class EvedentProofPlatformNotification
    {
        public int Version { get; set; }

        public string ServiceAgreementIdentifier { get; set; }

        public string VerificationCode { get; set; }

        public Guid EventId { get; set; }

        public DateTime EventDateAndTime { get; set; }

        public NotificationEventType NotificationType { get; set; }

        public string NotificationTypeDescription { get; set; }
    }
}
