// Stand-in for Android.Runtime: handle ownership and the resource id manager.
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer,
        TransferLocalRef,
        TransferGlobalRef
    }

    /// <summary>
    /// Calls the app's Resource.UpdateIdValues once, which hands the app's resource ids to the
    /// libraries' Resource classes.
    /// </summary>
    public static class ResourceIdManager
    {
        private static bool updated;

        public static void UpdateIdValues()
        {
            if (updated || Android.Host.Phone.App == null)
                return;
            updated = true;

            var update = Android.Host.Phone.App.GetTypes()
                .Where(t => t.Name == "Resource")
                .Select(t => t.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m != null);
            if (update != null)
                update.Invoke(null, null);
        }
    }
}

namespace Android.Runtime
{
    [System.AttributeUsage(System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue)]
    public class GeneratedEnumAttribute : System.Attribute
    {
    }
}
