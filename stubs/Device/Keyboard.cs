// Stands in for the phone: its keyboard. Typing goes to a text field that takes it (an editable text with a key
// listener): the view named, or the one such field it holds. The field takes the focus, what it holds is deleted,
// and the text is entered a character at a time at the cursor, each key on its own turn of the main loop, so the
// field's watchers hear of each change as the keyboard makes it.
using System;
using System.Linq;
using Android.Views;
using Android.Widget;

namespace MelriFen.Device
{
    public static class Keyboard
    {
        /// <summary>The text field the view stands for: itself when it takes typing, else the one such field it holds.</summary>
        public static TextView FieldOf(View view)
        {
            if (TakesTyping(view))
                return (TextView)view;
            var fields = Screen.All(view).Where(TakesTyping).Take(2).ToList();
            return fields.Count == 1 ? (TextView)fields[0] : null;
        }

        private static bool TakesTyping(View view) => view is TextView { KeyListener: not null, EditableText: not null };

        /// <summary>Focuses the field, deletes its text and posts the keys of the text to the main loop one after another.</summary>
        public static void Type(TextView field, string text, Action<Action> post)
        {
            field.RequestFocus();
            if (field.Length() > 0)
                field.EditableText.Clear();
            Key(field, text, 0, post);
        }

        private static void Key(TextView field, string text, int index, Action<Action> post)
        {
            if (index >= text.Length)
                return;
            post(() =>
            {
                var editable = field.EditableText;
                var cursor = field is EditText edit ? edit.SelectionEnd : editable.Length();
                editable.Insert(cursor, new Java.Lang.String(text[index].ToString()));
                (field as EditText)?.SetSelection(Math.Min(cursor + 1, field.Length()));
                Key(field, text, index + 1, post);
            });
        }
    }
}
