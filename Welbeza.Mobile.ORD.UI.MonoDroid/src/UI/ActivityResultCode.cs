namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    /// <summary>
    /// Request codes of the activities started for a result.
    /// </summary>
    public enum ActivityResultCode
    {
        StopsToDetails = 1
    }
}
