/*
 * Shared plumbing for the tests: one WCF channel to the hosted service, the SecurityInfo passed on
 * each call, direct MySQL access, and helpers that make unique names and new employees. Test
 * parallelization is switched off for the assembly, so tests use the shared channel and database
 * one at a time.
 */
using System;
using System.Linq;
using System.ServiceModel;
using MySqlConnector;
using WcfDailyWorkEntry;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WcfDailyWorkEntry.Tests
{
    // Calls the hosted service over HTTP the way the desktop client does; start.sh starts it on HTTP_PORT.
    public static class Service
    {
        /// <summary>
        /// MaxReceivedMessageSize is raised from the binding's 64 KB default so that large replies,
        /// such as full employee lists, aren't rejected.
        /// </summary>
        private static readonly ChannelFactory<IDailyWorkEntryService> Factory = new ChannelFactory<IDailyWorkEntryService>(
            new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue },
            "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("HTTP_PORT") ?? "8080") + "/DailyWorkEntry.svc");

        public static readonly IDailyWorkEntryService Client = Factory.CreateChannel();

        public static readonly SecurityInfo SecuInfo = new SecurityInfo
        {
            DatabaseServer = "127.0.0.1", DatabaseName = "Master", UserDBName = "dailywork", DBPassword = "dailywork", UserId = 1
        };

        // Rows that no operation writes (clients, projects, designations, the device's punches).
        public static int Sql(string sql)
        {
            // The connection string is built from the same SecurityInfo the service calls carry.
            using (var connection = new MySqlConnection(new GeneralFunction().StrSetConnection(SecuInfo)))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
                // LAST_INSERT_ID is kept per connection in MySQL, so it must run on this
                // connection. For a multi-row insert it gives the first row's id.
                return Convert.ToInt32(new MySqlCommand("SELECT LAST_INSERT_ID()", connection).ExecuteScalar());
            }
        }

        public static string Unique(string prefix)
        {
            // Takes eight hex digits of a fresh GUID, so prefix E might give E3f9a1c2b.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        // A new employee through EmployeeInsert, whose password is "123".
        public static dbmlEmployeeView AddEmployee(string thumbCode = null, string dob = "1990-05-17")
        {
            string code = Unique("E");
            returndbmlEmployee result = Client.EmployeeInsert(new dbmlEmployeeView
            {
                EmployeeCode = code, EmployeeName = "Name " + code, EmployeeLoginName = code.ToLower(),
                EmployeeThumbCode = thumbCode, ZZDOJ = "2020-01-15", ZZDOB = dob, ZZEndDate = "", ActiveStatus = true
            }, SecuInfo);
            // Asserting here stops the calling test at once on a failed insert. The unique code
            // then picks the new row out of the returned list.
            Assert.Equal(1, result.objdbmlStatus.StatusId);
            return result.objdbmlEmployeeView.Single(e => e.EmployeeCode == code);
        }
    }
}
