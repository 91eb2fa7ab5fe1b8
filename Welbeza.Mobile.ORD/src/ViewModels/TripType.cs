/*
 * Four trip states, numbered zero through three in the order declared.
 */
namespace Welbeza.Mobile.ORD.ViewModels
{
    public enum TripType
    {
        mutable,
        started,
        completed,
        finished
    }
}
