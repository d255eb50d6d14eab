/*
 * Runs the attendance and leave operations of the service client end to end against a shared
 * database. Punch times are written directly into dbo.Punch, then turned into daily thumb entries
 * by DailyThumbEntryImport, which the tests query and correct by hand. Other tests drive the
 * monthly attendance register through opening- and balance-leave generation and then edit it, and
 * the last three cover holiday maintenance. An import or register query returns rows for every
 * employee in the database, so the tests pick rows by their own employee id or holiday name and
 * use dates that no other test in this class shares. The Entry and Register helpers also assert
 * status id 1 before they return anything.
 */
using System;
using System.Linq;
using Xunit;
using static WcfDailyWorkEntry.Tests.Service;

namespace WcfDailyWorkEntry.Tests
{
    public class AttendanceTests
    {
        // The attendance device's punches, in the device database's stand-in.
        private static void Punch(dbmlEmployeeView employee, params string[] times)
        {
            // This writes one row per time string under the employee's EmployeeThumbCode. The
            // times go in as 'yyyy-MM-dd HH:mm' text, and a call with no times inserts nothing.
            foreach (string time in times)
            {
                Sql("INSERT INTO dbo.Punch (PayCode, PunchTime) VALUES ('" + employee.EmployeeThumbCode + "', '" + time + "')");
            }
        }

        private static dbmlEmployeeView AddThumbEmployee()
        {
            // Passes a 'T'-prefixed unique value to AddEmployee, whereas the register tests call
            // AddEmployee with no argument.
            return AddEmployee(Unique("T"));
        }

        private static dbmlDailyThumbEntryView Entry(returndbmlDailyThumbEntryView result, dbmlEmployeeView employee)
        {
            // Fails the test unless the import reported status 1, then returns the employee's row.
            // It returns null when the import made no row for them, which the Sunday and holiday
            // test relies on, and it throws if there is more than one row.
            Assert.Equal(1, result.objdbmlStatus.StatusId);
            return result.objdbmlDailyThumbEntryView.SingleOrDefault(e => e.EmployeeId == employee.EmployeeId);
        }

        private static dbmlAttendanceRegisterView Register(string month, dbmlEmployeeView employee)
        {
            // The month argument can be any date in the month: '2031-11-30' and '2031-12-01' both
            // return a row whose RegisterMonth is the first of that month. Single throws unless
            // exactly one row comes back, so Generate must have run for that month first.
            returndbmlAttendanceRegisterView result = Client.AttendanceRegisterGetByMonthEmployeeId(month, employee.EmployeeId, SecuInfo);
            Assert.Equal(1, result.objdbmlStatus.StatusId);
            return result.objdbmlAttendanceRegisterView.Single();
        }

        private static void Generate(int year, int month)
        {
            // Opening leaves are generated before balance leaves, the same order the balance test
            // uses. Every register test calls this before Register looks for the new employee's
            // row.
            Assert.Equal(1, Client.AttendanceRegisterGenerateOpeningLeavesByMonth(year, month, SecuInfo).objdbmlStatus.StatusId);
            Assert.Equal(1, Client.AttendanceRegisterGenerateBalanceLeavesByMonth(year, month, SecuInfo).objdbmlStatus.StatusId);
        }

        [Fact]
        public void DailyThumbEntryImportMarksPresentAndAbsentOnAWorkingDay()
        {
            dbmlEmployeeView present = AddThumbEmployee();
            dbmlEmployeeView absent = AddThumbEmployee();
            Punch(present, "2031-06-02 09:05", "2031-06-02 13:00", "2031-06-02 18:10");

            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryImport("2031-06-02", "IMPORT", SecuInfo);

            // Of the three punches, InTime takes the earliest (09:05) and OutTime the latest
            // (18:10); the 13:00 punch affects neither.
            dbmlDailyThumbEntryView entry = Entry(result, present);
            Assert.Equal(23, entry.AttendanceTypePropId);
            Assert.Equal(new DateTime(2031, 6, 2, 9, 5, 0), entry.InTime);
            Assert.Equal(new DateTime(2031, 6, 2, 18, 10, 0), entry.OutTime);
            // On a working day, an employee with no punches still gets a row, with no InTime and
            // the 'Absent' type.
            Assert.Equal(25, Entry(result, absent).AttendanceTypePropId);
            Assert.Null(Entry(result, absent).InTime);
            Assert.Equal("Absent", Entry(result, absent).ZZAttendanceType);
        }

