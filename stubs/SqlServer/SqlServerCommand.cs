// Stands in for a SQL Server command: rewrites the T-SQL that LINQ to SQL sends into SQLite's.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace SqlServer
{
    public class SqlServerCommand : DbCommand
    {
        private readonly DbCommand command;

        public SqlServerCommand(DbCommand command)
        {
            this.command = command;
        }

        public override string CommandText
        {
            get => command.CommandText;
            // Unlike SqlCommand, which keeps the text as given, this rewrites T-SQL for SQLite.
            // SELECT TOP (n) becomes a trailing LIMIT n, and a trailing identity fetch becomes
            // SELECT last_insert_rowid().
            set
            {
                string sql = Regex.Replace(value, @"^SELECT TOP \((\d+)\)(.*)", "SELECT$2 LIMIT $1", RegexOptions.Singleline);
                command.CommandText = Regex.Replace(sql, @"\s+SELECT CONVERT\(Int,.*IDENTITY.*", ";SELECT last_insert_rowid()");
            }
        }

        public override int CommandTimeout { get => command.CommandTimeout; set => command.CommandTimeout = value; }
        public override CommandType CommandType { get => command.CommandType; set => command.CommandType = value; }
        public override UpdateRowSource UpdatedRowSource { get => command.UpdatedRowSource; set => command.UpdatedRowSource = value; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection => command.Parameters;

        public override void Cancel()
        {
            command.Cancel();
        }

        public override int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return command.ExecuteScalar();
        }

        public override void Prepare()
        {
            command.Prepare();
        }

        protected override DbParameter CreateDbParameter()
        {
            return command.CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return command.ExecuteReader(behavior);
        }
    }
}
