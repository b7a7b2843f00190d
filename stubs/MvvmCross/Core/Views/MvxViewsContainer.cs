// Stand-in for MvvmCross (package MvvmCross): which view shows which view model.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace MvvmCross.Views
{
    public interface IMvxViewsContainer
    {
        void Add(Type viewModelType, Type viewType);

        /// <summary>
        /// Null when no view shows the view model.
        /// </summary>
        Type GetViewType(Type viewModelType);
    }

    /// <summary>
    /// Filled by the setup from the view assemblies: a view is a concrete binding-context owner
    /// with a base type whose generic argument is a view model (FooView : BaseFragment&lt;FooViewModel&gt;).
    /// Where several views name one view model, one with a presentation attribute wins.
    /// </summary>
    public class MvxViewsContainer : IMvxViewsContainer
    {
        private readonly Dictionary<Type, Type> _views = new Dictionary<Type, Type>();

        public void Add(Type viewModelType, Type viewType)
        {
            lock (_views)
            {
                _views[viewModelType] = viewType;
            }
        }

        public Type GetViewType(Type viewModelType)
        {
            lock (_views)
            {
                return _views.TryGetValue(viewModelType, out var viewType) ? viewType : null;
            }
        }

        public void AddAll(IEnumerable<Assembly> assemblies)
        {
            foreach (var assembly in assemblies.Distinct())
            {
                foreach (var viewType in LoadableTypes(assembly))
                {
                    if (!viewType.IsClass || viewType.IsAbstract || viewType.ContainsGenericParameters
                        || !typeof(IMvxBindingContextOwner).IsAssignableFrom(viewType))
                        continue;

                    var viewModelType = ViewModelTypeOf(viewType);
                    if (viewModelType == null)
                        continue;

                    var known = GetViewType(viewModelType);
                    if (known == null || (!HasPresentation(known) && HasPresentation(viewType)))
                        Add(viewModelType, viewType);
                }
            }
        }

        private static Type ViewModelTypeOf(Type viewType)
        {
            for (var type = viewType.BaseType; type != null; type = type.BaseType)
            {
                if (!type.IsGenericType)
                    continue;
                var viewModelType = type.GetGenericArguments()
                    .FirstOrDefault(a => typeof(IMvxViewModel).IsAssignableFrom(a) && !a.IsAbstract && !a.IsInterface);
                if (viewModelType != null)
                    return viewModelType;
            }
            return null;
        }

        private static bool HasPresentation(Type viewType) =>
            viewType.GetCustomAttributes(typeof(MvxBasePresentationAttribute), true).Length > 0;

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(t => t != null);
            }
        }
    }
}
