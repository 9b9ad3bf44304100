/*
 * Kinds of list change that observers receive alongside the affected rig.
 */
namespace QuariNex.Data
{
    public enum ListOperate
    {
        Add,
        Remove,
        Update

    }
}
