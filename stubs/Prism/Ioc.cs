// Stand-in for Prism's dependency injection (Prism.Ioc, which Prism.DryIoc backs with DryIoc): a small container
// that builds classes by constructor injection and honours singletons and instances.
using System.Reflection;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);

        T Resolve<T>();
    }

    public interface IContainerRegistry
    {
        IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

        IContainerRegistry RegisterSingleton(Type type);

        IContainerRegistry RegisterInstance<TInterface>(TInterface instance);
    }

    public interface IContainerExtension : IContainerProvider, IContainerRegistry
    {
    }

    public class ContainerExtension : IContainerExtension
    {
        private readonly Dictionary<Type, Func<object>> Registrations = new Dictionary<Type, Func<object>>();

        public ContainerExtension()
        {
            RegisterInstance<IContainerExtension>(this);
            RegisterInstance<IContainerProvider>(this);
            RegisterInstance<IContainerRegistry>(this);
        }

        public IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            return RegisterSingleton(typeof(TFrom), typeof(TTo));
        }

        public IContainerRegistry RegisterSingleton(Type type)
        {
            return RegisterSingleton(type, type);
        }

        private IContainerRegistry RegisterSingleton(Type from, Type to)
        {
            var instance = new Lazy<object>(() => Build(to));
            Registrations[from] = () => instance.Value;
            return this;
        }

        public IContainerRegistry RegisterInstance<TInterface>(TInterface instance)
        {
            Registrations[typeof(TInterface)] = () => instance!;
            return this;
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        public object Resolve(Type type)
        {
            return Registrations.TryGetValue(type, out var factory) ? factory() : Build(type);
        }

        private object Build(Type type)
        {
            if (type.IsAbstract || type.IsInterface)
                throw new InvalidOperationException($"Nothing is registered for {type.FullName}.");

            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            // A cycle of constructor dependencies recurses here without end, whereas DryIoc
            // detects the recursive dependency and throws.
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }
}
