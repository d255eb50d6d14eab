/*
 * Maps rows of [Transaction].DailyThumbEntry to their single integer key, with no other columns
 * loaded.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].DailyThumbEntry")]
    public class dbmlDailyThumbEntry
    {
        public dbmlDailyThumbEntry()
        {
        }

        private int _DailyThumbEntryKey;

        /// <summary>
        /// "Int NOT NULL" matches the non-nullable int; a NULL read from this column cannot be
        /// stored and makes materialization throw.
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
    }
}
