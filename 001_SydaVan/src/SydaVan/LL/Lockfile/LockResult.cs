/*
 * Four outcomes numbered 0 to 3, with Ok at 0 as the default.
 */
namespace SydaVan.LL.Lockfile
{
    public enum LockResult
    {
        AccessDenied = 2,
        AlreadyLocked = 1,
        Ok = 0,
        Other = 3
    }
}
