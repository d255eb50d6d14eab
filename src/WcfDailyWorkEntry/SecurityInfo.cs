/*
 * Carries a web server name, database server, database name, database user name, password and
 * numeric user id as a WCF data contract, so all six values are serialised when the object crosses
 * a service boundary.
 */
namespace WcfDailyWorkEntry
{
    using System.Runtime.Serialization;

    /// <summary>
    /// With DataContract applied, only members marked DataMember are serialised, not the private
    /// fields, and each member's wire name is the property name as written, for example Webserver.
    /// </summary>
    [DataContract]

    public class SecurityInfo
    {

        private string strWebServer, strDatabaseServer, strDatabaseName, strDBUserName, strDBPassword;
        /// <summary>
        /// Stays 0 when never set, and 0 is then serialised like any other value.
        /// </summary>
        private int intUserId;

        [DataMember]

        public string Webserver
        {
            set { strWebServer = value; }
            get { return strWebServer; }
        }

        [DataMember]

        public string DatabaseServer
        {
            set { strDatabaseServer = value; }
            get { return strDatabaseServer; }
        }

        [DataMember]

        public string DatabaseName
        {
            set { strDatabaseName = value; }
            get { return strDatabaseName; }
        }

        /// <summary>
        /// UserDBName reads and writes strDBUserName; the property and field names use a different
        /// word order.
        /// </summary>
        [DataMember]

        public string UserDBName
        {
            set { strDBUserName = value; }
            get { return strDBUserName; }
        }

        [DataMember]

        public string DBPassword
        {
            set { strDBPassword = value; }
            get { return strDBPassword; }
        }

        [DataMember]

        public int UserId
        {
            set { intUserId = value; }
            get { return intUserId; }
        }
    }
}
