// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase:
// the database is reached through MySqlConnector instead of SqlClient.
namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    using System.Data.Common;
    using MySqlConnector;

    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString, MySqlConnectorFactory.Instance)
        {
        }

        protected override void DeriveParameters(DbCommand discoveryCommand)
        {
            // Enterprise Library casts to SqlCommand here, not MySqlCommand.
            MySqlCommandBuilder.DeriveParameters((MySqlCommand)discoveryCommand);
        }
    }
}
