/*
 * LINQ to SQL context over a given connection. Its two properties call GetTable, and any other
 * mapped table must be reached through GetTable directly.
 */
using System.Data;
using System.Data.Linq;
using RCWebViewDBLibrary.Models;

namespace RCWebViewDBLibrary
{
    public class RCWebViewDBDataContext : DataContext
    {
        public RCWebViewDBDataContext(IDbConnection connection) : base(connection)
        {
        }

        public Table<AsyncStatus> AsyncStatus => GetTable<AsyncStatus>();

        public Table<AsyncTask> AsyncTasks => GetTable<AsyncTask>();
    }
}
