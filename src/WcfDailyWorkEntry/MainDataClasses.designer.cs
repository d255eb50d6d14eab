#pragma warning disable 1591

namespace WcfDailyWorkEntry
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DailyWorkEntry")]
    public partial class MainDataClassesDataContext : System.Data.Linq.DataContext
    {
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        public MainDataClassesDataContext(string connection) :
                base(new SqlDatabase(connection).CreateConnection(), mappingSource)
        {
        }

        public System.Data.Linq.Table<dbmlEmployeeLoginView> dbmlEmployeeLoginViews
        {
            get
            {
                return this.GetTable<dbmlEmployeeLoginView>();
            }
        }

        public System.Data.Linq.Table<dbmlDailyWorkEntry> dbmlDailyWorkEntries
        {
            get
            {
                return this.GetTable<dbmlDailyWorkEntry>();
            }
        }

        public System.Data.Linq.Table<dbmlDailyWorkEntryDetail> dbmlDailyWorkEntryDetails
        {
            get
            {
                return this.GetTable<dbmlDailyWorkEntryDetail>();
            }
        }

        public System.Data.Linq.Table<dbmlDailyWorkEntryDetailView> dbmlDailyWorkEntryDetailViews
        {
            get
            {
                return this.GetTable<dbmlDailyWorkEntryDetailView>();
            }
        }

        public System.Data.Linq.Table<dbmlClient> dbmlClients
        {
            get
            {
                return this.GetTable<dbmlClient>();
            }
        }

        public System.Data.Linq.Table<dbmlProject> dbmlProjects
        {
            get
            {
                return this.GetTable<dbmlProject>();
            }
        }

        public System.Data.Linq.Table<dbmlProperty> dbmlProperties
        {
            get
            {
                return this.GetTable<dbmlProperty>();
            }
        }

        public System.Data.Linq.Table<dbmlDesignation> dbmlDesignations
        {
            get
            {
                return this.GetTable<dbmlDesignation>();
            }
        }
    }
}
#pragma warning restore 1591
