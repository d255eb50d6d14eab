/*
 * Maps rows of [Master].Client to an id and name pair, with one setter per column that stores only
 * a changed value.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// No column sets IsPrimaryKey, so LINQ to SQL treats this class as read-only and SubmitChanges
    /// cannot insert, update or delete through it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].Client")]
    public class dbmlClient
    {
        public dbmlClient()
        {
        }

        private int _ClientId;

        private string _ClientName;

        /// <summary>
        /// Storage lets LINQ to SQL write _ClientId directly when loading, skipping the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientId", DbType="Int NOT NULL")]
        public int ClientId
        {
            get
            {
                return this._ClientId;
            }
            set
            {
                if ((this._ClientId != value))
                {
                    this._ClientId = value;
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
    }
}
