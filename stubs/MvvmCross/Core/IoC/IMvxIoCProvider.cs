// Stand-in for MvvmCross (package MvvmCross): the IoC container contract.
using System;

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        bool CanResolve<T>() where T : class;

        bool CanResolve(Type type);

        T Resolve<T>() where T : class;

        object Resolve(Type type);

        /// <summary>
        /// Registers a ready instance, given back on every resolve.
        /// </summary>
        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;

        /// <summary>
        /// TType is built through constructor injection on first resolve, then shared.
        /// </summary>
        void LazyConstructAndRegisterSingleton<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface;

        /// <summary>
        /// The factory runs on first resolve; its result is shared.
        /// </summary>
        void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class;

        /// <summary>
        /// Every resolve builds a new TType through constructor injection.
        /// </summary>
        void RegisterType<TInterface, TType>()
            where TInterface : class
            where TType : class, TInterface;

        /// <summary>
        /// Builds the type through its public constructor with the most parameters that the
        /// container can all supply (parameters with defaults may be left to their defaults).
        /// </summary>
        object IoCConstruct(Type type);
    }
}
