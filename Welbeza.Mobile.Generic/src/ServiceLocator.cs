namespace Welbeza.Mobile.Generic
{
    /// <summary>
    /// The platform services the shared code calls; the app sets each one at start.
    /// </summary>
    public static class ServiceLocator
    {
        public static IDispatchOnUIThread DispatchOnUIThread { get; set; }
        public static IMessageDialog MessageDialog { get; set; }
        public static IProgressReport ProgressReport { get; set; }
        public static IUserInputDialog UserInputDialog { get; set; }
        public static IAppSettingsStore AppSettingsStore { get; set; }
        public static INetworkConnectivity NetworkConnectivity { get; set; }
        public static ITranslation Translation { get; set; }
    }
}
