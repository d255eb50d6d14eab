/*
 * Carries one row of a pay code with a nullable start and end time, mapped by column name only and
 * tied to no table.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// Lacking a TableAttribute, it cannot back a Table&lt;T&gt;; LINQ to SQL fills it only as the
    /// element type of a direct query or function result whose columns are PayCode, InStartTime and
    /// OutEndTime.
    /// </summary>
    public class dbmlBaseThumbEntry
    {
        public dbmlBaseThumbEntry()
        {
        }

        private string _PayCode;

        private System.Nullable<System.DateTime> _InStartTime;

        private System.Nullable<System.DateTime> _OutEndTime;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayCode", DbType="NVarChar(50)")]
        public string PayCode
        {
            get
            {
                return this._PayCode;
            }
            set
            {
                if ((this._PayCode != value))
                {
                    this._PayCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InStartTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> InStartTime
        {
            get
            {
                return this._InStartTime;
            }
            set
            {
                // The lifted != treats two nulls as equal, so assigning null over null stores
                // nothing; the check has no other effect because no change event is raised.
                if ((this._InStartTime != value))
                {
                    this._InStartTime = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutEndTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutEndTime
        {
            get
            {
                return this._OutEndTime;
            }
            set
            {
                if ((this._OutEndTime != value))
                {
                    this._OutEndTime = value;
                }
            }
        }
    }
}