        [Fact]
        public void DailyThumbEntryImportMarksSundaysAndHolidaysAndSkipsTheAbsent()
        {
            dbmlEmployeeView worked = AddThumbEmployee();
            dbmlEmployeeView away = AddThumbEmployee();
            // 2031-06-01 is a Sunday and 2031-06-04 is made a holiday here, so both imported dates
            // are non-working days.
            Client.HolidayInsert(new dbmlHolidayView { ZZHolidayDate = "2031-06-04", HolidayName = "Founders' Day" }, SecuInfo);
            Punch(worked, "2031-06-01 10:00", "2031-06-01 14:00", "2031-06-04 10:00", "2031-06-04 12:00");

            foreach (string day in new[] { "2031-06-01", "2031-06-04" })
            {
                returndbmlDailyThumbEntryView result = Client.DailyThumbEntryImport(day, "IMPORT", SecuInfo);

                Assert.Equal(26, Entry(result, worked).AttendanceTypePropId);
                Assert.NotNull(Entry(result, worked).InTime);
                // Unlike on a working day, an employee without punches gets no row at all on these
                // days, so Entry returns null.
                Assert.Null(Entry(result, away));
            }
        }

        [Fact]
        public void DailyThumbEntryImportRegenerateReplacesTheDaysEntries()
        {
            dbmlEmployeeView employee = AddThumbEmployee();
            Punch(employee, "2031-06-03 09:30", "2031-06-03 18:00");
            Client.DailyThumbEntryImport("2031-06-03", "IMPORT", SecuInfo);
            // The 08:45 punch is earlier than the 09:30 punch already imported, so only a
            // recomputation can move InTime.
            Punch(employee, "2031-06-03 08:45");

            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryImport("2031-06-03", "REGENERATE", SecuInfo);

            Assert.Equal(new DateTime(2031, 6, 3, 8, 45, 0), Entry(result, employee).InTime);
            int count = Client.DailyThumbEntryCountCheckGetByEntryDate("2031-06-03", SecuInfo).CountCheck;
            // The stored count equals the rows returned, so REGENERATE replaced the day's rows
            // instead of adding a second set.
            Assert.Equal(result.objdbmlDailyThumbEntryView.Count, count);
        }

        [Fact]
        public void DailyThumbEntryImportOfADateWithoutPunchesSaysSo()
        {
            AddThumbEmployee();

            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryImport("2031-06-20", "IMPORT", SecuInfo);

            // Status 2 comes with a message instead of rows, so this test does not use Entry,
            // which would fail on any status other than 1.
            Assert.Equal(2, result.objdbmlStatus.StatusId);
            Assert.Equal("Thumb Entry not found.", result.objdbmlStatus.Status);
            Assert.Equal(0, Client.DailyThumbEntryCountCheckGetByEntryDate("2031-06-20", SecuInfo).CountCheck);
        }

        [Fact]
        public void DailyThumbEntryImportAnswersStatus99WhenTheDatabaseRefusesTheLogin()
        {
            Punch(AddThumbEmployee(), "2031-06-24 09:00");
            // Copies the working connection details but supplies a wrong password, so only the
            // database login fails.
            SecurityInfo refused = new SecurityInfo
            {
                DatabaseServer = SecuInfo.DatabaseServer, DatabaseName = SecuInfo.DatabaseName, UserDBName = SecuInfo.UserDBName, DBPassword = "wrong", UserId = 1
            };

            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryImport("2031-06-24", "IMPORT", refused);

            Assert.Equal(99, result.objdbmlStatus.StatusId);
            Assert.Contains("Access denied", result.objdbmlStatus.Status);
            // The count is checked with the working credentials, which confirms that the failed
            // call stored nothing for that day.
            Assert.Equal(0, Client.DailyThumbEntryCountCheckGetByEntryDate("2031-06-24", SecuInfo).CountCheck);
        }

