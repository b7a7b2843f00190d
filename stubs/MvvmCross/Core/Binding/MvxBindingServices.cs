// Stand-in for MvvmCross (package MvvmCross): the binding services in use.
using MvvmCross.Binding.Binders;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;

namespace MvvmCross.Binding
{
    /// <summary>
    /// What the container holds (the setup registers these very instances), else these
    /// defaults, so bindings also work where no setup ran.
    /// </summary>
    internal static class MvxBindingServices
    {
        public static readonly MvxValueConverterRegistry DefaultConverters = new MvxValueConverterRegistry();
        public static readonly MvxTargetBindingFactoryRegistry DefaultTargetFactories = new MvxTargetBindingFactoryRegistry();
        public static readonly MvxBindingNameRegistry DefaultBindingNames = new MvxBindingNameRegistry();

        public static IMvxValueConverterRegistry ConverterRegistry => Resolve<IMvxValueConverterRegistry>() ?? DefaultConverters;

        public static IMvxValueConverterLookup ConverterLookup => Resolve<IMvxValueConverterLookup>() ?? DefaultConverters;

        public static IMvxTargetBindingFactory TargetFactory => Resolve<IMvxTargetBindingFactoryRegistry>() ?? DefaultTargetFactories;

        public static IMvxBindingNameRegistry BindingNames => Resolve<IMvxBindingNameRegistry>() ?? DefaultBindingNames;

        public static IMvxBinder Binder =>
            Resolve<IMvxBinder>() ?? new MvxFromTextBinder(TargetFactory, new MvxBindingDescriptionParser(ConverterLookup));

        private static T Resolve<T>() where T : class
        {
            var ioc = Mvx.IoCProvider;
            return ioc.CanResolve<T>() ? ioc.Resolve<T>() : null;
        }
    }
}
