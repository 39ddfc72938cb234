/*
 * A source of new database accessors, each owned by its caller.
 */
namespace RCWebViewDBLibrary.Database_Accessors
{
    public interface IDatabaseAccessorProvider
    {
        IDatabaseAccessor GetDatabaseAccessor();
    }
}
