// Stand-in for Android.Content.PM: the package manager of the phone stand-in, read from the app's
// manifest.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Host;

namespace Android.Content.PM
{
    public enum ComponentEnabledState
    {
        Default = 0,
        Enabled = 1,
        Disabled = 2
    }

    [Flags]
    public enum ComponentEnableOption
    {
        DontKillApp = 1
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        private readonly Dictionary<string, ComponentEnabledState> states = new Dictionary<string, ComponentEnabledState>();

        /// <summary>
        /// The flags are ignored and the given name is echoed back with the manifest's version
        /// name, where Android throws NameNotFoundException for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var manifest = ResourceTable.Manifest.Root;
            return new PackageInfo { PackageName = packageName, VersionName = (string)manifest.Attribute(ResourceTable.AndroidNs + "versionName") };
        }

        /// <summary>
        /// The flags are ignored in this stub, so leaving out DontKillApp does not stop the app as
        /// it would on Android.
        /// </summary>
        public void SetComponentEnabledSetting(ComponentName componentName, ComponentEnabledState newState, ComponentEnableOption flags)
        {
            lock (states)
                states[componentName.ClassName] = newState;
        }

        /// <summary>A component is enabled unless it was disabled.</summary>
        internal bool IsEnabled(Type component)
        {
            ComponentEnabledState state;
            lock (states)
                return !states.TryGetValue(Java.Lang.Class.FromType(component).Name, out state) || state != ComponentEnabledState.Disabled;
        }

        internal bool Requested(string permission)
        {
            return ResourceTable.Manifest.Root.Elements("uses-permission").Any(e => (string)e.Attribute(ResourceTable.AndroidNs + "name") == permission);
        }
    }
}
