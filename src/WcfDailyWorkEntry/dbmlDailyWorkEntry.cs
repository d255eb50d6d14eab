/*
 * Maps rows of [Transaction].DailyWorkEntry: an id, an employee id, an in and an out time and an
 * update id. Values are loaded straight into the private fields, and setters store only changed
 * values.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// As with the other mapped classes, no column is marked IsPrimaryKey, so LINQ to SQL refuses
    /// inserts, updates and deletes through this class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].DailyWorkEntry")]
    public class dbmlDailyWorkEntry
    {
        public dbmlDailyWorkEntry()
        {
        }

        /// <summary>
        /// Non-nullable, so a new instance holds 0 until set; the other fields start as null.
        /// </summary>
        private int _DailyWorkEntryId;

        private System.Nullable<int> _EmployeeId;

        private System.Nullable<System.DateTime> _InTime;

        private System.Nullable<System.DateTime> _OutTime;

        private System.Nullable<int> _UpdateId;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DailyWorkEntryId", DbType="Int NOT NULL")]
        public int DailyWorkEntryId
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
        
        /// <summary>
        /// The DateTime DbType maps to SQL datetime, which accepts no dates before 1753, so
        /// DateTime.MinValue cannot be written as a parameter for this column.
        /// </summary>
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
        
        /// <summary>
        /// Only the number is held; no foreign key or association to another type is declared.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateId", DbType="Int")]
        public System.Nullable<int> UpdateId
        {
            get
            {
                return this._UpdateId;
            }
            set
            {
                if ((this._UpdateId != value))
                {
                    this._UpdateId = value;
                }
            }
        }
    }
}
