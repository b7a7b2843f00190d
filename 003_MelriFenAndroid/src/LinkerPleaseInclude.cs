/*
 * Holds methods whose bodies touch events, properties and constructors of Android widgets,
 * MvvmCross types and binding interfaces, so that each member used by data binding has a static
 * reference. The statements inside handlers, such as toggling Checked or incrementing Progress,
 * serve only to reference both the getter and the setter of each property. Every method takes the
 * object it touches as a parameter.
 */
using Android.Widget;
using Android.Webkit;
using System.Collections.Specialized;
using System.Windows.Input;
using System.ComponentModel;

namespace MelriFen.Android
{
    // This class contains code that is never called.
    // It is used to ensure that the Linker will not remove certain native API needed by bindings.
    public class LinkerPleaseInclude
    {
        public void Include(Button button)
        {
            // Reading and writing Text and setting Alpha references those properties together with
            // the Click event.
            button.Click += (s, e) => button.Text = button.Text ?? "";
            button.Alpha = 1f;
        }

        public void Include(CheckBox checkBox)
        {
            checkBox.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs args) {
                // Reading and writing Checked inside the handler references the property's getter
                // and setter along with the CheckedChange event.
                checkBox.Checked = !checkBox.Checked;
            };
        }

        public void Include(Switch @switch)
        {
            @switch.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs args) {
                @switch.Checked = !@switch.Checked;
            };
        }

        public void Include(global::Android.Views.View view)
        {
            view.Click += (s, e) => view.ContentDescription = view.ContentDescription ?? "";
        }

        public void Include(TextView text)
        {
            text.TextChanged += delegate (object sender, global::Android.Text.TextChangedEventArgs args)
            {
                // The null-coalescing assignment references both Text accessors; Hint is handled
                // the same way outside the handler.
                text.Text = text.Text ?? "";
            };

            text.Hint = text.Hint ?? "";
        }

        public void Include(EditText text)
        {
            text.TextChanged += delegate (object sender, global::Android.Text.TextChangedEventArgs args)
            {
                text.Text = text.Text ?? "";
            };

            // Subscribing BeforeTextChanged and AfterTextChanged as well as TextChanged keeps each
            // of the three events referenced.
            text.BeforeTextChanged += delegate (object sender, global::Android.Text.TextChangedEventArgs args)
            {
                text.Text = text.Text ?? "";
            };

            text.AfterTextChanged += delegate (object sender, global::Android.Text.AfterTextChangedEventArgs args)
            {
                text.Text = text.Text ?? "";
            };

            text.Hint = text.Hint ?? "";
        }

        public void Include(CheckedTextView text)
        {
            text.TextChanged += delegate (object sender, global::Android.Text.TextChangedEventArgs args)
            {
                text.Text = text.Text ?? "";
            };

            text.Hint = text.Hint ?? "";
        }

        public void Include(CompoundButton cb)
        {
            cb.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs args) {
                cb.Checked = !cb.Checked;
            };
        }

        public void Include(SeekBar sb)
        {
            sb.ProgressChanged += delegate (object sender, SeekBar.ProgressChangedEventArgs args) {
                // Reading and writing Progress references both accessors of the SeekBar property.
                sb.Progress = sb.Progress + 1;
            };
        }

        public void Include(global::Android.App.Activity act)
        {
            act.Title = act.Title ?? "";
        }

        public void Include(INotifyCollectionChanged changed)
        {
            // Builds a discarded string from every property of the event arguments so that each
            // getter is referenced.
            changed.CollectionChanged += (s, e) => _ = $"{e.Action}{e.NewItems}{e.NewStartingIndex}{e.OldItems}{e.OldStartingIndex}";
        }

        public void Include(ICommand command)
        {
            // Calling CanExecute and then Execute with null references the ICommand members
            // alongside the CanExecuteChanged event.
            command.CanExecuteChanged += (s, e) =>
            {
                if (command.CanExecute(null))
                {
                    command.Execute(null);
                }
            };
        }

        public void Include(MvvmCross.IoC.MvxPropertyInjector injector)
        {
            // Constructing MvxPropertyInjector references its parameterless constructor; assigning
            // to the parameter has no other effect.
            injector = new MvvmCross.IoC.MvxPropertyInjector();
        }

        public void Include(INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += delegate (object sender, PropertyChangedEventArgs e)
            {
                var s = e.PropertyName;
            };
        }

        public void Include(LinearLayout ll)
        {
            // An empty handler is enough here, because subscribing alone references the event.
            ll.Click += delegate (object sender, System.EventArgs e)
            {
            };
        }

        public void Include(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder vh, MvvmCross.DroidX.RecyclerView.MvxRecyclerView list)
        {
            vh.ItemView.Click += delegate (object sender, System.EventArgs args)
            {
            };

            vh.ItemView.LongClick += delegate (object sender, global::Android.Views.View.LongClickEventArgs args)
            {
            };

            // Assigning ItemsSource references the MvxRecyclerView setter; the default value of
            // IEnumerable is null.
            list.ItemsSource = default(System.Collections.IEnumerable);
            list.Click += delegate (object sender, System.EventArgs args)
            {
            };
        }
    }
}
