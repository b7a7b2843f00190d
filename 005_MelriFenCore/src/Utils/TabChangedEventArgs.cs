/*
 * Carries the tab that became selected. The constructor sets it once, and it cannot be changed
 * from outside.
 */
using System;
using MelriFen.Core.ViewModels;

namespace MelriFen.Core.Utils
{
    public class TabChangedEventArgs : EventArgs
    {
        public TabChangedEventArgs(MainViewTab selectedTab)
        {
            SelectedTab = selectedTab;
        }

        public MainViewTab SelectedTab { get; private set; }
    }
}
