// Stands in for SQL Server, which can't be had here: a connection to an SQLite database file.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class SqlServerConnection : DbConnection
    {
        private readonly SqliteConnection connection;

        public SqlServerConnection(string databaseFile)
        {
            connection = new SqliteConnection("Data Source=" + databaseFile);
        }

        public override string ConnectionString { get => connection.ConnectionString; set => connection.ConnectionString = value; }
        public override string Database => connection.Database;
        public override string DataSource => connection.DataSource;
        public override string ServerVersion => connection.ServerVersion;
        public override ConnectionState State => connection.State;

        public override void ChangeDatabase(string databaseName)
        {
            connection.ChangeDatabase(databaseName);
        }

        public override void Close()
        {
            connection.Close();
        }

        /// <summary>
        /// Unlike SqlConnection.Open, which only opens the connection, this also creates the
        /// UploadedFiles, AsyncStatus and AsyncTasks tables when they are missing, so a new file
        /// matches the models.
        /// </summary>
        public override void Open()
        {
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "CREATE TABLE IF NOT EXISTS UploadedFiles (SiteId INT, FileName TEXT, EncodedFileName TEXT);"
                    + "CREATE TABLE IF NOT EXISTS AsyncStatus (Id INTEGER PRIMARY KEY, ProcessId TEXT, Abort BIT, Count INT);"
                    + "CREATE TABLE IF NOT EXISTS AsyncTasks (Id INTEGER PRIMARY KEY, AsyncStatusId INT, Data TEXT, Error TEXT, Status INT)";
                command.ExecuteNonQuery();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlServerTransaction(this, connection.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlServerCommand(connection.CreateCommand()) { Connection = this };
        }
    }
}
