namespace JallaTor.Domain.Notifications
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;

    /// <summary>
    /// Required is only enforced when data annotation validation runs over the entity.
    /// </summary>
    public class NotificationSetting : ConcurrentTrackedEntity
    {
        /// <summary>
        /// Gets or sets the Id property. This corresponds to the table.columnname NotificationSettings.Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the type of notification event for this setting.
        /// This must always be present. This corresponds to the table.columnname NotificationSettings.EventType
        /// </summary>
        [Required]
        public NotificationEventType EventType { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates whether this setting is enabled or disabled. This corresponds to the table.columnname NotificationSettings.IsEnabled
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets the URL associated with this NotificationEvent. This should be a valid URL. This corresponds to the table.columnname NotificationSettings.Url
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets the verification code associated with this setting.
        /// </summary>
        [Required]
        public string VerificationCode { get; set; }

        /// <summary>
        /// Gets or sets the ServiceAgreementId associated with this Notification.
        /// </summary>
        [Required]
        public string ServiceAgreementId { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ServiceAgreement"/> associated with this NotificationsSetting.
        /// </summary>
        public ServiceAgreement ServiceAgreement { get; set; }
    }
}
