// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Database:
// only the members that the service calls.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    using System.Data;
    using System.Data.Common;

    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }

        protected abstract void DeriveParameters(DbCommand discoveryCommand);

        public DbConnection CreateConnection()
        {
            DbConnection connection = dbProviderFactory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        // The values are assigned in order to the parameters that the procedure declares.
        // A T-SQL name such as [Master].[EmployeeGetAll] is called as Master.EmployeeGetAll.
        public DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName.Replace("[", "").Replace("]", "");
            if (parameterValues != null && parameterValues.Length > 0)
            {
                using (DbConnection connection = CreateConnection())
                {
                    connection.Open();
                    command.Connection = connection;
                    DeriveParameters(command);
                    command.Connection = null;
                }
                // The library throws InvalidOperationException when the number of values differs
                // from the number of discovered parameters. This stub assigns by position with no
                // such check, so extra values fail on the indexer and missing ones leave
                // parameters unset.
                for (int i = 0; i < parameterValues.Length; i++)
                {
                    command.Parameters[i].Value = parameterValues[i] ?? System.DBNull.Value;
                }
            }
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, value);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, ParameterDirection.Output, System.DBNull.Value).Size = size;
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[BuildParameterName(name)].Value;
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

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            return command.ExecuteNonQuery();
        }

        public void LoadDataSet(DbCommand command, DataSet dataSet, string tableName)
        {
            LoadDataSet(command, dataSet, new[] { tableName });
        }

        // The procedure's result sets fill the named tables in order.
        public void LoadDataSet(DbCommand command, DataSet dataSet, params string[] tableNames)
        {
            using (DbConnection connection = CreateConnection())
            using (DbDataAdapter adapter = dbProviderFactory.CreateDataAdapter())
            {
                connection.Open();
                command.Connection = connection;
                adapter.SelectCommand = command;
                // The library throws ArgumentException for an empty tableNames array. Here the
                // loop adds no mapping, and Fill creates tables under the adapter's default names.
                for (int i = 0; i < tableNames.Length; i++)
                {
                    adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                }
                adapter.Fill(dataSet);
            }
        }

        private DbParameter AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = BuildParameterName(name);
            parameter.DbType = dbType;
            parameter.Direction = direction;
            parameter.Value = value ?? System.DBNull.Value;
            command.Parameters.Add(parameter);
            return parameter;
        }

        private static string BuildParameterName(string name)
        {
            return name.StartsWith("@") ? name : "@" + name;
        }
    }
}
