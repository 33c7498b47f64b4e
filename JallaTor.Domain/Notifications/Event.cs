namespace JallaTor.Domain.Notifications
{
    using System;
    using MelvaVo.Extensions.Datastore.EntityFramework.Abstractions;

    /// <summary>
    /// Each row records one raised event and whether its notification has gone out.
    /// </summary>
    public class Event : ConcurrentTrackedEntity
    {
        /// <summary>
        /// Gets or sets the Id property.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the type of event.
        /// </summary>
        public NotificationEventType EventType { get; set; }

        /// <summary>
        /// Gets or sets the state of the event. Indicates whether the notification has been raised
        /// and the HTTP post notification was successful.
        /// </summary>
        public NotificationState State { get; set; }

        /// <summary>
        /// Gets or sets the DateTime and time the event occurred.
        /// </summary>
        public DateTime EventRaisedDateAndTime { get; set; }

        /// <summary>
        /// Gets or sets the DateTime and time the notification was raised for a particular Event.
        /// </summary>
        public DateTime? NotificationDateAndTime { get; set; }

        /// <summary>
        /// Gets or sets the the JSON payload string for this event. This is the EventRaisedArgs object serialized as a JSON string.
        /// </summary>
        public string Payload { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ServiceAgreement"/> associated with this event.
        /// </summary>
        public ServiceAgreement ServiceAgreement { get; set; }
    }
}
