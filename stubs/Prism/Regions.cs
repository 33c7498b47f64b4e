// Stand-in for Prism.Regions: a region is a ContentControl named by RegionManager.RegionName; the views registered
// with it are built from the container when registered, the first is shown, and RequestNavigate shows another by name.
using System.Windows;
using System.Windows.Controls;
using Prism.Ioc;

namespace Prism.Regions
{
    public interface IRegionManager
    {
        IRegionManager RegisterViewWithRegion(string regionName, Type viewType);

        void RequestNavigate(string regionName, string source);
    }

    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// Hosts live in one static map shared by every RegionManager, unlike Prism, where each
        /// region manager holds its own regions.
        /// </summary>
        private static readonly Dictionary<string, ContentControl> Hosts = new Dictionary<string, ContentControl>();

        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static string GetRegionName(DependencyObject host) => (string)host.GetValue(RegionNameProperty);

        public static void SetRegionName(DependencyObject host, string value) => host.SetValue(RegionNameProperty, value);

        private static void OnRegionNameChanged(DependencyObject host, DependencyPropertyChangedEventArgs e)
        {
            if (host is ContentControl control && e.NewValue is string name) Hosts[name] = control;
        }

        private readonly IContainerProvider Container;
        private readonly Dictionary<string, Dictionary<string, object>> Views = new Dictionary<string, Dictionary<string, object>>();

        public RegionManager(IContainerProvider container)
        {
            Container = container;
        }

        public IRegionManager RegisterViewWithRegion(string regionName, Type viewType)
        {
            if (!Views.TryGetValue(regionName, out var views)) Views[regionName] = views = new Dictionary<string, object>();
            if (views.ContainsKey(viewType.Name)) return this;

            views[viewType.Name] = Container.Resolve(viewType);
            if (Hosts.TryGetValue(regionName, out var host) && host.Content is null) host.Content = views[viewType.Name];
            return this;
        }

        public void RequestNavigate(string regionName, string source)
        {
            // Only views already added through RegisterViewWithRegion can be shown, and an unknown
            // name is silently ignored; Prism resolves the target from views registered for
            // navigation.
            if (Views.TryGetValue(regionName, out var views) && views.TryGetValue(source, out var view) && Hosts.TryGetValue(regionName, out var host))
                host.Content = view;
        }
    }
}
