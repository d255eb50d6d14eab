/*
 * Maps one row of the [Transaction].AttendanceRegister table for LINQ to SQL, holding an
 * employee's monthly leave and hour figures as nullable columns around a non-null integer key.
 * Every property setter follows the same path: it compares the new value with the stored field
 * and, only on a real change, raises PropertyChanging, assigns the field, then raises
 * PropertyChanged with the property's name. Those events let a DataContext that tracks this object
 * learn of edits before SubmitChanges writes them back. Writing the private fields directly skips
 * both events.
 */
namespace WcfDailyWorkEntry {
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The Name holds both schema and table, so queries for this type target the Transaction schema
    /// rather than the default one.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].AttendanceRegister")]
    public class dbmlAttendanceRegister : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        public dbmlAttendanceRegister()
        {
        }

        /// <summary>
        /// Backing fields named by each ColumnAttribute's Storage value; LINQ to SQL reads and
        /// writes these fields directly when it materialises a row, so loading from the database
        /// goes around the setters and raises no change events.
        /// </summary>
        private int _AttendanceRegisterKey;

        /// <summary>
        /// Every column but the key is Nullable, so a database NULL loads as null rather than as 0
        /// or a default DateTime.
        /// </summary>
        private System.Nullable<int> _EmployeeId;

        private System.Nullable<System.DateTime> _RegisterMonth;

        private System.Nullable<decimal> _OpeningLeaves;

        private System.Nullable<decimal> _LeaveTaken;

        private System.Nullable<decimal> _ExtraWorkingDays;

        private System.Nullable<int> _ExtraHours;

        private System.Nullable<int> _LackHours;

        private System.Nullable<decimal> _AdjustHoursToLeave;

        private System.Nullable<decimal> _BalanceHours;

        private System.Nullable<decimal> _BalanceLeaves;

        private System.Nullable<int> _UpdateId;

        private System.Nullable<System.DateTime> _UpdateDate;

        private System.Nullable<decimal> _CreditLeaves;

        private System.Nullable<decimal> _AdjustPlusMinusLeave;

        private System.Nullable<int> _SaturdayOff;

