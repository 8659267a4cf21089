/*
 * Two-member enumeration: WP is implicitly zero and WB is one.
 */
namespace BpmGen2GUI.Models
{
    public enum CacheType
    {
        WP,
        WB,
    }
}
