/*
 * Builds SQL connection strings, either by joining the server, database, user and password held in
 * a SecurityInfo or by reading the ThumbDBConnection app setting.
 */
namespace WcfDailyWorkEntry
{
    using System.Configuration;

    public class GeneralFunction
    {
        public string StrSetConnection(SecurityInfo secuinfo)
        {
            return "Data Source=" + secuinfo.DatabaseServer + ";Initial Catalog=" + secuinfo.DatabaseName
                + ";User ID=" + secuinfo.UserDBName + ";Password=" + secuinfo.DBPassword;
        }

        public string StrSetThumbDBConnection()
        {
            return ConfigurationManager.AppSettings["ThumbDBConnection"];
        }
    }
}
