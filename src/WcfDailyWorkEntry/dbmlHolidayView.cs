/*
 * Maps rows of [Master].HolidayView to an id, a nullable holiday date, a name and a ZZ text form
 * of the date.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    /// <summary>
    /// No primary key column is marked, so LINQ to SQL reads these rows but cannot insert, update
    /// or delete through the class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Master].HolidayView")]
    public class dbmlHolidayView
    {
        public dbmlHolidayView()
        {
        }

        /// <summary>
        /// Non-nullable key; a NULL from the view makes loading throw.
        /// </summary>
        private int _HolidayId;

        private System.Nullable<System.DateTime> _HolidayDate;

        private string _HolidayName;

        private string _ZZHolidayDate;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HolidayId", DbType="Int NOT NULL")]
        public int HolidayId
        {
            get
            {
                return this._HolidayId;
            }
            set
            {
                if ((this._HolidayId != value))
                {
                    this._HolidayId = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable DateTime, so a row without a date loads as null; the lifted != in the setter
        /// treats null over null as unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HolidayDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> HolidayDate
        {
            get
            {
                return this._HolidayDate;
            }
            set
            {
                if ((this._HolidayDate != value))
                {
                    this._HolidayDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HolidayName", DbType="NVarChar(100)")]
        public string HolidayName
        {
            get
            {
                return this._HolidayName;
            }
            set
            {
                if ((this._HolidayName != value))
                {
                    this._HolidayName = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(10) text held apart from HolidayDate; the class never fills one from the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZHolidayDate", DbType="NVarChar(10)")]
        public string ZZHolidayDate
        {
            get
            {
                return this._ZZHolidayDate;
            }
            set
            {
                if ((this._ZZHolidayDate != value))
                {
                    this._ZZHolidayDate = value;
                }
            }
        }
    }
}
