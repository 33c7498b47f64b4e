// Stand-in for Prism.Mvvm: BindableBase for view models, and ViewModelLocator.AutoWireViewModel, which gives view
// Views.X the view model ViewModels.XViewModel from the application's container.
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Prism.Ioc;

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string? propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public static class ViewModelLocator
    {
        internal static IContainerProvider? Container { get; set; }

        public static readonly DependencyProperty AutoWireViewModelProperty = DependencyProperty.RegisterAttached(
            "AutoWireViewModel", typeof(bool), typeof(ViewModelLocator), new PropertyMetadata(false, OnAutoWireViewModelChanged));

        public static bool GetAutoWireViewModel(DependencyObject view) => (bool)view.GetValue(AutoWireViewModelProperty);

        public static void SetAutoWireViewModel(DependencyObject view, bool value) => view.SetValue(AutoWireViewModelProperty, value);

        private static void OnAutoWireViewModelChanged(DependencyObject view, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue || view is not FrameworkElement element || Container is null) return;

            var viewType = view.GetType();
            // Always appends ViewModel, whereas Prism appends only Model to a view name that
            // already ends in View.
            var viewModelName = viewType.FullName!.Replace(".Views.", ".ViewModels.") + "ViewModel";
            // Prism leaves DataContext unset when no view model type is found; this stub throws.
            var viewModelType = viewType.Assembly.GetType(viewModelName)
                ?? throw new InvalidOperationException($"No view model {viewModelName} for {viewType.FullName}.");
            element.DataContext = Container.Resolve(viewModelType);
        }
    }
}
