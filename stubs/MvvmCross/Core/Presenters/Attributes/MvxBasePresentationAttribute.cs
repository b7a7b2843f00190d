// Stand-in for MvvmCross (package MvvmCross): base of the attributes that say how a view is shown.
using System;

namespace MvvmCross.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public abstract class MvxBasePresentationAttribute : Attribute
    {
        /// <summary>
        /// Filled by the presenter with the view the attribute was found on.
        /// </summary>
        public Type ViewType { get; set; }

        /// <summary>
        /// Filled by the presenter with the view model the view shows.
        /// </summary>
        public Type ViewModelType { get; set; }
    }
}
