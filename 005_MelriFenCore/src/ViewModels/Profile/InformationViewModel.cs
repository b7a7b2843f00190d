/*
 * Shows a general information screen whose header, text, icon and up to two buttons come from a
 * NavParameter. Prepare copies the parameter into properties that raise change notifications and
 * wraps each button callback in a command. When a callback returns true, the screen tries to
 * close. Closing goes through BackCommandBehaviour, which blocks it whenever IsClosable is false,
 * so a screen that cannot be closed stays open even after a button callback succeeds.
 */
using System;
using System.Threading.Tasks;
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using MvvmCross.ViewModels;

namespace MelriFen.Core.ViewModels.Profile
{
    public class InformationViewModel : BaseViewModel<InformationViewModel.NavParameter>
    {
        public class NavParameter
        {
            /// <summary>
            /// Only header and description are required. By default neither button is set, the
            /// presenter is PopOverModalWrappedInNavController, and the icon is visible and the
            /// screen closable.
            /// </summary>
            public NavParameter(
                string header,
                string description,
                Func<Task<bool>> mainButtonFunc = null,
                string mainButtonText = null,
                Func<Task<bool>> secondaryButtonFunc = null,
                string secondaryButtonText = null,
                string mainIcon = null,
                IOSPresenterType iOSPresenterType = IOSPresenterType.PopOverModalWrappedInNavController,
                bool isMainIconVisible = true,
                bool isClosable = true,
                string identifier = null)
            {
                Identifier = identifier;
                Header = header;
                Description = description;
                MainButtonFunc = mainButtonFunc;
                MainButtonText = mainButtonText;
                SecondaryButtonFunc = secondaryButtonFunc;
                SecondaryButtonText = secondaryButtonText;
                MainIcon = mainIcon;
                IOSPresenterType = iOSPresenterType;
                IsMainIconVisible = isMainIconVisible;
                IsClosable = isClosable;
            }

            public string Header { get; set; }
            public string Description { get; set; }
            public Func<Task<bool>> MainButtonFunc { get; set; }
            public Func<Task<bool>> SecondaryButtonFunc { get; set; }
            public string MainButtonText { get; set; }
            public string SecondaryButtonText { get; set; }
            public string MainIcon { get; set; }
            public IOSPresenterType IOSPresenterType { get; set; }
            public bool IsMainIconVisible { get; set; }
            public bool IsClosable { get; set; }
            /// <summary>
            /// Names which information screen this is (e.g. forced upgrade), for the view to tell
            /// them apart.
            /// </summary>
            public string Identifier { get; set; }
        }

        private string _header;
        public string Header
        {
            get => _header;
            private set => SetProperty(ref _header, value);
        }

        private string _description;
        public string Description
        {
            get => _description;
            private set => SetProperty(ref _description, value);
        }

        private AsyncCommand _mainButtonCommand;
        public AsyncCommand MainButtonCommand
        {
            get => _mainButtonCommand;
            private set => SetProperty(ref _mainButtonCommand, value);
        }

        private AsyncCommand _secondaryButtonCommand;
        public AsyncCommand SecondaryButtonCommand
        {
            get => _secondaryButtonCommand;
            private set => SetProperty(ref _secondaryButtonCommand, value);
        }

        private string _mainButtonText;
        public string MainButtonText
        {
            // A null text falls back to the translated Continue label; this getter and the
            // secondary one share the same fallback key.
            get => _mainButtonText ?? "InformationViewModel.Continue".GetTranslated();
            private set => SetProperty(ref _mainButtonText, value);
        }

        private string _mainIcon;
        public string MainIcon
        {
            // A null icon from the parameter gives the default generic information image.
            get => _mainIcon ?? "img_info_generic";
            private set => SetProperty(ref _mainIcon, value);
        }

        private string _secondaryButtonText;
        public string SecondaryButtonText
        {
            get => _secondaryButtonText ?? "InformationViewModel.Continue".GetTranslated();
            private set => SetProperty(ref _secondaryButtonText, value);
        }

        /// <summary>
        /// IsMainIconVisible and IsClosable raise no change notification, so they are set in
        /// Prepare before the view binds.
        /// </summary>
        public bool IsMainIconVisible { get; private set; }

        public bool IsClosable { get; private set; }

        public override void Prepare(NavParameter parameter)
        {
            Header = parameter.Header;
            Description = parameter.Description;
            MainIcon = parameter.MainIcon;
            IsMainIconVisible = parameter.IsMainIconVisible;
            IsClosable = parameter.IsClosable;

            // A null callback gives a null command, which the view can use to hide that button.
            // Otherwise the callback's bool result decides whether the screen should try to close.
            MainButtonCommand = parameter.MainButtonFunc != null
                ? new AsyncCommand(async () =>
                {
                    if (await parameter.MainButtonFunc())
                    {
                        // Closing goes through the overridden BackCommandBehaviour, so the
                        // IsClosable check also applies to button-driven closes.
                        await BackCommandBehaviour();
                    }
                })
                : null;


            SecondaryButtonCommand = parameter.SecondaryButtonFunc != null
                ? new AsyncCommand(async () =>
                {
                    if (await parameter.SecondaryButtonFunc())
                    {
                        await BackCommandBehaviour();
                    }
                })
                : null;

            MainButtonText = parameter.MainButtonText;
            SecondaryButtonText = parameter.SecondaryButtonText;
            IOSPresenterType = parameter.IOSPresenterType;
        }

        /// <summary>
        /// Back requests and button-driven closes both pass through here; when IsClosable is false,
        /// a completed task is returned and the base navigation is never called.
        /// </summary>
        protected override Task BackCommandBehaviour()
        {
            if (IsClosable)
            {
                return base.BackCommandBehaviour();
            }

            return Task.FromResult(false); // block closing if not closable
        }
    }
}
