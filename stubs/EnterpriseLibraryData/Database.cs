// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data (Enterprise Library's data block), which
// NuGet does not serve. It holds only the members the project calls and hands each of them to
// ADO.NET: the provider comes from DbProviderFactories by the providerName of the connection string
// named "DataAccess" in the running program's config (Npgsql here).
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory factory;

        public Database(string connectionString, DbProviderFactory factory)
        {
            this.connectionString = connectionString;
            this.factory = factory;
        }

        public DbConnection CreateConnection()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Value = value ?? System.DBNull.Value;
            parameter.Direction = ParameterDirection.Input;
            command.Parameters.Add(parameter);
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the command on the transaction's connection, inside the transaction.
        /// </summary>
        private static DbCommand Enlist(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            return command;
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            return Enlist(command, transaction).ExecuteNonQuery();
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteScalar();
            }
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            return Enlist(command, transaction).ExecuteScalar();
        }

        /// <summary>
        /// The reader runs on the transaction's connection, which stays open when it closes.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            return Enlist(command, transaction).ExecuteReader();
        }

        /// <summary>
        /// The reader owns its connection: closing the reader closes it.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            connection.Open();
            command.Connection = connection;
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                command.Connection = connection;
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }
    }

    public static class DatabaseFactory
    {
        /// <summary>
        /// The default database: the connection string named "DataAccess" and its provider.
        /// </summary>
        public static Database CreateDatabase()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["DataAccess"];
            if (settings == null)
            {
                throw new ConfigurationErrorsException("The connection string \"DataAccess\" is not in the program's config.");
            }
            return new Database(settings.ConnectionString, DbProviderFactories.GetFactory(settings.ProviderName));
        }
    }
}
