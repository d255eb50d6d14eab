/*
 * Maps rows of [Transaction].DailyWorkEntryDetailView, each a detail line under a DailyWorkEntryId
 * with client and project ids, a work type and description, a from and to time, and ZZ client and
 * project name text. Properties wrap private fields that LINQ to SQL fills directly through
 * Storage; setters store only a changed value. No column is a primary key, so the view is read
 * through LINQ to SQL but not written back.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].DailyWorkEntryDetailView")]
    public class dbmlDailyWorkEntryDetailView
    {
        public dbmlDailyWorkEntryDetailView()
        {
        }

        /// <summary>
        /// The only non-nullable column; a NULL here makes loading throw because int cannot hold
        /// null.
        /// </summary>
        private int _DailyWorkEntryDetailId;

        /// <summary>
        /// Nullable link to a daily work entry; no association attribute joins it to
        /// dbmlDailyWorkEntry, so a query must join on the id itself.
        /// </summary>
        private System.Nullable<int> _DailyWorkEntryId;

        /// <summary>
        /// ClientId and ProjectId are kept as nullable ints next to their name text in
        /// _ZZClientName and _ZZProjectName; changing an id does not update the name.
        /// </summary>
        private System.Nullable<int> _ClientId;

        private System.Nullable<int> _ProjectId;

        private string _WorkType;

        private string _WorkDescription;

        private System.Nullable<System.DateTime> _FromTime;

        private System.Nullable<System.DateTime> _ToTime;

        private string _ZZClientName;

        private string _ZZProjectName;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DailyWorkEntryDetailId", DbType="Int NOT NULL")]
        public int DailyWorkEntryDetailId
        {
            get
            {
                return this._DailyWorkEntryDetailId;
            }
            set
            {
                if ((this._DailyWorkEntryDetailId != value))
                {
                    this._DailyWorkEntryDetailId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DailyWorkEntryId", DbType="Int")]
        public System.Nullable<int> DailyWorkEntryId
        {
            get
            {
                return this._DailyWorkEntryId;
            }
            set
            {
                if ((this._DailyWorkEntryId != value))
                {
                    this._DailyWorkEntryId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientId", DbType="Int")]
        public System.Nullable<int> ClientId
        {
            get
            {
                return this._ClientId;
            }
            set
            {
                if ((this._ClientId != value))
                {
                    this._ClientId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjectId", DbType="Int")]
        public System.Nullable<int> ProjectId
        {
            get
            {
                return this._ProjectId;
            }
            set
            {
                if ((this._ProjectId != value))
                {
                    this._ProjectId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkType", DbType="NVarChar(50)")]
        public string WorkType
        {
            get
            {
                return this._WorkType;
            }
            set
            {
                // String != compares content, so assigning an equal but separate string is
                // skipped.
                if ((this._WorkType != value))
                {
                    this._WorkType = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(500) is the longest text column here; the setter does not trim or check length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkDescription", DbType="NVarChar(500)")]
        public string WorkDescription
        {
            get
            {
                return this._WorkDescription;
            }
            set
            {
                if ((this._WorkDescription != value))
                {
                    this._WorkDescription = value;
                }
            }
        }
        
        /// <summary>
        /// FromTime and ToTime are independent nullable values; nothing here orders them or
        /// computes a duration, so ToTime before FromTime is kept as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> FromTime
        {
            get
            {
                return this._FromTime;
            }
            set
            {
                // For nullable DateTime the lifted != is false when both are null or both hold the
                // same instant, so only a real change is stored.
                if ((this._FromTime != value))
                {
                    this._FromTime = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> ToTime
        {
            get
            {
                return this._ToTime;
            }
            set
            {
                if ((this._ToTime != value))
                {
                    this._ToTime = value;
                }
            }
        }
        
        /// <summary>
        /// Filled from the view like every other column; assigning it changes only this object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZClientName", DbType="NVarChar(100)")]
        public string ZZClientName
        {
            get
            {
                return this._ZZClientName;
            }
            set
            {
                if ((this._ZZClientName != value))
                {
                    this._ZZClientName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZProjectName", DbType="NVarChar(100)")]
        public string ZZProjectName
        {
            get
            {
                return this._ZZProjectName;
            }
            set
            {
                if ((this._ZZProjectName != value))
                {
                    this._ZZProjectName = value;
                }
            }
        }
    }
}
