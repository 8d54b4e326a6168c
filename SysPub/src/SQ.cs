/*
 * Holds one flag that any code can read but only this assembly can set.
 */
namespace SysPub
{
    public static class SQ
    {
        public static bool Sqzt { get; internal set; }
    }
}
