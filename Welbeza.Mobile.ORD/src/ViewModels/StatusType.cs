/*
 * Three status values, numbered zero through two in the order declared.
 */
namespace Welbeza.Mobile.ORD.ViewModels
{   
    public enum StatusType
    {
        mutable ,
        started,
        finished
    }
}
