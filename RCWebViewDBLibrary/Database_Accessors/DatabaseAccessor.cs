/*
 * Wraps one LINQ to SQL data context over a given connection. GetTable and SubmitChanges pass
 * straight through to it, and Dispose disposes that context, which ends the unit of work.
 */
using System.Data;
using System.Data.Linq;

namespace RCWebViewDBLibrary.Database_Accessors
{
    public class DatabaseAccessor : IDatabaseAccessor
    {
        public DatabaseAccessor(IDbConnection connection)
        {
            Database = new RCWebViewDBDataContext(connection);
        }

        public RCWebViewDBDataContext Database { get; }

        public Table<T> GetTable<T>() where T : class
        {
            return Database.GetTable<T>();
        }

        public void SubmitChanges()
        {
            Database.SubmitChanges();
        }

        public void Dispose()
        {
            Database.Dispose();
        }
    }
}
