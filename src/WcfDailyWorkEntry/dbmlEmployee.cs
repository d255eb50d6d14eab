/*
 * Maps rows of [Master].Employee to the employee id and the thumb code only.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// Only two columns are mapped, so queries on this class select those two; no primary key is
    /// marked, leaving it read-only for SubmitChanges.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].Employee")]
    public class dbmlEmployee
    {
        public dbmlEmployee()
        {
        }

        private int _EmployeeId;

        private string _EmployeeThumbCode;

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
        /// Same NVarChar(50) type as EmployeeThumbCode in dbmlEmployeeView; a null code loads as
        /// null.
        /// </summary>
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
    }
}
