/*
 * LINQ to SQL reads rows of [Master].Property into this class, writing each column directly into
 * the private field named by its Storage setting. The properties only read and write those fields,
 * and a setter skips a value equal to the current one.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].Property")]
    public class dbmlProperty
    {
        public dbmlProperty()
        {
        }

        private int _PropertyId;

        /// <summary>
        /// Nullable because the Int column allows NULL, whereas PropertyId's column is NOT NULL.
        /// </summary>
        private System.Nullable<int> _PropertyTypeId;

        private string _PropertyType;

        private string _PropertyName;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyId", DbType="Int NOT NULL")]
        public int PropertyId
        {
            get
            {
                return this._PropertyId;
            }
            set
            {
                if ((this._PropertyId != value))
                {
                    this._PropertyId = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyTypeId", DbType="Int")]
        public System.Nullable<int> PropertyTypeId
        {
            get
            {
                return this._PropertyTypeId;
            }
            set
            {
                if ((this._PropertyTypeId != value))
                {
                    this._PropertyTypeId = value;
                }
            }
        }
        
        /// <summary>
        /// Declared NVarChar(50), so the column holds at most 50 characters, the same limit as
        /// PropertyName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyType", DbType="NVarChar(50)")]
        public string PropertyType
        {
            get
            {
                return this._PropertyType;
            }
            set
            {
                if ((this._PropertyType != value))
                {
                    this._PropertyType = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PropertyName", DbType="NVarChar(50)")]
        public string PropertyName
        {
            get
            {
                return this._PropertyName;
            }
            set
            {
                // String != compares by ordinal value, so a change only in letter case, such as
                // "Flat" to "FLAT", still counts as different and is assigned.
                if ((this._PropertyName != value))
                {
                    this._PropertyName = value;
                }
            }
        }
    }
}
