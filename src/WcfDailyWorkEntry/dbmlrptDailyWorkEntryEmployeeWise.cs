/*
 * Carries one row of an employee-wise daily work entry report: the entry id, the employee, the in
 * and out times and the office hours. As with the detail row there is no Table attribute, so LINQ
 * to SQL cannot query it as a table. Where rows are mapped onto it by column name, each value is
 * written into the field named by Storage. All six columns are nullable.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    public class dbmlrptDailyWorkEntryEmployeeWise
    {
        public dbmlrptDailyWorkEntryEmployeeWise()
        {
        }

        /// <summary>
        /// Nullable, unlike the NOT NULL key columns of the master tables, so a row may lack an
        /// entry id.
        /// </summary>
        private System.Nullable<int> _DailyWorkEntryId;

        private System.Nullable<int> _EmployeeId;

        private string _EmployeeName;

        private System.Nullable<System.DateTime> _InTime;

        /// <summary>
        /// OutTime may be null while InTime is set, so code measuring the time spent must test
        /// HasValue on both.
        /// </summary>
        private System.Nullable<System.DateTime> _OutTime;

        /// <summary>
        /// Decimal(18,2) keeps two places after the point, so 7 hours 45 minutes is 7.75. The class
        /// does not derive this value from InTime and OutTime; it holds whatever the column
        /// returns.
        /// </summary>
        private System.Nullable<decimal> _OfficeHours;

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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> InTime
        {
            get
            {
                return this._InTime;
            }
            set
            {
                if ((this._InTime != value))
                {
                    this._InTime = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutTime
        {
            get
            {
                return this._OutTime;
            }
            set
            {
                if ((this._OutTime != value))
                {
                    this._OutTime = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OfficeHours", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> OfficeHours
        {
            get
            {
                return this._OfficeHours;
            }
            set
            {
                // Lifted != on decimal? compares numeric value, so 7.5 and 7.50 count as equal and
                // no assignment happens.
                if ((this._OfficeHours != value))
                {
                    this._OfficeHours = value;
                }
            }
        }
    }
}
