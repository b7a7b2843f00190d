// Stands in for the phone: its screen and touch. Lists the views of the windows on screen (the top activity's,
// with the dialogs and sheets shown over it), one line each: id name (Resource.Id), type, text, shown or not;
// finds a view by its id name (or, for a button without one, its text) the way a user would find it on top. A
// pager's pages other than the current one and bottom sheets put away are off screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.BottomSheet;

namespace MelriFen.Device
{
    public static class Screen
    {
        /// <summary>The views of the windows, top window first: each line indented by depth; a hidden view's
        /// children are left out.</summary>
        public static string Describe(IEnumerable<(string Title, View Root)> windows, Func<int, string> idName)
        {
            var text = new StringBuilder();
            foreach (var (title, root) in windows)
            {
                text.AppendLine(title);
                // The window's own frames are left out: its content view and what else it holds are listed.
                var decor = root as ViewGroup;
                for (var i = 0; i < (decor?.ChildCount ?? 0); i++)
                {
                    var child = decor.GetChildAt(i);
                    if (child.Id == global::Android.Resource.Id.Content && child is ViewGroup content)
                        for (var j = 0; j < content.ChildCount; j++)
                            Append(text, content.GetChildAt(j), 1, idName);
                    else
                        Append(text, child, 1, idName);
                }
            }
            return text.ToString().TrimEnd();
        }

        private static void Append(StringBuilder text, View view, int depth, Func<int, string> idName)
        {
            text.Append(' ', depth * 2).Append(Line(view, idName));
            if ((view.Visibility != ViewStates.Visible || SheetHidden(view)) && view is ViewGroup hidden && hidden.ChildCount > 0)
            {
                text.AppendLine($" ({hidden.ChildCount} inside)");
                return;
            }
            text.AppendLine();
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    if (!OffPage(group, group.GetChildAt(i)))
                        Append(text, group.GetChildAt(i), depth + 1, idName);
        }

        // A page of a pager other than the current one is off screen.
        private static bool OffPage(ViewGroup parent, View child) => parent is ViewPager pager && !pager.IsCurrentPageView(child);

        // A bottom sheet put away (hidden state) is below the screen.
        private static bool SheetHidden(View view) =>
            (view.LayoutParameters as CoordinatorLayout.LayoutParams)?.Behavior is BottomSheetBehavior { State: BottomSheetBehavior.StateHidden };

        /// <summary>Shown and on screen: not in a page off screen or in a bottom sheet put away.</summary>
        public static bool OnScreen(View view)
        {
            if (!view.IsShown)
                return false;
            for (View v = view; v != null; v = v.Parent as View)
                if (SheetHidden(v) || (v.Parent is ViewGroup parent && OffPage(parent, v)))
                    return false;
            return true;
        }

        public static string Line(View view, Func<int, string> idName)
        {
            var line = new StringBuilder(view.Id == View.NoId ? "-" : idName(view.Id) ?? "#" + view.Id.ToString("x"));
            line.Append(' ').Append(view.GetType().Name);
            if (view is TextView textView)
            {
                var shown = textView.Text.Replace("\n", "\\n");
                line.Append(" \"").Append(shown.Length > 100 ? shown.Substring(0, 99) + "…" : shown).Append('"');
                if (textView.Text.Length == 0 && !string.IsNullOrEmpty(textView.Hint))
                    line.Append(" hint=\"").Append(textView.Hint).Append('"');
            }
            if (view is ICheckable checkable)
                line.Append(checkable.Checked ? " checked" : " unchecked");
            line.Append(SheetHidden(view) ? " sheet hidden" : view.IsShown ? " shown" : view.Visibility == ViewStates.Visible ? " not shown" : " " + view.Visibility.ToString().ToLowerInvariant());
            if (!view.Enabled)
                line.Append(" disabled");
            return line.ToString();
        }

        /// <summary>The view named by its id name (in any case) in the windows (top first), those on screen first; else a
        /// button whose text it is; else a text on screen.</summary>
        public static View Find(IEnumerable<View> roots, string name, Func<int, string> idName)
        {
            var all = roots.Where(r => r != null).SelectMany(All).ToList();
            return all.Where(v => v.Id != View.NoId && string.Equals(idName(v.Id), name, StringComparison.OrdinalIgnoreCase))
                       .OrderBy(v => OnScreen(v) ? 0 : 1).ThenBy(v => idName(v.Id) == name ? 0 : 1).FirstOrDefault()
                   ?? all.FirstOrDefault(v => OnScreen(v) && v is TextView t && string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase)
                                              && (v.HasOnClickListeners || v.Clickable))
                   ?? all.FirstOrDefault(v => OnScreen(v) && v is TextView t && string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase));
        }

        public static IEnumerable<View> All(View view)
        {
            yield return view;
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    foreach (var child in All(group.GetChildAt(i)))
                        yield return child;
        }
    }
}
