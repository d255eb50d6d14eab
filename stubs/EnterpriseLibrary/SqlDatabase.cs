// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase:
// the database is reached through MySqlConnector instead of SqlClient.
namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    using System.Data.Common;
    using MySqlConnector;

    public class SqlDatabase : Database
    {
        // AutoEnlist=false: the service uses its own transactions only, and the WCF host leaves an
        // ambient System.Transactions transaction open on the thread that opened it.
        public SqlDatabase(string connectionString)
            : base(new MySqlConnectionStringBuilder(connectionString) { AutoEnlist = false }.ConnectionString, MySqlConnectorFactory.Instance)
        {
        }

        protected override void DeriveParameters(DbCommand discoveryCommand)
        {
            MySqlCommandBuilder.DeriveParameters((MySqlCommand)discoveryCommand);
        }
    }
}
