#pragma warning disable 1591

namespace WcfDailyWorkEntry
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].AttendanceRegisterView")]
	public partial class dbmlAttendanceRegisterV
	{
		
		private int _AttendanceRegisterKey;
		
		private System.Nullable<int> _EmployeeId;
		
		private System.Nullable<System.DateTime> _RegisterMonth;
		
		private System.Nullable<decimal> _OpeningLeaves;
		
		private System.Nullable<decimal> _LeaveTaken;
		
		private System.Nullable<decimal> _ExtraWorkingDays;
		
		private System.Nullable<decimal> _ExtraHours;
		
		private System.Nullable<decimal> _LackHours;
		
		private System.Nullable<decimal> _AdjustHoursToLeave;
		
		private System.Nullable<decimal> _BalanceHours;
		
		private System.Nullable<decimal> _BalanceLeaves;
		
		private System.Nullable<int> _UpdateId;
		
		private System.Nullable<System.DateTime> _UpdateDate;
		
		private string _ZZEmployeeCode;
		
		private string _ZZEmployeeName;
			
		private string _ZZExtraHours;
		
		private string _ZZLackHours;
		
		private System.Nullable<decimal> _CreditLeaves;
		
		private System.Nullable<decimal> _AdjustPlusMinusLeave;
		
		private System.Nullable<decimal> _ZZTotalLeaves;
		
		private int _SaturdayOff;
		public dbmlAttendanceRegisterV()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttendanceRegisterKey", DbType="Int NOT NULL")]
		public int AttendanceRegisterKey
		{
			get
			{
				return this._AttendanceRegisterKey;
			}
			set
			{
				if ((this._AttendanceRegisterKey != value))
				{
					this._AttendanceRegisterKey = value;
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
				if ((this._EmployeeId != value))
				{
					this._EmployeeId = value;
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
					this._RegisterMonth = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningLeaves", DbType="decimal (System.Decimal)")]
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
					this._OpeningLeaves = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveTaken", DbType="decimal (System.Decimal)")]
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
					this._LeaveTaken = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraWorkingDays", DbType="decimal (System.Decimal)")]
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
					this._ExtraWorkingDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraHours", DbType="decimal (System.Decimal)")]
		public System.Nullable<decimal> ExtraHours
		{
			get
			{
				return this._ExtraHours;
			}
			set
			{
				if ((this._ExtraHours != value))
				{
					this._ExtraHours = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LackHours", DbType="decimal (System.Decimal)")]
		public System.Nullable<decimal> LackHours
		{
			get
			{
				return this._LackHours;
			}
			set
			{
				if ((this._LackHours != value))
				{
					this._LackHours = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustHoursToLeave", DbType="decimal (System.Decimal)")]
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
					this._AdjustHoursToLeave = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceHours", DbType="decimal (System.Decimal)")]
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
					this._BalanceHours = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLeaves", DbType="decimal (System.Decimal)")]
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
					this._BalanceLeaves = value;
				}
			}
		}
		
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
					this._UpdateDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZEmployeeCode", DbType="NVarChar(50)")]
		public string ZZEmployeeCode
		{
			get
			{
				return this._ZZEmployeeCode;
			}
			set
			{
				if ((this._ZZEmployeeCode != value))
				{
					this._ZZEmployeeCode = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZEmployeeName", DbType="NVarChar(50)")]
		public string ZZEmployeeName
		{
			get
			{
				return this._ZZEmployeeName;
			}
			set
			{
				if ((this._ZZEmployeeName != value))
				{
					this._ZZEmployeeName = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZExtraHours", DbType="NVarChar(63)")]
		public string ZZExtraHours
		{
			get
			{
				return this._ZZExtraHours;
			}
			set
			{
				if ((this._ZZExtraHours != value))
				{
					this._ZZExtraHours = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZLackHours", DbType="NVarChar(63)")]
		public string ZZLackHours
		{
			get
			{
				return this._ZZLackHours;
			}
			set
			{
				if ((this._ZZLackHours != value))
				{
					this._ZZLackHours = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLeaves", DbType="decimal (System.Decimal)")]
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
					this._CreditLeaves = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustPlusMinusLeave", DbType="decimal (System.Decimal)")]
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
					this._AdjustPlusMinusLeave = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZZTotalLeaves", DbType="decimal (System.Decimal)")]
		public System.Nullable<decimal> ZZTotalLeaves
		{
			get
			{
				return this._ZZTotalLeaves;
			}
			set
			{
				if ((this._ZZTotalLeaves != value))
				{
					this._ZZTotalLeaves = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaturdayOff", DbType="int")]
		public int SaturdayOff
		{
			get
			{
				return this._SaturdayOff;
			}
			set
			{
				if ((this._SaturdayOff != value))
				{
					this._SaturdayOff = value;
				}
			}
		}
	}
	[global::System.Data.Linq.Mapping.TableAttribute(Name="[Transaction].AttendanceRegister")]
	public partial class dbmlAttendanceReg : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AttendanceRegisterKey;
		
		private System.Nullable<int> _EmployeeId;
		
		private System.Nullable<System.DateTime> _RegisterMonth;
		
		private System.Nullable<decimal> _OpeningLeaves;
		
		private System.Nullable<decimal> _LeaveTaken;
		
		private System.Nullable<decimal> _ExtraWorkingDays;
		
		private System.Nullable<decimal> _ExtraHours;
		
		private System.Nullable<decimal> _LackHours;
		
		private System.Nullable<decimal> _AdjustHoursToLeave;
		
		private System.Nullable<decimal> _BalanceHours;
		
		private System.Nullable<decimal> _BalanceLeaves;
		
		private System.Nullable<int> _UpdateId;
		
		private System.Nullable<System.DateTime> _UpdateDate;
		
		private System.Nullable<decimal> _CreditLeaves;
		
		private System.Nullable<decimal> _AdjustPlusMinusLeave;

        private int _SaturdayOff;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnAttendanceRegisterKeyChanging(int value);
    partial void OnAttendanceRegisterKeyChanged();
    partial void OnEmployeeIdChanging(System.Nullable<int> value);
    partial void OnEmployeeIdChanged();
    partial void OnRegisterMonthChanging(System.Nullable<System.DateTime> value);
    partial void OnRegisterMonthChanged();
    partial void OnOpeningLeavesChanging(System.Nullable<decimal> value);
    partial void OnOpeningLeavesChanged();
    partial void OnLeaveTakenChanging(System.Nullable<decimal> value);
    partial void OnLeaveTakenChanged();
    partial void OnExtraWorkingDaysChanging(System.Nullable<decimal> value);
    partial void OnExtraWorkingDaysChanged();
    partial void OnExtraHoursChanging(System.Nullable<decimal> value);
    partial void OnExtraHoursChanged();
    partial void OnLackHoursChanging(System.Nullable<decimal> value);
    partial void OnLackHoursChanged();
    partial void OnAdjustHoursToLeaveChanging(System.Nullable<decimal> value);
    partial void OnAdjustHoursToLeaveChanged();
    partial void OnBalanceHoursChanging(System.Nullable<decimal> value);
    partial void OnBalanceHoursChanged();
    partial void OnBalanceLeavesChanging(System.Nullable<decimal> value);
    partial void OnBalanceLeavesChanged();
    partial void OnUpdateIdChanging(System.Nullable<int> value);
    partial void OnUpdateIdChanged();
    partial void OnUpdateDateChanging(System.Nullable<System.DateTime> value);
    partial void OnUpdateDateChanged();
    partial void OnCreditLeavesChanging(System.Nullable<decimal> value);
    partial void OnCreditLeavesChanged();
    partial void OnAdjustPlusMinusLeaveChanging(System.Nullable<decimal> value);
    partial void OnAdjustPlusMinusLeaveChanged();
    partial void OnSaturdayOffChanging(int value);
    partial void OnSaturdayOffChanged();
    #endregion

		public dbmlAttendanceReg()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AttendanceRegisterKey", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int AttendanceRegisterKey
		{
			get
			{
				return this._AttendanceRegisterKey;
			}
			set
			{
				if ((this._AttendanceRegisterKey != value))
				{
					this.OnAttendanceRegisterKeyChanging(value);
					this.SendPropertyChanging();
					this._AttendanceRegisterKey = value;
					this.SendPropertyChanged("AttendanceRegisterKey");
					this.OnAttendanceRegisterKeyChanged();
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
				if ((this._EmployeeId != value))
				{
					this.OnEmployeeIdChanging(value);
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
					this.OnEmployeeIdChanged();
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
					this.OnRegisterMonthChanging(value);
					this.SendPropertyChanging();
					this._RegisterMonth = value;
					this.SendPropertyChanged("RegisterMonth");
					this.OnRegisterMonthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpeningLeaves", DbType="decimal (System.Decimal)")]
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
					this.OnOpeningLeavesChanging(value);
					this.SendPropertyChanging();
					this._OpeningLeaves = value;
					this.SendPropertyChanged("OpeningLeaves");
					this.OnOpeningLeavesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LeaveTaken", DbType="decimal (System.Decimal)")]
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
					this.OnLeaveTakenChanging(value);
					this.SendPropertyChanging();
					this._LeaveTaken = value;
					this.SendPropertyChanged("LeaveTaken");
					this.OnLeaveTakenChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraWorkingDays", DbType="decimal (System.Decimal)")]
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
					this.OnExtraWorkingDaysChanging(value);
					this.SendPropertyChanging();
					this._ExtraWorkingDays = value;
					this.SendPropertyChanged("ExtraWorkingDays");
					this.OnExtraWorkingDaysChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraHours", DbType="decimal (System.Decimal)")]
		public System.Nullable<decimal> ExtraHours
		{
			get
			{
				return this._ExtraHours;
			}
			set
			{
				if ((this._ExtraHours != value))
				{
					this.OnExtraHoursChanging(value);
					this.SendPropertyChanging();
					this._ExtraHours = value;
					this.SendPropertyChanged("ExtraHours");
					this.OnExtraHoursChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LackHours", DbType="decimal (System.Decimal)")]
		public System.Nullable<decimal> LackHours
		{
			get
			{
				return this._LackHours;
			}
			set
			{
				if ((this._LackHours != value))
				{
					this.OnLackHoursChanging(value);
					this.SendPropertyChanging();
					this._LackHours = value;
					this.SendPropertyChanged("LackHours");
					this.OnLackHoursChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustHoursToLeave", DbType="decimal (System.Decimal)")]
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
					this.OnAdjustHoursToLeaveChanging(value);
					this.SendPropertyChanging();
					this._AdjustHoursToLeave = value;
					this.SendPropertyChanged("AdjustHoursToLeave");
					this.OnAdjustHoursToLeaveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceHours", DbType="decimal (System.Decimal)")]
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
					this.OnBalanceHoursChanging(value);
					this.SendPropertyChanging();
					this._BalanceHours = value;
					this.SendPropertyChanged("BalanceHours");
					this.OnBalanceHoursChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceLeaves", DbType="decimal (System.Decimal)")]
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
					this.OnBalanceLeavesChanging(value);
					this.SendPropertyChanging();
					this._BalanceLeaves = value;
					this.SendPropertyChanged("BalanceLeaves");
					this.OnBalanceLeavesChanged();
				}
			}
		}
		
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
					this.OnUpdateIdChanging(value);
					this.SendPropertyChanging();
					this._UpdateId = value;
					this.SendPropertyChanged("UpdateId");
					this.OnUpdateIdChanged();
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
					this.OnUpdateDateChanging(value);
					this.SendPropertyChanging();
					this._UpdateDate = value;
					this.SendPropertyChanged("UpdateDate");
					this.OnUpdateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditLeaves", DbType="decimal (System.Decimal)")]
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
					this.OnCreditLeavesChanging(value);
					this.SendPropertyChanging();
					this._CreditLeaves = value;
					this.SendPropertyChanged("CreditLeaves");
					this.OnCreditLeavesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustPlusMinusLeave", DbType="decimal (System.Decimal)")]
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
					this.OnAdjustPlusMinusLeaveChanging(value);
					this.SendPropertyChanging();
					this._AdjustPlusMinusLeave = value;
					this.SendPropertyChanged("AdjustPlusMinusLeave");
					this.OnAdjustPlusMinusLeaveChanged();
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaturdayOff", DbType="int (System.Int32)")]
		public int SaturdayOff
		{
			get
			{
				return this._SaturdayOff;
			}
			set
			{
				if ((this._SaturdayOff != value))
				{
					this.OnSaturdayOffChanging(value);
					this.SendPropertyChanging();
					this._SaturdayOff = value;
					this.SendPropertyChanged("SaturdayOff");
					this.OnSaturdayOffChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
