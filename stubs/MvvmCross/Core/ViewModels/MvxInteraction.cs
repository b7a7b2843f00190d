// Stand-in for MvvmCross (package MvvmCross): view model to view requests.
using System;
using MvvmCross.Base;

namespace MvvmCross.ViewModels
{
    public interface IMvxInteraction
    {
        event EventHandler Requested;
    }

    public interface IMvxInteraction<T>
    {
        event EventHandler<MvxValueEventArgs<T>> Requested;
    }

    /// <summary>
    /// The view model raises, the view that subscribed to Requested acts.
    /// </summary>
    public class MvxInteraction : IMvxInteraction
    {
        public event EventHandler Requested;

        public void Raise()
        {
            Requested?.Invoke(this, EventArgs.Empty);
        }
    }

    public class MvxInteraction<T> : IMvxInteraction<T>
    {
        public event EventHandler<MvxValueEventArgs<T>> Requested;

        public void Raise(T request)
        {
            Requested?.Invoke(this, new MvxValueEventArgs<T>(request));
        }
    }
}
