/*
 * Maps rows of [Master].EmployeeLoginView to an employee id, name, login name, password and a
 * nullable date, with setters that store only changed values.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// No column is marked as primary key, so this view's rows are loaded but never submitted back
    /// through LINQ to SQL.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].EmployeeLoginView")]
    public class dbmlEmployeeLoginView
    {
        public dbmlEmployeeLoginView()
        {
        }

        /// <summary>
        /// Non-nullable key; a fresh instance holds 0 until a row or code sets it.
        /// </summary>
        private int _EmployeeId;

        private string _EmployeeName;

        private string _EmployeeLoginName;

        private string _Password;

        private System.Nullable<System.DateTime> _Date;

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
        
        /// <summary>
        /// The login name is a plain NVarChar(50) string; the class does no trimming or case
        /// folding, so comparisons on it follow the query or the database collation.
        /// </summary>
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
        
        /// <summary>
        /// Stored as received from the column, up to NVarChar(200); the class does not transform
        /// the value.
        /// </summary>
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
        
        /// <summary>
        /// Nullable, so a NULL column loads as null rather than DateTime.MinValue.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime")]
        public System.Nullable<System.DateTime> Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                if ((this._Date != value))
                {
                    this._Date = value;
                }
            }
        }
    }
}
