/*
 * Exercises the employee operations of the running service end to end. Each test first creates its
 * own employee through AddEmployee, so unique codes keep tests apart in the one shared database.
 * Every reply carries objdbmlStatus, whose StatusId is 1 on success and some other number for each
 * refusal these tests pin down. Several tests chain calls and read back, through a second
 * operation, what the first one changed. Examples are a new password checked through
 * CheckUserPassword, or a deletion checked through a login attempt.
 */
using System;
using System.Linq;
using Xunit;
using static WcfDailyWorkEntry.Tests.Service;

namespace WcfDailyWorkEntry.Tests
{
    public class EmployeeTests
    {
        [Fact]
        public void CheckUserPasswordMatchesOnlyTheStoredPassword()
        {
            dbmlEmployeeView employee = AddEmployee();

            Assert.Equal(1, Client.CheckUserPassword(employee.EmployeeId, "123", SecuInfo).objdbmlStatus.StatusId);
            Assert.Equal(10, Client.CheckUserPassword(employee.EmployeeId, "124", SecuInfo).objdbmlStatus.StatusId);
            // int.MaxValue serves as an id no added employee gets. The answer carries the same
            // status 10 and message as a wrong password, so a caller can't tell the two cases
            // apart.
            returndbmlEmployee unknown = Client.CheckUserPassword(int.MaxValue, "123", SecuInfo);
            Assert.Equal(10, unknown.objdbmlStatus.StatusId);
            Assert.Equal("Password Not Match", unknown.objdbmlStatus.Status);
        }

        [Fact]
        public void UserEditPasswordReplacesThePassword()
        {
            dbmlEmployeeView employee = AddEmployee();

            Assert.Equal(1, Client.UserEditPassword(employee.EmployeeId, "s3cret", 1, SecuInfo).objdbmlStatus.StatusId);

            // After the change only the new password is accepted, and the one the employee started
            // with now gets status 10.
            Assert.Equal(1, Client.CheckUserPassword(employee.EmployeeId, "s3cret", SecuInfo).objdbmlStatus.StatusId);
            Assert.Equal(10, Client.CheckUserPassword(employee.EmployeeId, "123", SecuInfo).objdbmlStatus.StatusId);
        }

