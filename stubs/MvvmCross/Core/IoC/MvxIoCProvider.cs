// Stand-in for MvvmCross (package MvvmCross): the IoC container with constructor injection.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace MvvmCross.IoC
{
    public class MvxIoCProvider : IMvxIoCProvider
    {
        private readonly ConcurrentDictionary<Type, Func<object>> _resolvers = new ConcurrentDictionary<Type, Func<object>>();

        public bool CanResolve<T>() where T : class => CanResolve(typeof(T));

        public bool CanResolve(Type type) => _resolvers.ContainsKey(type);

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            // An unregistered type throws InvalidOperationException in this stub, while MvvmCross
            // throws its MvxIoCResolveException, so code that catches that type will not catch
            // this one.
            if (!_resolvers.TryGetValue(type, out var resolver))
                throw new InvalidOperationException($"Failed to resolve type {type.FullName}: it is not registered");
            return resolver();
        }

        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
        {
            _resolvers[typeof(TInterface)] = () => theObject;
        }

        public void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            _resolvers[typeof(TInterface)] = new LazySingleton(typeof(TInterface), () => IoCConstruct(typeof(TType))).Get;
        }

        public void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
        {
            _resolvers[typeof(TInterface)] = new LazySingleton(typeof(TInterface), () => constructor()).Get;
        }

        public void RegisterType<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface
        {
            _resolvers[typeof(TInterface)] = () => IoCConstruct(typeof(TType));
        }

        public object IoCConstruct(Type type)
        {
            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length)
                .ToList();
            if (constructors.Count == 0)
                throw new InvalidOperationException($"Failed to construct {type.FullName}: it has no public constructor");

            foreach (var constructor in constructors)
            {
                var parameters = constructor.GetParameters();
                if (!parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
                    continue;

                var arguments = parameters
                    .Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                    .ToArray();
                try
                {
                    return constructor.Invoke(arguments);
                }
                catch (TargetInvocationException exception) when (exception.InnerException != null)
                {
                    ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                }
            }

            var missing = constructors[0].GetParameters()
                .Where(p => !CanResolve(p.ParameterType) && !p.HasDefaultValue)
                .Select(p => p.ParameterType.FullName);
            // Failing to construct also throws InvalidOperationException here, where MvvmCross
            // reports it with MvxIoCResolveException.
            throw new InvalidOperationException(
                $"Failed to construct {type.FullName}: no registration for {string.Join(", ", missing)}");
        }

        /// <summary>
        /// Built once, on first use. A failed build is not remembered, so a later resolve tries
        /// again; a build that needs itself is reported instead of looping.
        /// </summary>
        private sealed class LazySingleton
        {
            private readonly Type _registeredType;
            private readonly Func<object> _factory;
            private readonly object _lock = new object();
            private object _instance;
            private int _buildingThread;

            public LazySingleton(Type registeredType, Func<object> factory)
            {
                _registeredType = registeredType;
                _factory = factory;
            }

            public object Get()
            {
                lock (_lock)
                {
                    if (_instance != null)
                        return _instance;
                    if (_buildingThread == Environment.CurrentManagedThreadId)
                        throw new InvalidOperationException($"Circular dependency while constructing {_registeredType.FullName}");

                    _buildingThread = Environment.CurrentManagedThreadId;
                    try
                    {
                        _instance = _factory();
                    }
                    finally
                    {
                        _buildingThread = 0;
                    }
                    return _instance;
                }
            }
        }
    }
}
