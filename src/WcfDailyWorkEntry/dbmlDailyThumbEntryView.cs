/*
 * Maps rows of [Transaction].DailyThumbEntryView: one thumb entry per key with the employee, the
 * entry date, in and out times, personal minutes out, an attendance type id and a remark, plus
 * three ZZ text columns. Each property wraps a private field that LINQ to SQL fills directly
 * through Storage, and each setter stores a value only when it differs. No column is a primary
 * key, so the mapping is read-only for SubmitChanges.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// The bracketed name, schema included, is used as written in the generated SQL, and LINQ to
    /// SQL reads the view like a table.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].DailyThumbEntryView")]
    public class dbmlDailyThumbEntryView
    {
        public dbmlDailyThumbEntryView()
        {
        }

        /// <summary>
        /// Only this key is non-nullable; every other field is Nullable&lt;T&gt; or a string, so a
        /// NULL in those columns loads as null.
        /// </summary>
        private int _DailyThumbEntryKey;

        private System.Nullable<int> _EmployeeId;

        private System.Nullable<System.DateTime> _EntryDate;

        private System.Nullable<System.DateTime> _InTime;

        private System.Nullable<System.DateTime> _OutTime;

        private System.Nullable<int> _OutPersonalMinutes;

        private System.Nullable<int> _AttendanceTypePropId;

        private string _Remark;

        private string _ZZEmployeeCode;

        private string _ZZEmployeeName;

        private string _ZZAttendanceType;

        /// <summary>
        /// DbType is what CreateDatabase would emit for this column; the setter itself checks
        /// nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DailyThumbEntryKey", DbType="Int NOT NULL")]
        public int DailyThumbEntryKey
        {
            get
            {
                return this._DailyThumbEntryKey;
            }
            set
            {
                if ((this._DailyThumbEntryKey != value))
                {
                    this._DailyThumbEntryKey = value;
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> EntryDate
        {
            get
            {
                return this._EntryDate;
            }
            set
            {
                if ((this._EntryDate != value))
                {
                    this._EntryDate = value;
                }
            }
        }
        
        /// <summary>
        /// InTime and OutTime are separate nullable values; nothing here relates them to EntryDate
        /// or to each other, so either may be null on its own.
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
                // The lifted != compares HasValue and value, so assigning the same DateTime is
                // skipped and null over null is skipped too.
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
        /// A plain count of minutes with no unit conversion in the class; null means the column was
        /// NULL, not zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutPersonalMinutes", DbType="Int")]
        public System.Nullable<int> OutPersonalMinutes
        {
            get
            {
                return this._OutPersonalMinutes;
            }
            set
            {
                if ((this._OutPersonalMinutes != value))
                {
                    this._OutPersonalMinutes = value;
                }
            }
        }
        
        /// <summary>
        /// Holds only the id; the matching text arrives separately in ZZAttendanceType and the
        /// class never keeps the two in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttendanceTypePropId", DbType="Int")]
        public System.Nullable<int> AttendanceTypePropId
        {
            get
            {
                return this._AttendanceTypePropId;
            }
            set
            {
                if ((this._AttendanceTypePropId != value))
                {
                    this._AttendanceTypePropId = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(200) is not enforced here; a longer string assigned in code is kept whole.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remark", DbType="NVarChar(200)")]
        public string Remark
        {
            get
            {
                return this._Remark;
            }
            set
            {
                if ((this._Remark != value))
                {
                    this._Remark = value;
                }
            }
        }
        
        /// <summary>
        /// ZZEmployeeCode and ZZEmployeeName come from the view alongside EmployeeId; setting them
        /// changes only this object.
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
                if ((this._ZZEmployeeCode != value))
                {
                    this._ZZEmployeeCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZEmployeeName", DbType="NVarChar(100)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZAttendanceType", DbType="NVarChar(50)")]
        public string ZZAttendanceType
        {
            get
            {
                return this._ZZAttendanceType;
            }
            set
            {
                if ((this._ZZAttendanceType != value))
                {
                    this._ZZAttendanceType = value;
                }
            }
        }
    }
}
