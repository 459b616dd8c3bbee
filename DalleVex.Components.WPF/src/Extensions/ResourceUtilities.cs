namespace DalleVex.Components.WPF.Extensions {
    using System.Windows;

    public static class ResourceUtilities {
        /// <summary>
        /// Lets a window use the resources (styles, brushes) of the control it hosts, so its own
        /// parts look up the same keys as the control. Adding the same control twice does nothing.
        /// </summary>
        public static void SyncResources(FrameworkElement host, FrameworkElement hosted) {
            if (host == null || hosted == null || host.Resources == hosted.Resources) {
                return;
            }
            if (!host.Resources.MergedDictionaries.Contains(hosted.Resources)) {
                host.Resources.MergedDictionaries.Add(hosted.Resources);
            }
        }
    }
}