        [Fact]
        public void DailyThumbEntryCountCheckGetByEntryDateCountsTheDaysEntries()
        {
            Punch(AddThumbEmployee(), "2031-06-05 09:00");
            int imported = Client.DailyThumbEntryImport("2031-06-05", "IMPORT", SecuInfo).objdbmlDailyThumbEntryView.Count;

            returndbmlDailyThumbEntryCountCheck result = Client.DailyThumbEntryCountCheckGetByEntryDate("2031-06-05", SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            // Only one employee punched, so a count above 1 comes from the absent rows the import
            // adds for every other employee on a working day.
            Assert.True(imported > 1);
            Assert.Equal(imported, result.CountCheck);
        }

        [Fact]
        public void DailyThumbEntryGetByEntryDateReturnsOnlyThatDate()
        {
            dbmlEmployeeView employee = AddThumbEmployee();
            Punch(employee, "2031-06-09 09:00", "2031-06-10 09:30");
            Client.DailyThumbEntryImport("2031-06-09", "IMPORT", SecuInfo);
            Client.DailyThumbEntryImport("2031-06-10", "IMPORT", SecuInfo);

            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryGetByEntryDate("2031-06-09", SecuInfo);

            Assert.Equal(new DateTime(2031, 6, 9, 9, 0, 0), Entry(result, employee).InTime);
            // EntryDate is compared with midnight, so the stored value has no time part even
            // though the punches had one.
            Assert.All(result.objdbmlDailyThumbEntryView, e => Assert.Equal(new DateTime(2031, 6, 9), e.EntryDate));
        }

        [Fact]
        public void DailyThumbEntryGetByEntryDateEmployeeIdReturnsThatEmployeesEntry()
        {
            dbmlEmployeeView employee = AddThumbEmployee();
            Punch(employee, "2031-06-11 09:15");
            Client.DailyThumbEntryImport("2031-06-11", "IMPORT", SecuInfo);

            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryGetByEntryDateEmployeeId("2031-06-11", employee.EmployeeId, SecuInfo);

            Assert.Equal(employee.EmployeeName, result.objdbmlDailyThumbEntryView.Single().ZZEmployeeName);
        }

        [Fact]
        public void DailyThumbEntryGetByFromEntryDateToEntryDateEmployeeIdReturnsTheRange()
        {
            dbmlEmployeeView employee = AddThumbEmployee();
            Punch(employee, "2031-06-16 09:00", "2031-06-17 09:00", "2031-06-18 09:00");
            foreach (string day in new[] { "2031-06-16", "2031-06-17", "2031-06-18" })
            {
                Client.DailyThumbEntryImport(day, "IMPORT", SecuInfo);
            }

            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryGetByFromEntryDateToEntryDateEmployeeId("2031-06-16", "2031-06-17", employee.EmployeeId, SecuInfo);

            // The range includes both ends and is returned in date order: the 16th and 17th come
            // back, and the 18th, though imported, is left out.
            Assert.Equal(new DateTime?[] { new DateTime(2031, 6, 16), new DateTime(2031, 6, 17) },
                result.objdbmlDailyThumbEntryView.Select(e => e.EntryDate));
        }

        [Fact]
        public void DailyThumbEntryInTimeOutTimeUpdateCorrectsTheEntry()
        {
            dbmlEmployeeView employee = AddThumbEmployee();
            Punch(employee, "2031-06-12 09:40");
            dbmlDailyThumbEntryView entry = Entry(Client.DailyThumbEntryImport("2031-06-12", "IMPORT", SecuInfo), employee);

            // The arguments are the entry key, its date, new in and out times as 'HH:mm', personal
            // minutes, a remark, the employee and the attendance type id. The times are combined
            // with the date, so '18:15' becomes 2031-06-12 18:15.
            returndbmlDailyThumbEntryView result = Client.DailyThumbEntryInTimeOutTimeUpdate(entry.DailyThumbEntryKey, "2031-06-12",
                "09:00", "18:15", 20, "Forgot to punch out", employee.EmployeeId, 23, SecuInfo);

            dbmlDailyThumbEntryView updated = Entry(result, employee);
            Assert.Equal(new DateTime(2031, 6, 12, 9, 0, 0), updated.InTime);
            Assert.Equal(new DateTime(2031, 6, 12, 18, 15, 0), updated.OutTime);
            Assert.Equal(20, updated.OutPersonalMinutes);
            Assert.Equal("Forgot to punch out", updated.Remark);
        }

        [Fact]
        public void AttendanceRegisterGetByMonthReturnsEachEmployeesRow()
        {
            dbmlEmployeeView employee = AddEmployee();
            Generate(2031, 10);

            returndbmlAttendanceRegisterView result = Client.AttendanceRegisterGetByMonth("2031-10-15", SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            dbmlAttendanceRegisterView row = result.objdbmlAttendanceRegisterView.Single(r => r.EmployeeId == employee.EmployeeId);
            Assert.Equal(new DateTime(2031, 10, 1), row.RegisterMonth);
            Assert.Equal(employee.EmployeeName, row.ZZEmployeeName);
            // Checks that no employee appears more than once in a month's register.
            Assert.Equal(result.objdbmlAttendanceRegisterView.Count, result.objdbmlAttendanceRegisterView.Select(r => r.EmployeeId).Distinct().Count());
        }

        [Fact]
        public void AttendanceRegisterGetByMonthEmployeeIdReturnsThatEmployeesRow()
        {
            dbmlEmployeeView employee = AddEmployee();
            Generate(2031, 11);

            dbmlAttendanceRegisterView row = Register("2031-11-30", employee);

            Assert.Equal(employee.EmployeeCode, row.ZZEmployeeCode);
            Assert.Equal(new DateTime(2031, 11, 1), row.RegisterMonth);
        }

        [Fact]
        public void AttendanceRegisterUpdateStoresTheEditedRow()
        {
            dbmlEmployeeView employee = AddEmployee();
            Generate(2031, 12);
            dbmlAttendanceRegisterView row = Register("2031-12-01", employee);
            row.CreditLeaves = 1.5m;
            row.AdjustPlusMinusLeave = -0.5m;
            row.SaturdayOff = 2;

            Assert.Equal(1, Client.AttendanceRegisterUpdate(row, SecuInfo).objdbmlStatus.StatusId);

            dbmlAttendanceRegisterView stored = Register("2031-12-01", employee);
            Assert.Equal(1.5m, stored.CreditLeaves);
            Assert.Equal(-0.5m, stored.AdjustPlusMinusLeave);
            Assert.Equal(2, stored.SaturdayOff);
            // The total here is OpeningLeaves plus CreditLeaves; the -0.5 AdjustPlusMinusLeave is
            // not part of it, since the expected value is opening + 1.5.
            Assert.Equal(stored.OpeningLeaves + 1.5m, stored.ZZTotalLeaves);
        }

        [Fact]
        public void AttendanceRegisterGenerateOpeningLeavesByMonthCarriesThePreviousBalance()
        {
            dbmlEmployeeView employee = AddEmployee();
            Generate(2032, 1);
            dbmlAttendanceRegisterView january = Register("2032-01-01", employee);
            january.BalanceLeaves = 3.5m;
            Client.AttendanceRegisterUpdate(january, SecuInfo);

            Assert.Equal(1, Client.AttendanceRegisterGenerateOpeningLeavesByMonth(2032, 2, SecuInfo).objdbmlStatus.StatusId);

            // Opening generation for February takes January's BalanceLeaves, so the 3.5 set by
            // hand becomes February's OpeningLeaves.
            Assert.Equal(3.5m, Register("2032-02-01", employee).OpeningLeaves);
        }

        [Fact]
        public void AttendanceRegisterGenerateBalanceLeavesByMonthComputesTheBalance()
        {
            dbmlEmployeeView employee = AddThumbEmployee();
            Generate(2031, 8);
            dbmlAttendanceRegisterView august = Register("2031-08-01", employee);
            august.BalanceLeaves = 4m;
            Client.AttendanceRegisterUpdate(august, SecuInfo);
            // Monday 9:00-18:30 less 30 personal minutes: 60 over; Tuesday 9:00-16:00: 60 under;
            // Wednesday absent while a colleague came; Sunday worked.
            Punch(employee, "2031-09-01 09:00", "2031-09-01 18:30", "2031-09-02 09:00", "2031-09-02 16:00",
                "2031-09-07 10:00", "2031-09-07 14:00");
            // A date with no punches answers status 2 and stores nothing, as the test of an empty
            // date shows. This colleague's punch lets the 2031-09-03 import run, which then
            // records the employee as absent.
            Punch(AddThumbEmployee(), "2031-09-03 09:00");
            foreach (string day in new[] { "2031-09-01", "2031-09-02", "2031-09-03", "2031-09-07" })
            {
                Client.DailyThumbEntryImport(day, "IMPORT", SecuInfo);
            }
            dbmlDailyThumbEntryView monday = Client.DailyThumbEntryGetByEntryDateEmployeeId("2031-09-01", employee.EmployeeId, SecuInfo).objdbmlDailyThumbEntryView.Single();
            // The Monday correction keeps 09:00–18:30 (570 minutes) and adds 30 personal minutes.
            // The 540 minutes left are 60 over the day, which is where ExtraHours = 60 comes from.
            Client.DailyThumbEntryInTimeOutTimeUpdate(monday.DailyThumbEntryKey, "2031-09-01", "09:00", "18:30", 30, "", employee.EmployeeId, 23, SecuInfo);
            // Opening leaves are generated before the edits below so that September has a row to
            // edit. Balance generation then runs last and reads those edits.
            Client.AttendanceRegisterGenerateOpeningLeavesByMonth(2031, 9, SecuInfo);
            dbmlAttendanceRegisterView september = Register("2031-09-01", employee);
            september.CreditLeaves = 1.5m;
            september.AdjustHoursToLeave = 0.5m;
            september.AdjustPlusMinusLeave = -1m;
            Client.AttendanceRegisterUpdate(september, SecuInfo);

            Assert.Equal(1, Client.AttendanceRegisterGenerateBalanceLeavesByMonth(2031, 9, SecuInfo).objdbmlStatus.StatusId);

            dbmlAttendanceRegisterView row = Register("2031-09-01", employee);
            Assert.Equal(4m, row.OpeningLeaves);
            Assert.Equal(1m, row.LeaveTaken);
            Assert.Equal(1m, row.ExtraWorkingDays);
            Assert.Equal(60, row.ExtraHours);
            Assert.Equal(60, row.LackHours);
            Assert.Equal("1:00", row.ZZLackHours);
            // 60 extra minutes less 60 lacking minutes leaves BalanceHours at 0, and ZZLackHours
            // shows the 60 minutes as '1:00'.
            Assert.Equal(0m, row.BalanceHours);
            // The terms are: opening 4, plus credit 1.5, minus 1 leave taken (Wednesday), plus 1
            // extra working day (Sunday), plus 0.5 hours converted to leave, minus the 1
            // adjustment, which gives 5.
            Assert.Equal(4m + 1.5m - 1m + 1m + 0.5m - 1m, row.BalanceLeaves);
        }

        [Fact]
        public void HolidayInsertAndGetByYearListTheYearsHolidays()
        {
            string name = Unique("Holiday");
            returndbmlHoliday inserted = Client.HolidayInsert(new dbmlHolidayView { ZZHolidayDate = "2032-08-15", HolidayName = name }, SecuInfo);
            // The same name one year later must stay out of the 2032 list; otherwise the Single
            // below would throw.
            Client.HolidayInsert(new dbmlHolidayView { ZZHolidayDate = "2033-08-15", HolidayName = name }, SecuInfo);

            returndbmlHoliday result = Client.HolidayGetByYear(2032, SecuInfo);

            Assert.Equal(1, inserted.objdbmlStatus.StatusId);
            Assert.Equal(1, result.objdbmlStatus.StatusId);
            dbmlHolidayView holiday = result.objdbmlHoliday.Single(h => h.HolidayName == name);
            Assert.Equal(new DateTime(2032, 8, 15), holiday.HolidayDate);
            // ZZHolidayDate returns the date as 'yyyy-MM-dd' text, the same form used for the
            // insert.
            Assert.Equal("2032-08-15", holiday.ZZHolidayDate);
        }

        [Fact]
        public void HolidayUpdateChangesTheHoliday()
        {
            string name = Unique("Holiday");
            Client.HolidayInsert(new dbmlHolidayView { ZZHolidayDate = "2032-10-02", HolidayName = name }, SecuInfo);
            dbmlHolidayView holiday = Client.HolidayGetByYear(2032, SecuInfo).objdbmlHoliday.Single(h => h.HolidayName == name);
            // Only the text date is changed; the assertions show that HolidayDate follows it after
            // the update.
            holiday.ZZHolidayDate = "2032-10-03";
            holiday.HolidayName = name + " moved";

            Assert.Equal(1, Client.HolidayUpdate(holiday, SecuInfo).objdbmlStatus.StatusId);

            // The holiday is looked up again by HolidayId, which shows the update kept the same
            // id.
            dbmlHolidayView updated = Client.HolidayGetByYear(2032, SecuInfo).objdbmlHoliday.Single(h => h.HolidayId == holiday.HolidayId);
            Assert.Equal(new DateTime(2032, 10, 3), updated.HolidayDate);
            Assert.Equal(name + " moved", updated.HolidayName);
        }

        [Fact]
        public void HolidayDeleteRemovesTheHoliday()
        {
            string name = Unique("Holiday");
            Client.HolidayInsert(new dbmlHolidayView { ZZHolidayDate = "2032-12-25", HolidayName = name }, SecuInfo);
            dbmlHolidayView holiday = Client.HolidayGetByYear(2032, SecuInfo).objdbmlHoliday.Single(h => h.HolidayName == name);

            Assert.Equal(1, Client.HolidayDelete(holiday.HolidayId, SecuInfo).objdbmlStatus.StatusId);

            // Only this holiday's id has to disappear; other tests' 2032 holidays stay.
            Assert.DoesNotContain(Client.HolidayGetByYear(2032, SecuInfo).objdbmlHoliday, h => h.HolidayId == holiday.HolidayId);
        }
    }
}
