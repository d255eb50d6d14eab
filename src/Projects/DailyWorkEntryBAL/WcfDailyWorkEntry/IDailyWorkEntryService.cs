/*
 * Defines the WCF contract through which clients reach the daily work entry service: login and
 * password change, client, project and property lookups, employee upkeep, daily work entries and
 * their reports, thumb entries, the attendance register and holidays. The interface holds no state
 * and sets no call order, so each operation stands as a separate request. Every operation except
 * DoWork takes a SecurityInfo argument beside its own inputs. All operations other than DoWork and
 * GetServerDate return a type whose name begins with return, and what those types carry is left to
 * their own definitions.
 */
using System;
using System.ServiceModel;
using System.Collections.ObjectModel;


namespace WcfDailyWorkEntry
{
    /// <summary>
    /// ServiceContract exposes this interface as a WCF service, and only members marked
    /// OperationContract become callable. A new method therefore needs that attribute. WCF also
    /// requires operation names to be unique within a contract, so an overload would need its own
    /// Name on the attribute.
    /// </summary>
    [ServiceContract]
    public interface IDailyWorkEntryService
    {
        [OperationContract]
        void DoWork();      

        #region Application Login

        /// <summary>
        /// This is one of only two operations whose result is a plain value rather than a
        /// return-prefixed wrapper.
        /// </summary>
        [OperationContract]
        DateTime GetServerDate(SecurityInfo secuinfo);

        /// <summary>
        /// Login takes a numeric user id and a password string. UserEditPassword returns the same
        /// returndbmlEmployee type, so callers can read both results the same way.
        /// </summary>
        [OperationContract]
        returndbmlEmployee CheckUserPassword(int intUserId, string strPassword, SecurityInfo SecuInfo);
       
        [OperationContract]
        returndbmlEmployee UserEditPassword(int intUserId, string strNewPassword, int intUpdateId, SecurityInfo SecuInfo);

        #endregion

        #region Employee

         /// <summary>
         /// This lookup takes a string id plus a password and returns the view wrapper, unlike the
         /// later Employee region, whose operations return returndbmlEmployee.
         /// </summary>
         [OperationContract]
        returndbmlEmployeeView EmployeeGetByEmpId(string strEmpId, string strPwd, SecurityInfo secuinfo);

        #endregion

        #region Client Project

        #region Client

        [OperationContract]
        returndbmlClient ClientGetAll(SecurityInfo secuinfo);

        #endregion

        #region Project

        [OperationContract]
        returndbmlProject ProjectGetByClientId(int intClientId, SecurityInfo secuinfo);
        #endregion

        #region Property

