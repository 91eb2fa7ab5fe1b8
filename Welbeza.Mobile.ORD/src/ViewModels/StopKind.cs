/*
 * Stop kinds stop, pause, couple and decouple, numbered zero through three.
 */
namespace Welbeza.Mobile.ORD.ViewModels
{
    public enum StopKind
    {
        stop ,
        pause ,
        couple ,
        decouple 
    }
}
