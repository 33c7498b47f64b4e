// Stand-in for gong-wpf-dragdrop: the DragDrop.IsDropTarget and DragDrop.DropHandler attached properties route a
// WPF element's drag-over and drop to an IDropTarget, which sets the effects and says whether it handled the drop.
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    public interface IDropInfo
    {
        object? Data { get; }

        DragDropEffects Effects { get; set; }

        bool NotHandled { get; set; }
    }

    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);

        void Drop(IDropInfo dropInfo);
    }

    public class DropInfo : IDropInfo
    {
        public DropInfo(DragEventArgs e)
        {
            Data = e.Data;
        }

        public object? Data { get; }

        public DragDropEffects Effects { get; set; } = DragDropEffects.None;

        public bool NotHandled { get; set; }
    }

    public static class DragDrop
    {
        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.RegisterAttached(
            "DropHandler", typeof(IDropTarget), typeof(DragDrop), new PropertyMetadata(null));

        public static bool GetIsDropTarget(UIElement target) => (bool)target.GetValue(IsDropTargetProperty);

        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);

        public static IDropTarget? GetDropHandler(UIElement target) => (IDropTarget?)target.GetValue(DropHandlerProperty);

        public static void SetDropHandler(UIElement target, IDropTarget? value) => target.SetValue(DropHandlerProperty, value);

        private static void OnIsDropTargetChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            if (target is not UIElement element) return;

            element.AllowDrop = (bool)e.NewValue;
            if ((bool)e.NewValue)
            {
                element.PreviewDragOver += OnDragOver;
                element.PreviewDrop += OnDrop;
            }
            else
            {
                element.PreviewDragOver -= OnDragOver;
                element.PreviewDrop -= OnDrop;
            }
        }

        private static void OnDragOver(object sender, DragEventArgs e)
        {
            // With no DropHandler set, the event is left alone here, unlike the library, which
            // falls back to its default drop handler.
            if (GetDropHandler((UIElement)sender) is not { } handler) return;

            var dropInfo = new DropInfo(e);
            handler.DragOver(dropInfo);
            e.Effects = dropInfo.Effects;
            e.Handled = true;
        }

        private static void OnDrop(object sender, DragEventArgs e)
        {
            if (GetDropHandler((UIElement)sender) is not { } handler) return;

            // NotHandled starts true here, so the drop counts as handled only if the handler
            // clears it; in the library it starts false.
            var dropInfo = new DropInfo(e) { NotHandled = true };
            handler.Drop(dropInfo);
            e.Handled = !dropInfo.NotHandled;
        }
    }
}
