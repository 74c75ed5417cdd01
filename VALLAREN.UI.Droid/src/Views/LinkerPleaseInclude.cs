/*
 * Refers to Android widget events and properties, MvvmCross types and a JNI call in code that is
 * never run, so the Xamarin linker keeps members that data binding and the IoC container find only
 * by reflection. Each method subscribes to an event, reads and writes a property, or calls a
 * constructor, and the Preserve attribute keeps the class's own members.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using MvvmCross.Platform.IoC;

namespace VALLAREN.UI.Droid.Views
{
    // This is not called - it is used to force linker to include some APIs
    [Android.Runtime.Preserve(AllMembers = true)]
    public class LinkerPleaseInclude
    {
        public void Include(Button button)
        {
            // Subscribing to Click and both reading and setting Text keeps the event and both
            // property accessors that bindings use.
            button.Click += (s, e) => { button.Text = button.Text + ""; };
        }

        public void Include(CheckBox checkBox)
        {
            // Reading and setting Checked inside the handler keeps both the event and the property
            // for two-way binding.
            checkBox.CheckedChange += (sender, args) => { checkBox.Checked = !checkBox.Checked; };
        }

        public void Include(Switch @switch)
        {
            @switch.CheckedChange += (sender, args) => { @switch.Checked = !@switch.Checked; };
        }

        public void Include(View view)
        {
            view.Click += (s, e) =>
            {
                var content = view.ContentDescription;
                content = content + "";
                view.ContentDescription = content;
            };
        }

        public void Include(TextView text)
        {
            text.TextChanged += (sender, args) => { text.Text = text.Text + ""; };
            text.Hint = text.Hint + "";
        }

        public void Include(CheckedTextView text)
        {
            text.TextChanged += (sender, args) => { text.Text = text.Text + ""; };
            text.Hint = text.Hint + "";
        }

        public void Include(CompoundButton cb)
        {
            cb.CheckedChange += (sender, args) => { cb.Checked = !cb.Checked; };
        }

        public void Include(SeekBar sb)
        {
            // Touching Progress inside ProgressChanged keeps the event and the property accessors.
            sb.ProgressChanged += (sender, args) => { sb.Progress = sb.Progress + 1; };
        }

        public void Include(Activity act)
        {
            act.Title = act.Title + "";
        }

        public void Include(MvxPropertyInjector injector)
        {
            // Calling the parameterless constructor keeps it for creation by reflection; assigning
            // the parameter has no other effect.
            injector = new MvxPropertyInjector();
        }

        public void Include(ICommand command)
        {
            // Subscribing to CanExecuteChanged and calling CanExecute and Execute keeps the
            // command members that binding calls.
            command.CanExecuteChanged += (s, e) =>
            {
                if (command.CanExecute(null))
                    command.Execute(null);
            };
        }

        public void Include(INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += (sender, e) => { var test = e.PropertyName; };
        }

        public void Include(System.Collections.Specialized.INotifyCollectionChanged changed)
        {
            // Reading each event-args property keeps the collection change details that list
            // bindings read.
            changed.CollectionChanged += (s, e) => { var test = $"{e.Action}{e.NewItems}{e.NewStartingIndex}{e.OldItems}{e.OldStartingIndex}"; };
        }

        public void Include(MvxDefaultViewModelLocator locator)
        {
            locator = new MvxDefaultViewModelLocator();
        }

        public void Include(MvxNavigationService navigationService)
        {
            navigationService = new MvxNavigationService();
        }

        public void Include(MvxDefaultTemplateSelector defaultTemplateSelector)
        {
            defaultTemplateSelector = new MvxDefaultTemplateSelector();
        }

        public void Include()
        {
            // Referencing this JNI call keeps it in the linked output.
            JNIEnv.CallStaticObjectMethod(IntPtr.Zero, IntPtr.Zero);
        }

        public void Include(MvxTaskBasedBindingContext context)
        {
            context.Dispose();
            // Both an existing context and a new one are disposed so the constructor and Dispose
            // are both kept.
            new MvxTaskBasedBindingContext().Dispose();
        }
    }
}
