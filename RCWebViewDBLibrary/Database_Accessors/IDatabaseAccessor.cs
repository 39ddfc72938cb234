/*
 * Lets callers reach tables, save tracked changes and dispose one data context.
 */
using System;
using System.Data.Linq;

namespace RCWebViewDBLibrary.Database_Accessors
{
    public interface IDatabaseAccessor : IDisposable
    {
        RCWebViewDBDataContext Database { get; }

        Table<T> GetTable<T>() where T : class;
        void SubmitChanges();
    }
}
