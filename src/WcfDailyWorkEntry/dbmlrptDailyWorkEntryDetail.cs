/*
 * Carries one row of a daily work entry detail report: employee, client, project, work type and
 * description, with the start and end time of the work. There is no Table attribute, so LINQ to
 * SQL cannot query it as a table. Its Column attributes serve where result rows are mapped onto
 * the class by column name, with each value written into the private field named by Storage. Every
 * column is nullable, so any of them may come back empty.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    public class dbmlrptDailyWorkEntryDetail
    {
        public dbmlrptDailyWorkEntryDetail()
        {
        }

        /// <summary>
        /// Nullable even though it identifies an employee, because the Int column allows NULL; test
        /// HasValue before using it as a key.
        /// </summary>
        private System.Nullable<int> _EmployeeId;

        private string _EmployeeName;

        /// <summary>
        /// Client and project arrive as names, not ids, so a row cannot be matched to dbmlProject
        /// by ProjectId from this class alone.
        /// </summary>
        private string _ClientName;

        private string _ProjectName;

        private string _WorkType;

        /// <summary>
        /// Declared NVarChar(500), the widest text column here and five times the name columns.
        /// </summary>
        private string _WorkDescription;

        /// <summary>
        /// FromTime and ToTime are independent nullable values. Nothing here checks that both are
        /// present or that FromTime comes first, so a reader computing a span, such as 09:00 to
        /// 11:30 giving 2.5 hours, has to guard both itself.
        /// </summary>
        private System.Nullable<System.DateTime> _FromTime;

        private System.Nullable<System.DateTime> _ToTime;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int")]
        public System.Nullable<int> EmployeeId
        {
            get
            {
                return this._EmployeeId;
            }
            set
            {
                if ((this._EmployeeId != value))
                {
                    this._EmployeeId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeName", DbType="NVarChar(100)")]
        public string EmployeeName
        {
            get
            {
                return this._EmployeeName;
            }
            set
            {
                if ((this._EmployeeName != value))
                {
                    this._EmployeeName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientName", DbType="NVarChar(100)")]
        public string ClientName
        {
            get
            {
                return this._ClientName;
            }
            set
            {
                if ((this._ClientName != value))
                {
                    this._ClientName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProjectName", DbType="NVarChar(100)")]
        public string ProjectName
        {
            get
            {
                return this._ProjectName;
            }
            set
            {
                if ((this._ProjectName != value))
                {
                    this._ProjectName = value;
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
                if ((this._WorkType != value))
                {
                    this._WorkType = value;
                }
            }
        }
        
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> FromTime
        {
            get
            {
                return this._FromTime;
            }
            set
            {
                // Lifted comparison: an equal time, or null over null, skips the assignment, while
                // null over a set time assigns and clears it.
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
    }
}
