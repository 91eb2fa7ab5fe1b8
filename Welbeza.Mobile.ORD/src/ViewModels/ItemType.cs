/*
 * Item kinds, in order: date, trip, stop and order info.
 */
namespace Welbeza.Mobile.ORD.ViewModels
{
    public enum ItemType
    {
        DateInfo ,
        TripInfo ,
        StopInfo ,
        OrderInfo
    }
}
