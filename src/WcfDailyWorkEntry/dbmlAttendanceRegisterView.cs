/*
 * Maps rows of [Transaction].AttendanceRegisterView for LINQ to SQL as read-only query results. It
 * repeats every column of dbmlAttendanceRegister and adds ZZ-prefixed columns: an employee code
 * and name, text forms of the extra and lack hours, and a leave total. Unlike the register class,
 * it raises no change events and marks no primary key. Objects of this type are filled by queries
 * or set by hand, and each setter only stores a value when it differs from the current one.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// No column below sets IsPrimaryKey, and LINQ to SQL will not submit inserts, updates or
    /// deletes for a mapped type without one, so changes made to these objects cannot be saved
    /// through SubmitChanges.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].AttendanceRegisterView")]
    public class dbmlAttendanceRegisterView
    {
        public dbmlAttendanceRegisterView()
        {
        }

        /// <summary>
        /// Backing fields named by each Storage value; LINQ to SQL fills them directly when it
        /// materialises rows, bypassing the setters.
        /// </summary>
        private int _AttendanceRegisterKey;

        private System.Nullable<int> _EmployeeId;

        private System.Nullable<System.DateTime> _RegisterMonth;

        private System.Nullable<decimal> _OpeningLeaves;

        private System.Nullable<decimal> _LeaveTaken;

        /// <summary>
        /// Declared in a different position from the register class; LINQ to SQL matches columns by
        /// name, not by order, so the position has no effect on mapping.
        /// </summary>
        private System.Nullable<int> _SaturdayOff;

        private System.Nullable<decimal> _ExtraWorkingDays;

        private System.Nullable<int> _ExtraHours;

        private System.Nullable<int> _LackHours;

        private System.Nullable<decimal> _AdjustHoursToLeave;

        private System.Nullable<decimal> _BalanceHours;

        private System.Nullable<decimal> _BalanceLeaves;

        private System.Nullable<int> _UpdateId;

        private System.Nullable<System.DateTime> _UpdateDate;

        /// <summary>
        /// The ZZ fields have no counterpart in dbmlAttendanceRegister and exist only on this view
        /// type.
        /// </summary>
        private string _ZZEmployeeCode;

        private string _ZZEmployeeName;

        private string _ZZExtraHours;

        private string _ZZLackHours;

        private System.Nullable<decimal> _CreditLeaves;

        private System.Nullable<decimal> _AdjustPlusMinusLeave;

        private System.Nullable<decimal> _ZZTotalLeaves;

        /// <summary>
        /// DbType says NOT NULL and the property is a plain int, so a NULL arriving in this column
        /// makes materialisation throw rather than load as 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttendanceRegisterKey", DbType="Int NOT NULL")]
        public int AttendanceRegisterKey
        {
            get
            {
                return this._AttendanceRegisterKey;
            }
            set
            {
                // The equality check guards only the assignment itself; because this class raises
                // no events, storing an equal value and skipping it give the same result.
                if ((this._AttendanceRegisterKey != value))
                {
                    this._AttendanceRegisterKey = value;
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
                // The Nullable comparison is lifted, so null against a value counts as a change
                // and null against null does not.
                if ((this._EmployeeId != value))
                {
                    this._EmployeeId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterMonth", DbType="DateTime")]
        public System.Nullable<System.DateTime> RegisterMonth
        {
            get
            {
                return this._RegisterMonth;
            }
            set
            {
                if ((this._RegisterMonth != value))
                {
                    this._RegisterMonth = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningLeaves", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> OpeningLeaves
        {
            get
            {
                return this._OpeningLeaves;
            }
            set
            {
                if ((this._OpeningLeaves != value))
                {
                    this._OpeningLeaves = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveTaken", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> LeaveTaken
        {
            get
            {
                return this._LeaveTaken;
            }
            set
            {
                if ((this._LeaveTaken != value))
                {
                    this._LeaveTaken = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaturdayOff", DbType="Int")]
        public System.Nullable<int> SaturdayOff
        {
            get
            {
                return this._SaturdayOff;
            }
            set
            {
                if ((this._SaturdayOff != value))
                {
                    this._SaturdayOff = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraWorkingDays", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> ExtraWorkingDays
        {
            get
            {
                return this._ExtraWorkingDays;
            }
            set
            {
                if ((this._ExtraWorkingDays != value))
                {
                    this._ExtraWorkingDays = value;
                }
            }
        }
        
        /// <summary>
        /// ExtraHours and LackHours stay numeric here; their text forms arrive separately in
        /// ZZExtraHours and ZZLackHours.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraHours", DbType="Int")]
        public System.Nullable<int> ExtraHours
        {
            get
            {
                return this._ExtraHours;
            }
            set
            {
                if ((this._ExtraHours != value))
                {
                    this._ExtraHours = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LackHours", DbType="Int")]
        public System.Nullable<int> LackHours
        {
            get
            {
                return this._LackHours;
            }
            set
            {
                if ((this._LackHours != value))
                {
                    this._LackHours = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustHoursToLeave", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> AdjustHoursToLeave
        {
            get
            {
                return this._AdjustHoursToLeave;
            }
            set
            {
                if ((this._AdjustHoursToLeave != value))
                {
                    this._AdjustHoursToLeave = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceHours", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> BalanceHours
        {
            get
            {
                return this._BalanceHours;
            }
            set
            {
                if ((this._BalanceHours != value))
                {
                    this._BalanceHours = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLeaves", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> BalanceLeaves
        {
            get
            {
                return this._BalanceLeaves;
            }
            set
            {
                if ((this._BalanceLeaves != value))
                {
                    this._BalanceLeaves = value;
                }
            }
        }
        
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                return this._UpdateDate;
            }
            set
            {
                if ((this._UpdateDate != value))
                {
                    this._UpdateDate = value;
                }
            }
        }
        
        
        /// <summary>
        /// NVarChar(50) limits the code to 50 characters in the database; the string property
        /// itself checks no length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZEmployeeCode", DbType="NVarChar(50)")]
        public string ZZEmployeeCode
        {
            get
            {
                return this._ZZEmployeeCode;
            }
            set
            {
                // String inequality compares contents, so an equal string from another instance is
                // not stored again, while null and an empty string count as different.
                if ((this._ZZEmployeeCode != value))
                {
                    this._ZZEmployeeCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZEmployeeName", DbType="NVarChar(50)")]
        public string ZZEmployeeName
        {
            get
            {
                return this._ZZEmployeeName;
            }
            set
            {
                if ((this._ZZEmployeeName != value))
                {
                    this._ZZEmployeeName = value;
                }
            }
        }
        
        /// <summary>
        /// Extra hours as text of up to 63 characters, read from the database next to the integer
        /// ExtraHours; nothing in this class converts between the two.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZExtraHours", DbType="NVarChar(63)")]
        public string ZZExtraHours
        {
            get
            {
                return this._ZZExtraHours;
            }
            set
            {
                if ((this._ZZExtraHours != value))
                {
                    this._ZZExtraHours = value;
                }
            }
        }
        
        /// <summary>
        /// Same arrangement as ZZExtraHours, here paired with the integer LackHours.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZLackHours", DbType="NVarChar(63)")]
        public string ZZLackHours
        {
            get
            {
                return this._ZZLackHours;
            }
            set
            {
                if ((this._ZZLackHours != value))
                {
                    this._ZZLackHours = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLeaves", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> CreditLeaves
        {
            get
            {
                return this._CreditLeaves;
            }
            set
            {
                if ((this._CreditLeaves != value))
                {
                    this._CreditLeaves = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustPlusMinusLeave", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> AdjustPlusMinusLeave
        {
            get
            {
                return this._AdjustPlusMinusLeave;
            }
            set
            {
                if ((this._AdjustPlusMinusLeave != value))
                {
                    this._AdjustPlusMinusLeave = value;
                }
            }
        }
        
        /// <summary>
        /// A total supplied by the database row; this class does not add up the other leave columns
        /// to produce it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZTotalLeaves", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> ZZTotalLeaves
        {
            get
            {
                return this._ZZTotalLeaves;
            }
            set
            {
                if ((this._ZZTotalLeaves != value))
                {
                    this._ZZTotalLeaves = value;
                }
            }
        }
    }
}