        [OperationContract]
        returndbmlProperty PropertyGetByPropertyType(string strPropertyType, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlProperty PropertyGetByPropertyTypeId(int PropertyTypeId, SecurityInfo secuinfo);

        #endregion

        #endregion

        #region Employee


        [OperationContract]
        returndbmlEmployee EmployeeGetAll(SecurityInfo secuinfo);

        /// <summary>
        /// ActiveStatus is an int here, while EmployeeGetByActiveStatus takes a bool. The contract
        /// does not fix which int values are accepted, so caller and implementation must agree on
        /// them.
        /// </summary>
        [OperationContract]
        returndbmlEmployee EmployeeSearch(string EmployeeName, string EmployeeCode, int ActiveStatus, SecurityInfo secuinfo);              

        [OperationContract]
        returndbmlEmployee EmployeeGetByActiveStatus(bool blnStatus, SecurityInfo secuinfo);

        /// <summary>
        /// Insert and update send the view type dbmlEmployeeView but receive returndbmlEmployee,
        /// and delete needs only the id.
        /// </summary>
        [OperationContract]
        returndbmlEmployee EmployeeInsert(dbmlEmployeeView objdbmlEmployeeView, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlEmployee EmployeeUpdate(dbmlEmployeeView objdbmlEmployeeView, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlEmployee EmployeeDelete(int EmployeeId, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlDesignation DesignationGetAll(SecurityInfo secuinfo);
        #endregion

        #region Birth Employee
        [OperationContract]
        returndbmlEmployee EmployeeGetTodayBirthEmployee(SecurityInfo secuinfo);
        #endregion

        #region Daily Work Entry

        #region Daily Work Entry

        /// <summary>
        /// Entry headers and detail rows are sent in separate operations, each as an
        /// ObservableCollection so that many rows go in one request. No signature here carries a
        /// header id alongside a detail batch.
        /// </summary>
        [OperationContract]
        returndbmlDailyWorkEntry DailyWorkEntryInsert(ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlDailyWorkEntryDetailView DailyWorkEntryDetailInsert(ObservableCollection<dbmlDailyWorkEntryDetail> objdbmlDailyWorkEntryDetail, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlDailyWorkEntryDetailView DailyWorkEntryDetailEdit(ObservableCollection<dbmlDailyWorkEntryDetail> objdbmlDailyWorkEntryDetail, SecurityInfo secuinfo);

        /// <summary>
        /// dtCurrentDate is a string, unlike the DateTime of DailyWorkEntryGetByEmployeeIdInTime,
        /// and the contract does not fix its format.
        /// </summary>
        [OperationContract]
        returndbmlEmployeeView DailyWorkEntryGetByCurrentDateEmployeeId(int intEmployeeId, string dtCurrentDate, SecurityInfo secuinfo);

        /// <summary>
        /// EndTime is nullable, so null is a valid value to send for this single detail row.
        /// </summary>
        [OperationContract]
        returndbmlDailyWorkEntryDetailView DailyWorkEntryDetailEndTimeEdit(int intDailyWorkEntryDetail, Nullable<DateTime> EndTime, SecurityInfo secuinfo);
        
        [OperationContract]
        returndbmlDailyWorkEntryDetail DailyWorkEntryDetailGetByDailyWorkEntryDetailId(int intDailyWorkEntryDetailId, SecurityInfo secuinfo);

        /// <summary>
        /// Deletes return returndbmlStatus rather than the entity wrapper used by insert and edit.
        /// </summary>
        [OperationContract]
        returndbmlStatus DailyWorkEntryDetailDeleteById(int intDailyWorkEntryDetailId, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlDailyWorkEntry DailyWorkEntryEdit(ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlStatus DailyWorkEntryDelete(int intDailyWorkEntryId, SecurityInfo secuinfo);

        #endregion

        #region Daily Work Entry Reports

        [OperationContract]
        returndbmlrptDailyWorkEntryEmployeeWise DailyWorkEntryGetByEmployeeIdInTime(int EmployeeId, DateTime InDateTime, SecurityInfo secuinfo);

        /// <summary>
        /// ClientId and ProjectId are strings here, although ProjectGetByClientId takes an int
        /// client id. WorkType is a free string whose accepted values the contract leaves open.
        /// </summary>
        [OperationContract]
        returndbmlrptDailyWorkEntryDetail DailyWorkEntryDetailReport(int EmployeeId, DateTime FromDate, DateTime ToDate, string WorkType, string ClientId, string ProjectId, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlrptDailyWorkEntryEmployeeWise DailyWorkEntryOfficeTimeEmployeeWiseReport(int EmployeeId, string FromDate, string ToDate, SecurityInfo secuinfo);

        #endregion
        #endregion

        #region Daily Thumb Entry

        [OperationContract]
        returndbmlDailyThumbEntryCountCheck DailyThumbEntryCountCheckGetByEntryDate(string EntryDate, SecurityInfo secuinfo);

        /// <summary>
        /// ImportDate and strGenerate are plain strings whose accepted values this contract does
        /// not define.
        /// </summary>
        [OperationContract]
        returndbmlDailyThumbEntryView DailyThumbEntryImport(string ImportDate,string strGenerate,SecurityInfo secuinfo);

        [OperationContract]
        returndbmlDailyThumbEntryView DailyThumbEntryGetByEntryDate(string EntryDate, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlDailyThumbEntryView DailyThumbEntryGetByEntryDateEmployeeId(string EntryDate,int EmployeeId, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlDailyThumbEntryView DailyThumbEntryGetByFromEntryDateToEntryDateEmployeeId(string FromEntryDate, string ToEntryDate, int EmployeeId, SecurityInfo secuinfo);

        /// <summary>
        /// Every edited value arrives as a separate primitive parameter rather than a view object,
        /// unlike AttendanceRegisterUpdate and HolidayUpdate. The time strings' format is left to
        /// caller and implementation.
        /// </summary>
        [OperationContract]
        returndbmlDailyThumbEntryView DailyThumbEntryInTimeOutTimeUpdate(int DailyThumbEntryId,string EntryDate,string InTime,string OutTime,int OutPersonalMinutes,string Remark, int EmployeeId, int AttendanceTypePropId, SecurityInfo secuinfo);

        #endregion

        #region Attendance Register

        [OperationContract]
        returndbmlAttendanceRegisterView AttendanceRegisterGetByMonth(string MonthDate, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlAttendanceRegisterView AttendanceRegisterGetByMonthEmployeeId(string MonthDate, int EmployeeId, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlAttendanceRegisterView AttendanceRegisterUpdate(dbmlAttendanceRegisterView objdbmlAttendanceRegisterView, SecurityInfo secuinfo);

        /// <summary>
        /// Leave generation takes Year and Month as ints, whereas the register reads take MonthDate
        /// as a string.
        /// </summary>
        [OperationContract]
        returndbmlAttendanceRegisterView AttendanceRegisterGenerateOpeningLeavesByMonth(int Year, int Month, SecurityInfo secuinfo);        

        [OperationContract]
        returndbmlAttendanceRegisterView AttendanceRegisterGenerateBalanceLeavesByMonth(int Year, int Month, SecurityInfo secuinfo);


        #endregion

        #region Holiday

        /// <summary>
        /// Holidays are read by int year. Insert and update take dbmlHolidayView, delete takes only
        /// HolidayId, and all of them return returndbmlHoliday.
        /// </summary>
        [OperationContract]
        returndbmlHoliday HolidayGetByYear(int intYear, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlHoliday HolidayInsert(dbmlHolidayView objdbmlHolidayView, SecurityInfo secuinfo);   

        [OperationContract]
        returndbmlHoliday HolidayUpdate(dbmlHolidayView objdbmlHolidayView, SecurityInfo secuinfo);

        [OperationContract]
        returndbmlHoliday HolidayDelete(int HolidayId, SecurityInfo secuinfo);

        #endregion
    }

   
}
