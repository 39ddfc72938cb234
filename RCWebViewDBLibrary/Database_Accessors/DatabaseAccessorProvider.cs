/*
 * Hands out a new DatabaseAccessor on each call, each built on a new connection from the stored
 * factory. Callers own each accessor and must dispose it.
 */
using System;
using System.Data;

namespace RCWebViewDBLibrary.Database_Accessors
{
    public class DatabaseAccessorProvider : IDatabaseAccessorProvider
    {
        private readonly Func<IDbConnection> createConnection;

        public DatabaseAccessorProvider(Func<IDbConnection> createConnection)
        {
            this.createConnection = createConnection;
        }

        public IDatabaseAccessor GetDatabaseAccessor()
        {
            return new DatabaseAccessor(createConnection());
        }
    }
}
