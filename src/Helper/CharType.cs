/*
 * Two-way character classification, Number versus Normal.
 */
namespace QuariNex.Helper
{
    public enum CharType
    {
        Number,
        Normal
    }
}