        [Fact]
        public void EmployeeGetByEmpIdLogsInAndStartsTheDayOnce()
        {
            dbmlEmployeeView employee = AddEmployee();

            // Logging in twice on the same day must reuse the first call's work entry rather than
            // open a second one, which the last assertion checks by comparing ids.
            returndbmlEmployeeView first = Client.EmployeeGetByEmpId(employee.EmployeeLoginName, "123", SecuInfo);
            returndbmlEmployeeView second = Client.EmployeeGetByEmpId(employee.EmployeeLoginName, "123", SecuInfo);

            Assert.Equal(1, first.objdbmlStatus.StatusId);
            Assert.Equal(DateTime.Today, first.objdbmlEmployeeLoginView.Single().Date);
            dbmlDailyWorkEntry entry = first.objdbmlDailyWorkEntry.Single();
            Assert.Equal(employee.EmployeeId, entry.EmployeeId);
            // InTime is taken from the service's clock at login, so a window of one minute either
            // side absorbs the delay of the call.
            Assert.InRange(entry.InTime.Value, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal(1, second.objdbmlStatus.StatusId);
            Assert.Equal(entry.DailyWorkEntryId, second.objdbmlDailyWorkEntry.Single().DailyWorkEntryId);
        }

        [Fact]
        public void EmployeeGetByEmpIdRefusesAWrongPasswordAndAnUnknownLogin()
        {
            dbmlEmployeeView employee = AddEmployee();

            returndbmlEmployeeView wrong = Client.EmployeeGetByEmpId(employee.EmployeeLoginName, "124", SecuInfo);
            returndbmlEmployeeView unknown = Client.EmployeeGetByEmpId(Unique("nobody"), "123", SecuInfo);

            // A wrong password (status 2) and an unknown login (status 3) get different answers
            // here, unlike CheckUserPassword, and a refused login opens no work entry.
            Assert.Equal(2, wrong.objdbmlStatus.StatusId);
            Assert.Equal("Invalid password!", wrong.objdbmlStatus.Status);
            Assert.Empty(wrong.objdbmlDailyWorkEntry);
            Assert.Equal(3, unknown.objdbmlStatus.StatusId);
            Assert.Equal("User does not exist!", unknown.objdbmlStatus.Status);
        }

        [Fact]
        public void EmployeeInsertStoresTheEmployeeWithItsDates()
        {
            dbmlEmployeeView employee = AddEmployee();

            // The ZZDOJ text sent by AddEmployee comes back parsed into DOJ. ZZDOB is returned as
            // the same text, and the empty ZZEndDate leaves EndDate null.
            Assert.Equal(new DateTime(2020, 1, 15), employee.DOJ);
            Assert.Equal("1990-05-17", employee.ZZDOB);
            Assert.Null(employee.EndDate);
            // The returned view never carries the plain password, yet logging in with it still
            // succeeds.
            Assert.NotEqual("123", employee.Password);
            Assert.Equal(1, Client.EmployeeGetByEmpId(employee.EmployeeLoginName, "123", SecuInfo).objdbmlStatus.StatusId);
        }

        [Fact]
        public void EmployeeUpdateChangesTheEmployeeButNotThePassword()
        {
            dbmlEmployeeView employee = AddEmployee();
            employee.EmployeeName = "Renamed " + employee.EmployeeCode;
            employee.ZZEndDate = "2026-06-30";
            // A null Password in the update keeps the stored one, as the final CheckUserPassword
            // with the original password shows.
            employee.Password = null;

            returndbmlEmployee result = Client.EmployeeUpdate(employee, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            dbmlEmployeeView updated = result.objdbmlEmployeeView.Single(e => e.EmployeeId == employee.EmployeeId);
            Assert.Equal("Renamed " + employee.EmployeeCode, updated.EmployeeName);
            // The service reads the text ZZEndDate, and EndDate is checked as its parsed value.
            Assert.Equal(new DateTime(2026, 6, 30), updated.EndDate);
            Assert.Equal(1, Client.CheckUserPassword(employee.EmployeeId, "123", SecuInfo).objdbmlStatus.StatusId);
        }

        [Fact]
        public void EmployeeDeleteRemovesTheEmployee()
        {
            dbmlEmployeeView employee = AddEmployee();

            returndbmlEmployee result = Client.EmployeeDelete(employee.EmployeeId, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.DoesNotContain(result.objdbmlEmployeeView, e => e.EmployeeId == employee.EmployeeId);
            // Once deleted, the login answers as for an unknown user.
            Assert.Equal(3, Client.EmployeeGetByEmpId(employee.EmployeeLoginName, "123", SecuInfo).objdbmlStatus.StatusId);
        }

        [Fact]
        public void EmployeeGetAllReturnsEveryEmployee()
        {
            dbmlEmployeeView employee = AddEmployee();

            returndbmlEmployee result = Client.EmployeeGetAll(SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal(employee.EmployeeName, result.objdbmlEmployeeView.Single(e => e.EmployeeId == employee.EmployeeId).EmployeeName);
        }

        [Fact]
        public void EmployeeGetByActiveStatusReturnsOnlyThatStatus()
        {
            dbmlEmployeeView active = AddEmployee();
            dbmlEmployeeView inactive = AddEmployee();
            // The inactive employee is made by sending the fetched view back through
            // EmployeeUpdate with ActiveStatus cleared; the update's reply isn't checked.
            inactive.ActiveStatus = false;
            Client.EmployeeUpdate(inactive, SecuInfo);

            returndbmlEmployee activeOnes = Client.EmployeeGetByActiveStatus(true, SecuInfo);
            returndbmlEmployee inactiveOnes = Client.EmployeeGetByActiveStatus(false, SecuInfo);

            Assert.Equal(1, activeOnes.objdbmlStatus.StatusId);
            Assert.Contains(activeOnes.objdbmlEmployeeView, e => e.EmployeeId == active.EmployeeId);
            Assert.DoesNotContain(activeOnes.objdbmlEmployeeView, e => e.EmployeeId == inactive.EmployeeId);
            // Every row of the inactive list is checked, because other tests also leave employees
            // behind in the shared database.
            Assert.All(inactiveOnes.objdbmlEmployeeView, e => Assert.False(e.ActiveStatus));
            Assert.Contains(inactiveOnes.objdbmlEmployeeView, e => e.EmployeeId == inactive.EmployeeId);
        }

        [Fact]
        public void EmployeeSearchFiltersByPartOfNameAndCodeAndByActiveStatus()
        {
            dbmlEmployeeView active = AddEmployee();
            dbmlEmployeeView inactive = AddEmployee();
            inactive.ActiveStatus = false;
            Client.EmployeeUpdate(inactive, SecuInfo);
            string code = active.EmployeeCode;

            // Reduces each search to an array of ids so the assertions can compare exact results.
            Func<string, string, int, int[]> search = (name, employeeCode, status) =>
                Client.EmployeeSearch(name, employeeCode, status, SecuInfo).objdbmlEmployeeView.Select(e => e.EmployeeId).ToArray();

            // Codes are E plus eight hex digits. For a code like E3f9a1c2b, Substring(2, 5) is
            // f9a1c, found inside the name Name E3f9a1c2b. Substring(1, 6) is 3f9a1c, found inside
            // the code itself.
            Assert.Equal(new[] { active.EmployeeId }, search(code.Substring(2, 5), "", 2));
            Assert.Equal(new[] { active.EmployeeId }, search("", code.Substring(1, 6), 2));
            // Name and code filters combine, so one employee's code as the name together with the
            // other's code matches nobody.
            Assert.Empty(search(code, inactive.EmployeeCode, 2));
            // Status 1 keeps only active employees, and status 0 only inactive ones.
            Assert.Contains(active.EmployeeId, search("", "", 1));
            Assert.DoesNotContain(inactive.EmployeeId, search("", "", 1));
            Assert.Equal(new[] { inactive.EmployeeId }, search(inactive.EmployeeCode, "", 0));
            Assert.Empty(search(code, "", 0));
        }

        [Fact]
        public void EmployeeGetTodayBirthEmployeeReturnsThoseBornOnTodaysDayAndMonth()
        {
            // Same day and month thirty years back, against the following day, so only the first
            // employee must match.
            dbmlEmployeeView birthday = AddEmployee(dob: DateTime.Today.AddYears(-30).ToString("yyyy-MM-dd"));
            dbmlEmployeeView other = AddEmployee(dob: DateTime.Today.AddYears(-30).AddDays(1).ToString("yyyy-MM-dd"));

            returndbmlEmployee result = Client.EmployeeGetTodayBirthEmployee(SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Contains(result.objdbmlEmployeeView, e => e.EmployeeId == birthday.EmployeeId);
            Assert.DoesNotContain(result.objdbmlEmployeeView, e => e.EmployeeId == other.EmployeeId);
        }
    }
}
