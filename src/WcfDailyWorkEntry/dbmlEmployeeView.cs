/*
 * Maps rows of [Master].EmployeeView: identity and login columns, a thumb code, a designation id,
 * three dates with a nullable active flag and an update id, and four ZZ text columns. Each
 * property wraps a private field that LINQ to SQL fills directly through Storage, and each setter
 * stores a value only when it differs from the current one. No column is a primary key, so rows
 * are read but not submitted back.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// The name includes the schema in brackets and is used as written in generated SQL.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].EmployeeView")]
    public class dbmlEmployeeView
    {
        public dbmlEmployeeView()
        {
        }

        /// <summary>
        /// EmployeeId is the one non-nullable column, so every other field loads NULL as null; a
        /// NULL id makes loading throw.
        /// </summary>
        private int _EmployeeId;

        private string _EmployeeCode;

        private string _EmployeeName;

        private string _EmployeeLoginName;

        /// <summary>
        /// Held as loaded, up to NVarChar(200); the setter applies no transformation.
        /// </summary>
        private string _Password;

        /// <summary>
        /// Also mapped by dbmlEmployee with the same NVarChar(50) type, so both classes read the
        /// same shape of value.
        /// </summary>
        private string _EmployeeThumbCode;

        /// <summary>
        /// Only the id is a column; the name comes in separately as ZZDesignationName and the two
        /// are not kept in step.
        /// </summary>
        private System.Nullable<int> _DesignationId;

        private System.Nullable<System.DateTime> _DOJ;

        private System.Nullable<System.DateTime> _DOB;

        private System.Nullable<System.DateTime> _EndDate;

        private System.Nullable<bool> _ActiveStatus;

        private System.Nullable<int> _UpdateId;

        private string _ZZDesignationName;

        private string _ZZDOJ;

        private string _ZZDOB;

        private string _ZZEndDate;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL")]
        public int EmployeeId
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
        /// EmployeeCode is separate from EmployeeThumbCode; the class links them in no way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeCode", DbType="NVarChar(50)")]
        public string EmployeeCode
        {
            get
            {
                return this._EmployeeCode;
            }
            set
            {
                if ((this._EmployeeCode != value))
                {
                    this._EmployeeCode = value;
                }
            }
        }
        
        /// <summary>
        /// EmployeeName and EmployeeLoginName repeat columns of dbmlEmployeeLoginView with the same
        /// types.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeLoginName", DbType="NVarChar(50)")]
        public string EmployeeLoginName
        {
            get
            {
                return this._EmployeeLoginName;
            }
            set
            {
                if ((this._EmployeeLoginName != value))
                {
                    this._EmployeeLoginName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(200)")]
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this._Password = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeThumbCode", DbType="NVarChar(50)")]
        public string EmployeeThumbCode
        {
            get
            {
                return this._EmployeeThumbCode;
            }
            set
            {
                if ((this._EmployeeThumbCode != value))
                {
                    this._EmployeeThumbCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesignationId", DbType="Int")]
        public System.Nullable<int> DesignationId
        {
            get
            {
                return this._DesignationId;
            }
            set
            {
                if ((this._DesignationId != value))
                {
                    this._DesignationId = value;
                }
            }
        }
        
        /// <summary>
        /// DOJ, DOB and EndDate hold the dates; ZZDOJ, ZZDOB and ZZEndDate are separate
        /// NVarChar(10) text columns the class never derives from them, so editing one leaves the
        /// other as loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOJ", DbType="DateTime")]
        public System.Nullable<System.DateTime> DOJ
        {
            get
            {
                return this._DOJ;
            }
            set
            {
                if ((this._DOJ != value))
                {
                    this._DOJ = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOB", DbType="DateTime")]
        public System.Nullable<System.DateTime> DOB
        {
            get
            {
                return this._DOB;
            }
            set
            {
                if ((this._DOB != value))
                {
                    this._DOB = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable, so a NULL column loads as null; SQL datetime stores no dates before 1753.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return this._EndDate;
            }
            set
            {
                if ((this._EndDate != value))
                {
                    this._EndDate = value;
                }
            }
        }
        
        /// <summary>
        /// Bit maps to bool; as Nullable&lt;bool&gt; it has three states, so test for true
        /// explicitly rather than for not false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveStatus", DbType="Bit")]
        public System.Nullable<bool> ActiveStatus
        {
            get
            {
                return this._ActiveStatus;
            }
            set
            {
                // The lifted != on bool? treats null and false as different, so switching between
                // them is stored.
                if ((this._ActiveStatus != value))
                {
                    this._ActiveStatus = value;
                }
            }
        }
        
        /// <summary>
        /// Held as a bare nullable int with no association declared.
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
        
        /// <summary>
        /// NVarChar(100), the same as DesignationName in dbmlDesignation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZDesignationName", DbType="NVarChar(100)")]
        public string ZZDesignationName
        {
            get
            {
                return this._ZZDesignationName;
            }
            set
            {
                if ((this._ZZDesignationName != value))
                {
                    this._ZZDesignationName = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(10) limits the column to ten characters; the class does not parse or validate
        /// the text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZDOJ", DbType="NVarChar(10)")]
        public string ZZDOJ
        {
            get
            {
                return this._ZZDOJ;
            }
            set
            {
                if ((this._ZZDOJ != value))
                {
                    this._ZZDOJ = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZDOB", DbType="NVarChar(10)")]
        public string ZZDOB
        {
            get
            {
                return this._ZZDOB;
            }
            set
            {
                // String != compares content, so reassigning equal text is skipped.
                if ((this._ZZDOB != value))
                {
                    this._ZZDOB = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZEndDate", DbType="NVarChar(10)")]
        public string ZZEndDate
        {
            get
            {
                return this._ZZEndDate;
            }
            set
            {
                if ((this._ZZEndDate != value))
                {
                    this._ZZEndDate = value;
                }
            }
        }
    }
}
