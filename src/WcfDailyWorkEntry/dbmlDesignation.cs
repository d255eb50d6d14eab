/*
 * Maps rows of [Master].Designation to an id and a name.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// With no primary key column, LINQ to SQL loads these rows but cannot submit changes for them.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].Designation")]
    public class dbmlDesignation
    {
        public dbmlDesignation()
        {
        }

        private int _DesignationId;

        private string _DesignationName;

        /// <summary>
        /// Storage names _DesignationId, so loading writes the field directly and the setter runs
        /// only when code assigns the property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesignationId", DbType="Int NOT NULL")]
        public int DesignationId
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
        /// NVarChar(100) matches the length of ZZDesignationName in dbmlEmployeeView.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DesignationName", DbType="NVarChar(100)")]
        public string DesignationName
        {
            get
            {
                return this._DesignationName;
            }
            set
            {
                if ((this._DesignationName != value))
                {
                    this._DesignationName = value;
                }
            }
        }
    }
}
