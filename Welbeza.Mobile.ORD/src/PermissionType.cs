/*
 * Permission kinds, numbered from zero in the order declared.
 */
namespace Welbeza.Mobile.ORD
{
    public enum PermissionType
    {
        ViewOrderList,
        Lenght,
		None
    }
}