        /// <summary>
        /// Only this column is flagged IsPrimaryKey, so the DataContext tracks each object's
        /// identity by this value. Because it is not marked IsDbGenerated, an insert sends whatever
        /// value the object holds, which is 0 if it was never set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttendanceRegisterKey", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int AttendanceRegisterKey
        {
            get
            {
                return this._AttendanceRegisterKey;
            }
            set
            {
                // Skipping equal values keeps a no-op assignment from raising events; for example,
                // setting AttendanceRegisterKey to 5 when it already holds 5 does nothing at all.
                if ((this._AttendanceRegisterKey != value))
                {
                    // Raised before the field is overwritten, so a listener such as a change
                    // tracker can still see the old value.
                    this.SendPropertyChanging();
                    this._AttendanceRegisterKey = value;
                    this.SendPropertyChanged("AttendanceRegisterKey");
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
                // The Nullable comparison is lifted: null against null counts as equal and is
                // skipped, while null against 0 counts as different, so clearing a value to null
                // does raise both events.
                if ((this._EmployeeId != value))
                {
                    this.SendPropertyChanging();
                    this._EmployeeId = value;
                    this.SendPropertyChanged("EmployeeId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterMonth", DbType="DateTime")]
        public System.Nullable<System.DateTime> RegisterMonth
        {
            get
            {
                return this._RegisterMonth;
            }
            set
            {
                if ((this._RegisterMonth != value))
                {
                    this.SendPropertyChanging();
                    this._RegisterMonth = value;
                    this.SendPropertyChanged("RegisterMonth");
                }
            }
        }
        
        /// <summary>
        /// Decimal(18,2) keeps two decimal places in the column, so a value such as 1.375 set here
        /// can read back differently after a save and reload.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningLeaves", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> OpeningLeaves
        {
            get
            {
                return this._OpeningLeaves;
            }
            set
            {
                if ((this._OpeningLeaves != value))
                {
                    this.SendPropertyChanging();
                    this._OpeningLeaves = value;
                    this.SendPropertyChanged("OpeningLeaves");
                }
            }
        }
        
        /// <summary>
        /// LeaveTaken and the other leave columns are separate stored values; this class computes
        /// none of them from the others.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveTaken", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> LeaveTaken
        {
            get
            {
                return this._LeaveTaken;
            }
            set
            {
                if ((this._LeaveTaken != value))
                {
                    this.SendPropertyChanging();
                    this._LeaveTaken = value;
                    this.SendPropertyChanged("LeaveTaken");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraWorkingDays", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> ExtraWorkingDays
        {
            get
            {
                return this._ExtraWorkingDays;
            }
            set
            {
                if ((this._ExtraWorkingDays != value))
                {
                    this.SendPropertyChanging();
                    this._ExtraWorkingDays = value;
                    this.SendPropertyChanged("ExtraWorkingDays");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraHours", DbType="Int")]
        public System.Nullable<int> ExtraHours
        {
            get
            {
                return this._ExtraHours;
            }
            set
            {
                if ((this._ExtraHours != value))
                {
                    this.SendPropertyChanging();
                    this._ExtraHours = value;
                    this.SendPropertyChanged("ExtraHours");
                }
            }
        }
        
        /// <summary>
        /// LackHours is a whole-number Int column like ExtraHours, while AdjustHoursToLeave and
        /// BalanceHours are Decimal(18,2).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LackHours", DbType="Int")]
        public System.Nullable<int> LackHours
        {
            get
            {
                return this._LackHours;
            }
            set
            {
                if ((this._LackHours != value))
                {
                    this.SendPropertyChanging();
                    this._LackHours = value;
                    this.SendPropertyChanged("LackHours");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustHoursToLeave", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> AdjustHoursToLeave
        {
            get
            {
                return this._AdjustHoursToLeave;
            }
            set
            {
                if ((this._AdjustHoursToLeave != value))
                {
                    this.SendPropertyChanging();
                    this._AdjustHoursToLeave = value;
                    this.SendPropertyChanged("AdjustHoursToLeave");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceHours", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> BalanceHours
        {
            get
            {
                return this._BalanceHours;
            }
            set
            {
                if ((this._BalanceHours != value))
                {
                    this.SendPropertyChanging();
                    this._BalanceHours = value;
                    this.SendPropertyChanged("BalanceHours");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLeaves", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> BalanceLeaves
        {
            get
            {
                return this._BalanceLeaves;
            }
            set
            {
                if ((this._BalanceLeaves != value))
                {
                    this.SendPropertyChanging();
                    this._BalanceLeaves = value;
                    this.SendPropertyChanged("BalanceLeaves");
                }
            }
        }
        
        /// <summary>
        /// Nothing in this class fills UpdateId or UpdateDate automatically; callers must assign
        /// them like any other column.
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
                    this.SendPropertyChanging();
                    this._UpdateId = value;
                    this.SendPropertyChanged("UpdateId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                return this._UpdateDate;
            }
            set
            {
                if ((this._UpdateDate != value))
                {
                    this.SendPropertyChanging();
                    this._UpdateDate = value;
                    this.SendPropertyChanged("UpdateDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLeaves", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> CreditLeaves
        {
            get
            {
                return this._CreditLeaves;
            }
            set
            {
                if ((this._CreditLeaves != value))
                {
                    this.SendPropertyChanging();
                    this._CreditLeaves = value;
                    this.SendPropertyChanged("CreditLeaves");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustPlusMinusLeave", DbType="Decimal(18,2)")]
        public System.Nullable<decimal> AdjustPlusMinusLeave
        {
            get
            {
                return this._AdjustPlusMinusLeave;
            }
            set
            {
                if ((this._AdjustPlusMinusLeave != value))
                {
                    this.SendPropertyChanging();
                    this._AdjustPlusMinusLeave = value;
                    this.SendPropertyChanged("AdjustPlusMinusLeave");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaturdayOff", DbType="Int")]
        public System.Nullable<int> SaturdayOff
        {
            get
            {
                return this._SaturdayOff;
            }
            set
            {
                if ((this._SaturdayOff != value))
                {
                    this.SendPropertyChanging();
                    this._SaturdayOff = value;
                    this.SendPropertyChanged("SaturdayOff");
                }
            }
        }
        
        /// <summary>
        /// Part of INotifyPropertyChanging. Subscribers receive a shared args object whose property
        /// name is empty, so they learn that some property is about to change but not which one.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Part of INotifyPropertyChanged; unlike the changing event, each raise names the property
        /// that has just changed.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Called by every setter before the assignment, and does nothing when no handler is
        /// attached; being virtual, a subclass can override what happens before each write.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Builds new args on each call from the name the setter passes. The setters pass literal
        /// strings, so renaming a property means updating its string as well, or listeners will see
        /// the old name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// One static instance, reused by every PropertyChanging raise on every object, since its
        /// content never varies.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
    }
}
