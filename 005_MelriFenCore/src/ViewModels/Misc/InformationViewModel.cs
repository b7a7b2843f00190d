/*
 * Backs an information screen with a header, a description, an optional icon and up to two
 * buttons. Prepare copies each setting from a NavParameter into the view model's properties and
 * wraps each button callback that is present in an AsyncCommand. When a button runs, its callback
 * is awaited, and a true result goes on to call BackCommandBehaviour from the base class. Until
 * Prepare runs, Header and Description are null, while the button texts and the icon return their
 * fallback values.
 */
using MelriFen.Core.Extensions;
using MelriFen.Core.Mvvm;
using System;
using System.Threading.Tasks;

namespace MelriFen.Core.ViewModels.Misc
{
    public class InformationViewModel : BaseViewModel<InformationViewModel.NavParameter>
    {
        private string _header;
        private string _description;
        private AsyncCommand _mainButtonCommand;
        private AsyncCommand _secondaryButtonCommand;

        private string _mainButtonText;
        private string _mainIcon;
        private string _secondaryButtonText;
        private bool isMainIconVisible;

        public string Header
        {
            get => _header;
            private set => SetProperty(ref _header, value);
        }

        public string Description
        {
            get => _description;
            private set => SetProperty(ref _description, value);
        }

        public AsyncCommand MainButtonCommand
        {
            get => _mainButtonCommand;
            private set => SetProperty(ref _mainButtonCommand, value);
        }

        public AsyncCommand SecondaryButtonCommand
        {
            get => _secondaryButtonCommand;
            private set => SetProperty(ref _secondaryButtonCommand, value);
        }

        public string MainButtonText
        {
            // A null text, whether never set or passed as null, returns the translated "Ok". For
            // example, NavParameter(h, d, f) leaves mainButtonText null, so this button shows the
            // translation of "Ok".
            get => _mainButtonText ?? "Ok".GetTranslated();
            private set => SetProperty(ref _mainButtonText, value);
        }

        public string SecondaryButtonText
        {
            // Uses the same "Ok" fallback as the main button, so both buttons carry the same label
            // when neither text is given.
            get => _secondaryButtonText ?? "Ok".GetTranslated();
            private set => SetProperty(ref _secondaryButtonText, value);
        }

        public string MainIcon
        {
            // A null icon falls back to IconFont.InformationOutline.
            get => _mainIcon ?? Controls.IconFont.InformationOutline;
            private set => SetProperty(ref _mainIcon, value);
        }

        /// <summary>
        /// Set only in Prepare. Unlike the other properties, its setter writes the field directly
        /// rather than going through SetProperty.
        /// </summary>
        public bool IsMainIconVisible { get => isMainIconVisible; private set => isMainIconVisible = value; }

        public override void Prepare(NavParameter parameter)
        {
            Header = parameter.Header;
            Description = parameter.Description;
            MainIcon = parameter.MainIcon;
            IsMainIconVisible = parameter.IsMainIconVisible;
            // A command exists only when its callback does, so a missing MainButtonFunc leaves
            // this property null. The lambda captures the parameter object, so the callback is
            // read from it when the button runs, not when Prepare runs.
            MainButtonCommand = parameter.MainButtonFunc != null ? new AsyncCommand(() => MainButtonCommandBehaviour(parameter)) : null;
            SecondaryButtonCommand = parameter.SecondaryButtonFunc != null ? new AsyncCommand(() => SecondaryButtonCommandBehaviour(parameter)) : null;
            MainButtonText = parameter.MainButtonText;
            SecondaryButtonText = parameter.SecondaryButtonText;
            // Sets the base class's presenter type. The NavParameter constructor defaults it to
            // PopOverModalWrappedInNavController.
            IOSPresenterType = parameter.IOSPresenterType;
        }

        private async Task SecondaryButtonCommandBehaviour(NavParameter parameter)
        {
            // Only a true result from the callback leads to BackCommandBehaviour; a false result
            // ends the command here.
            if (await parameter.SecondaryButtonFunc())
                await BackCommandBehaviour();
        }

        private async Task MainButtonCommandBehaviour(NavParameter parameter)
        {
            if (await parameter.MainButtonFunc())
                await BackCommandBehaviour();
        }

        /// <summary>
        /// Only header and description must be given. Texts, icon and callbacks default to null,
        /// and the icon defaults to visible.
        /// </summary>
        public class NavParameter
        {
            public NavParameter(string header, string description, Func<Task<bool>> mainButtonFunc = null, string mainButtonText = null, Func<Task<bool>> secondaryButtonFunc = null, string secondaryButtonText = null,
                string mainIcon = null, IOSPresenterType iOSPresenterType = IOSPresenterType.PopOverModalWrappedInNavController, bool isMainIconVisible = true)
            {
                Header = header;
                Description = description;
                MainButtonFunc = mainButtonFunc;
                MainButtonText = mainButtonText;
                SecondaryButtonFunc = secondaryButtonFunc;
                SecondaryButtonText = secondaryButtonText;
                MainIcon = mainIcon;
                IsMainIconVisible = isMainIconVisible;
                IOSPresenterType = iOSPresenterType;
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
        }
    }
}
