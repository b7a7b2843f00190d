// Stands in for the phone: its screen. Lists the views of the windows on screen (the top activity's, with the
// dialogs and sheets shown over it), one line each: id name (Resource.Id, else the id as #hex), type, text (a seek
// bar's progress, a picker's date or time), shown or not, and a handle (@N) for a view that shares its id with
// another or has neither id nor text; under a map, what the map holds. Finds a view by its handle, its id (name or
// #hex) or its text, the way a user would find it on top, and a link in a text by its words. A pager's pages other
// than the current one and bottom sheets put away are off screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Gms.Maps;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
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
            var shared = windows.Where(w => w.Root != null).SelectMany(w => All(w.Root)).Where(v => v.Id != View.NoId)
                                .GroupBy(v => v.Id).Where(g => g.Count() > 1).Select(g => g.Key).ToHashSet();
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
                            Append(text, content.GetChildAt(j), 1, idName, shared);
                    else
                        Append(text, child, 1, idName, shared);
                }
            }
            return text.ToString().TrimEnd();
        }

        private static void Append(StringBuilder text, View view, int depth, Func<int, string> idName, ISet<int> shared)
        {
            text.Append(' ', depth * 2).Append(Line(view, idName));
            if (shared.Contains(view.Id) || (view.Id == View.NoId && !(view is TextView t && !string.IsNullOrWhiteSpace(t.Text))))
                text.Append(" @").Append(HandleOf(view));
            if ((view.Visibility != ViewStates.Visible || SheetHidden(view)) && view is ViewGroup hidden && hidden.ChildCount > 0)
            {
                text.AppendLine($" ({hidden.ChildCount} inside)");
                return;
            }
            text.AppendLine();
            if (view is MapView map)
                foreach (var line in Map.Describe(map))
                    text.Append(' ', depth * 2 + 2).AppendLine(line);
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    if (!OffPage(group, group.GetChildAt(i)))
                        Append(text, group.GetChildAt(i), depth + 1, idName, shared);
        }

        // Each view keeps the handle it was first listed with.
        private static readonly ConditionalWeakTable<View, StrongBox<int>> Handles = new ConditionalWeakTable<View, StrongBox<int>>();
        private static int _lastHandle;

        private static int HandleOf(View view) => Handles.GetValue(view, _ => new StrongBox<int>(++_lastHandle)).Value;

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
            if (view is SeekBar seekBar)
                line.Append(' ').Append(seekBar.Progress).Append('/').Append(seekBar.Max);
            if (view is DatePicker datePicker)
                line.Append(FormattableString.Invariant($" {datePicker.Year:0000}-{datePicker.Month + 1:00}-{datePicker.DayOfMonth:00}"));
            if (view is TimePicker timePicker)
                line.Append(FormattableString.Invariant($" {timePicker.Hour:00}:{timePicker.Minute:00}"));
            if (view is ICheckable checkable)
                line.Append(checkable.Checked ? " checked" : " unchecked");
            line.Append(SheetHidden(view) ? " sheet hidden" : view.IsShown ? " shown" : view.Visibility == ViewStates.Visible ? " not shown" : " " + view.Visibility.ToString().ToLowerInvariant());
            if (!view.Enabled)
                line.Append(" disabled");
            return line.ToString();
        }

        /// <summary>The view named by its handle (@N); else by its id, as #hex or by its name (in any case), in the windows
        /// (top first), those on screen first; else a clickable view whose text it is; else a text on screen.</summary>
        public static View Find(IEnumerable<View> roots, string name, Func<int, string> idName)
        {
            var all = roots.Where(r => r != null).SelectMany(All).ToList();
            if (name.StartsWith('@') && int.TryParse(name.AsSpan(1), out var handle))
                return all.FirstOrDefault(v => Handles.TryGetValue(v, out var h) && h.Value == handle);
            if (name.StartsWith('#') && int.TryParse(name.AsSpan(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var id))
                return all.Where(v => v.Id == id).OrderBy(v => OnScreen(v) ? 0 : 1).FirstOrDefault();
            return all.Where(v => v.Id != View.NoId && string.Equals(idName(v.Id), name, StringComparison.OrdinalIgnoreCase))
                       .OrderBy(v => OnScreen(v) ? 0 : 1).ThenBy(v => idName(v.Id) == name ? 0 : 1).FirstOrDefault()
                   ?? all.FirstOrDefault(v => OnScreen(v) && HasText(v, name) && (v.HasOnClickListeners || v.Clickable))
                   ?? all.FirstOrDefault(v => OnScreen(v) && HasText(v, name));
        }

        /// <summary>A link on screen whose text it is: a clickable span in the text of a view that follows links
        /// (LinkMovementMethod), as a finger on it reaches the span.</summary>
        public static (TextView View, ClickableSpan Span) FindLink(IEnumerable<View> roots, string name) =>
            (from t in roots.Where(r => r != null).SelectMany(All).OfType<TextView>()
             where OnScreen(t) && t.MovementMethod is LinkMovementMethod
             let text = t.TextFormatted as ISpanned
             where text != null
             from span in text.GetSpans(0, text.Length(), null).OfType<ClickableSpan>()
             where string.Equals(t.Text[text.GetSpanStart(span)..text.GetSpanEnd(span)], name, StringComparison.OrdinalIgnoreCase)
             select (t, span)).FirstOrDefault();

        // The text as shown or as listed (line breaks as \n).
        private static bool HasText(View view, string name) => view is TextView t
            && (string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(t.Text.Replace("\n", "\\n"), name, StringComparison.OrdinalIgnoreCase));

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
