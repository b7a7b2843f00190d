// Stand-in for MvvmCross (package MvvmCross): what a presenter is asked to show.
using System;
using System.Collections.Generic;

namespace MvvmCross.ViewModels
{
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; set; }

        /// <summary>
        /// Values for the presenter, from the presentation bundle given to Navigate.
        /// </summary>
        public IDictionary<string, string> PresentationValues { get; } = new Dictionary<string, string>();

        public static MvxViewModelRequest GetDefaultRequest(Type viewModelType)
        {
            return new MvxViewModelRequest(viewModelType);
        }
    }

    /// <summary>
    /// A request for a view model that already exists, as navigation hands it to the presenter.
    /// </summary>
    public class MvxViewModelInstanceRequest : MvxViewModelRequest
    {
        public MvxViewModelInstanceRequest(IMvxViewModel viewModelInstance) : base(viewModelInstance.GetType())
        {
            ViewModelInstance = viewModelInstance;
        }

        public IMvxViewModel ViewModelInstance { get; set; }
    }
}
