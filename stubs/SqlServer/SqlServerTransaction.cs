// Stands in for a SQL Server transaction: reports the stand-in connection, as LINQ to SQL requires.
using System.Data;
using System.Data.Common;

namespace SqlServer
{
    public class SqlServerTransaction : DbTransaction
    {
        private readonly DbTransaction transaction;

        public SqlServerTransaction(DbConnection connection, DbTransaction transaction)
        {
            DbConnection = connection;
            this.transaction = transaction;
        }

        protected override DbConnection DbConnection { get; }
        public override IsolationLevel IsolationLevel => transaction.IsolationLevel;

        public override void Commit()
        {
            transaction.Commit();
        }

        public override void Rollback()
        {
            transaction.Rollback();
        }
    }
}
