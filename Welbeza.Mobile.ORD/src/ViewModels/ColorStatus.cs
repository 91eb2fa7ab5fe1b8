/*
 * Five status values, numbered zero through four in the order declared.
 */
namespace Welbeza.Mobile.ORD.ViewModels
{
    public enum ColorStatus
    {
        mutable ,
        started ,
        completed ,
        finished ,
		overdue
    }
}
