// Stand-in for Prism.Events: an event aggregator whose events deliver each publication to their subscribers.
namespace Prism.Events
{
    public abstract class EventBase
    {
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Action<TPayload>> Subscribers = new List<Action<TPayload>>();

        /// <summary>
        /// Keeps a strong reference and returns nothing, unlike Prism, which by default holds a
        /// weak reference and returns a SubscriptionToken.
        /// </summary>
        public void Subscribe(Action<TPayload> action)
        {
            lock (Subscribers) Subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            Action<TPayload>[] subscribers;
            lock (Subscribers) subscribers = Subscribers.ToArray();
            foreach (var subscriber in subscribers)
                subscriber(payload);
        }
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> Events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (Events)
            {
                if (!Events.TryGetValue(typeof(TEventType), out var existing))
                    Events[typeof(TEventType)] = existing = new TEventType();
                return (TEventType)existing;
            }
        }
    }
}
