/*
 * Runs the daily work log operations of the service client end to end. An employee's entry holds
 * the in and out times for one day, and task detail rows under it name a client, a project and a
 * work type; the queries, edits, deletes and reports read both. NewEntry and NewTask wrap
 * single-item insert calls, assert status 1 and return the one row the service sends back, so most
 * data is built through the operations under test. Clients and projects go in through Sql. Ids
 * chain from employee to entry to task, and the database is shared, so assertions select rows by
 * the test's own ids.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.ServiceModel;
using Xunit;
using static WcfDailyWorkEntry.Tests.Service;

namespace WcfDailyWorkEntry.Tests
{
    public class DailyWorkTests
    {
        /// <summary>
        /// Several tests use this date, each with its own new employee, so their rows for the day
        /// are told apart by employee id.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2031, 2, 3);

        private static dbmlDailyWorkEntry NewEntry(int employeeId, DateTime inTime, DateTime? outTime = null)
        {
            // The insert takes a collection but the helper sends one entry. Single throws unless
            // exactly one row comes back.
            returndbmlDailyWorkEntry result = Client.DailyWorkEntryInsert(new ObservableCollection<dbmlDailyWorkEntry>
            {
                new dbmlDailyWorkEntry { EmployeeId = employeeId, InTime = inTime, OutTime = outTime }
            }, SecuInfo);
            Assert.Equal(1, result.objdbmlStatus.StatusId);
            return result.objdbmlDailyWorkEntry.Single();
        }

        private static dbmlDailyWorkEntryDetailView NewTask(int entryId, int clientId, int projectId, string workType, DateTime from)
        {
            // ToTime is left null so that the end-time edits have a value to set. The insert takes
            // detail entities and answers with view rows that include the client and project
            // names.
            returndbmlDailyWorkEntryDetailView result = Client.DailyWorkEntryDetailInsert(new ObservableCollection<dbmlDailyWorkEntryDetail>
            {
                new dbmlDailyWorkEntryDetail
                {
                    DailyWorkEntryId = entryId, ClientId = clientId, ProjectId = projectId, WorkType = workType,
                    WorkDescription = "Task " + workType, FromTime = from, UpdateDate = DateTime.Now
                }
            }, SecuInfo);
            Assert.Equal(1, result.objdbmlStatus.StatusId);
            return result.objdbmlDailyWorkEntryDetailView.Single();
        }

        private static (int ClientId, int ProjectId) NewProject(string clientName, string projectName)
        {
            int clientId = Sql("INSERT INTO Master.Client (ClientName) VALUES ('" + clientName + "')");
            // The test uses Sql's return value as the new row's id, and the project row refers to
            // the client id just returned.
            return (clientId, Sql("INSERT INTO Master.Project (ClientId, ProjectName) VALUES (" + clientId + ", '" + projectName + "')"));
        }

        [Fact]
        public void DailyWorkEntryInsertReturnsTheNewEntry()
        {
            dbmlEmployeeView employee = AddEmployee();

            dbmlDailyWorkEntry entry = NewEntry(employee.EmployeeId, Day.AddHours(9));

            Assert.True(entry.DailyWorkEntryId > 0);
            Assert.Equal(employee.EmployeeId, entry.EmployeeId);
            Assert.Equal(Day.AddHours(9), entry.InTime);
            Assert.Null(entry.OutTime);
        }

        [Fact]
        public void DailyWorkEntryDetailEndTimeEditAnswersTheNewEndTimeOnEveryCallAfterTheWsdlIsRead()
        {
            // The WSDL is read before any call in this test. Each of the 20 rounds creates a new
            // task and sets a different end time, 10:01 through 10:20, so a reply carrying an
            // earlier round's time or the task's stored time would fail.
            new WebClient().DownloadString(((IClientChannel)Client).RemoteAddress.Uri + "?wsdl");
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            int entryId = NewEntry(AddEmployee().EmployeeId, Day.AddHours(9)).DailyWorkEntryId;

            for (int minute = 1; minute <= 20; minute++)
            {
                dbmlDailyWorkEntryDetailView task = NewTask(entryId, clientId, projectId, "Coding", Day.AddHours(9));

                returndbmlDailyWorkEntryDetailView result = Client.DailyWorkEntryDetailEndTimeEdit(task.DailyWorkEntryDetailId, Day.AddHours(10).AddMinutes(minute), SecuInfo);

                Assert.Equal(Day.AddHours(10).AddMinutes(minute), result.objdbmlDailyWorkEntryDetailView.Single().ToTime);
            }
        }

        [Fact]
        public void DailyWorkEntryEditUpdatesTheEntryButNotItsEmployee()
        {
            dbmlEmployeeView employee = AddEmployee();
            dbmlDailyWorkEntry entry = NewEntry(employee.EmployeeId, Day.AddHours(9));
            entry.OutTime = Day.AddHours(18);
            // EmployeeId is changed along with OutTime. The assertions require the new OutTime to
            // be kept and the employee to stay the same.
            entry.EmployeeId = employee.EmployeeId + 1;

            returndbmlDailyWorkEntry result = Client.DailyWorkEntryEdit(new ObservableCollection<dbmlDailyWorkEntry> { entry }, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal(Day.AddHours(18), result.objdbmlDailyWorkEntry.Single().OutTime);
            Assert.Equal(employee.EmployeeId, result.objdbmlDailyWorkEntry.Single().EmployeeId);
        }

        [Fact]
        public void DailyWorkEntryDeleteRemovesTheEntryWithItsTasks()
        {
            dbmlEmployeeView employee = AddEmployee();
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            dbmlDailyWorkEntry entry = NewEntry(employee.EmployeeId, Day.AddHours(9));
            dbmlDailyWorkEntryDetailView task = NewTask(entry.DailyWorkEntryId, clientId, projectId, "Coding", Day.AddHours(9));
            NewTask(entry.DailyWorkEntryId, clientId, projectId, "Testing", Day.AddHours(11));

            returndbmlStatus result = Client.DailyWorkEntryDelete(entry.DailyWorkEntryId, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            returndbmlEmployeeView day = Client.DailyWorkEntryGetByCurrentDateEmployeeId(employee.EmployeeId, "2031-02-03", SecuInfo);
            // Deleting the entry also removes its two tasks, which is checked here and again below
            // by looking up the first task directly.
            Assert.Empty(day.objdbmlDailyWorkEntry);
            Assert.Empty(day.objdbmlDailyWorkEntryDetailView);
            Assert.Empty(Client.DailyWorkEntryDetailGetByDailyWorkEntryDetailId(task.DailyWorkEntryDetailId, SecuInfo).objdbmlDailyWorkEntryDetail);
        }

        [Fact]
        public void DailyWorkEntryGetByCurrentDateEmployeeIdReturnsThatDayAndItsTasks()
        {
            dbmlEmployeeView employee = AddEmployee();
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            dbmlDailyWorkEntry entry = NewEntry(employee.EmployeeId, Day.AddHours(9));
            NewTask(entry.DailyWorkEntryId, clientId, projectId, "Coding", Day.AddHours(9));
            // The second entry is on the next day, so the query for 2031-02-03 must return only
            // the first entry and its single task.
            NewTask(NewEntry(employee.EmployeeId, Day.AddDays(1).AddHours(9)).DailyWorkEntryId, clientId, projectId, "Coding", Day.AddDays(1));

            returndbmlEmployeeView result = Client.DailyWorkEntryGetByCurrentDateEmployeeId(employee.EmployeeId, "2031-02-03", SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal(entry.DailyWorkEntryId, result.objdbmlDailyWorkEntry.Single().DailyWorkEntryId);
            Assert.Equal(entry.DailyWorkEntryId, result.objdbmlDailyWorkEntryDetailView.Single().DailyWorkEntryId);
            // An employee id with no entries answers status 2 rather than 1.
            Assert.Equal(2, Client.DailyWorkEntryGetByCurrentDateEmployeeId(int.MaxValue, "2031-02-03", SecuInfo).objdbmlStatus.StatusId);
        }

        [Fact]
        public void DailyWorkEntryDetailInsertReturnsTheTaskWithItsNames()
        {
            string clientName = Unique("Client");
            var (clientId, projectId) = NewProject(clientName, "Web");
            dbmlDailyWorkEntry entry = NewEntry(AddEmployee().EmployeeId, Day.AddHours(9));

            dbmlDailyWorkEntryDetailView task = NewTask(entry.DailyWorkEntryId, clientId, projectId, "Coding", Day.AddHours(9));

            Assert.True(task.DailyWorkEntryDetailId > 0);
            Assert.Equal(entry.DailyWorkEntryId, task.DailyWorkEntryId);
            // The view row carries the client and project names looked up from the ids, not just
            // the ids themselves.
            Assert.Equal(clientName, task.ZZClientName);
            Assert.Equal("Web", task.ZZProjectName);
            Assert.Equal("Task Coding", task.WorkDescription);
        }

        [Fact]
        public void DailyWorkEntryDetailEditUpdatesTheTask()
        {
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            dbmlDailyWorkEntryDetailView task = NewTask(NewEntry(AddEmployee().EmployeeId, Day.AddHours(9)).DailyWorkEntryId, clientId, projectId, "Coding", Day.AddHours(9));
            // The edit takes the detail entity fetched by id, not the view row that NewTask
            // returns.
            dbmlDailyWorkEntryDetail detail = Client.DailyWorkEntryDetailGetByDailyWorkEntryDetailId(task.DailyWorkEntryDetailId, SecuInfo).objdbmlDailyWorkEntryDetail.Single();
            detail.WorkType = "Meeting";
            detail.ToTime = Day.AddHours(10);

            returndbmlDailyWorkEntryDetailView result = Client.DailyWorkEntryDetailEdit(new ObservableCollection<dbmlDailyWorkEntryDetail> { detail }, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal("Meeting", result.objdbmlDailyWorkEntryDetailView.Single().WorkType);
            Assert.Equal(Day.AddHours(10), result.objdbmlDailyWorkEntryDetailView.Single().ToTime);
        }

        [Fact]
        public void DailyWorkEntryDetailEndTimeEditSetsOnlyTheEndTime()
        {
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            dbmlDailyWorkEntryDetailView task = NewTask(NewEntry(AddEmployee().EmployeeId, Day.AddHours(9)).DailyWorkEntryId, clientId, projectId, "Coding", Day.AddHours(9));

            returndbmlDailyWorkEntryDetailView result = Client.DailyWorkEntryDetailEndTimeEdit(task.DailyWorkEntryDetailId, Day.AddHours(12), SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            dbmlDailyWorkEntryDetailView updated = result.objdbmlDailyWorkEntryDetailView.Single();
            Assert.Equal(Day.AddHours(12), updated.ToTime);
            // FromTime and WorkType keep their inserted values, so only ToTime was written.
            Assert.Equal(Day.AddHours(9), updated.FromTime);
            Assert.Equal("Coding", updated.WorkType);
        }

        [Fact]
        public void DailyWorkEntryDetailGetByDailyWorkEntryDetailIdReturnsTheTask()
        {
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            dbmlDailyWorkEntryDetailView task = NewTask(NewEntry(AddEmployee().EmployeeId, Day.AddHours(9)).DailyWorkEntryId, clientId, projectId, "Coding", Day.AddHours(9));

            returndbmlDailyWorkEntryDetail result = Client.DailyWorkEntryDetailGetByDailyWorkEntryDetailId(task.DailyWorkEntryDetailId, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal(projectId, result.objdbmlDailyWorkEntryDetail.Single().ProjectId);
        }

        [Fact]
        public void DailyWorkEntryDetailDeleteByIdRemovesOnlyThatTask()
        {
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            dbmlEmployeeView employee = AddEmployee();
            dbmlDailyWorkEntry entry = NewEntry(employee.EmployeeId, Day.AddHours(9));
            dbmlDailyWorkEntryDetailView deleted = NewTask(entry.DailyWorkEntryId, clientId, projectId, "Coding", Day.AddHours(9));
            dbmlDailyWorkEntryDetailView kept = NewTask(entry.DailyWorkEntryId, clientId, projectId, "Testing", Day.AddHours(11));

            Assert.Equal(1, Client.DailyWorkEntryDetailDeleteById(deleted.DailyWorkEntryDetailId, SecuInfo).objdbmlStatus.StatusId);

            returndbmlEmployeeView day = Client.DailyWorkEntryGetByCurrentDateEmployeeId(employee.EmployeeId, "2031-02-03", SecuInfo);
            // The task created alongside it on the same entry is still there after the delete.
            Assert.Equal(kept.DailyWorkEntryDetailId, day.objdbmlDailyWorkEntryDetailView.Single().DailyWorkEntryDetailId);
        }

        [Fact]
        public void DailyWorkEntryDetailReportAppliesEachFilter()
        {
            var (clientId, projectId) = NewProject(Unique("Client"), "Web");
            var (otherClientId, otherProjectId) = NewProject(Unique("Client"), "Other");
            string workType = Unique("Type");
            dbmlEmployeeView employee = AddEmployee();
            dbmlEmployeeView colleague = AddEmployee();
            DateTime day = new DateTime(2031, 3, 10);
            int entryId = NewEntry(employee.EmployeeId, day.AddHours(9)).DailyWorkEntryId;
            NewTask(entryId, clientId, projectId, workType, day.AddHours(9));
            NewTask(entryId, otherClientId, otherProjectId, workType, day.AddHours(11));
            NewTask(entryId, clientId, projectId, "Meeting", day.AddHours(14));
            NewTask(NewEntry(employee.EmployeeId, day.AddDays(2).AddHours(9)).DailyWorkEntryId, clientId, projectId, workType, day.AddDays(2));
            NewTask(NewEntry(colleague.EmployeeId, day.AddHours(9)).DailyWorkEntryId, clientId, projectId, workType, day.AddHours(9));

            // The report reads the whole shared database, so only rows for these two employees are
            // counted. The third argument is the number of days added to the start date to get the
            // end date.
            Func<int, int, string, string, string, int> count = (employeeId, days, type, client, project) =>
            {
                returndbmlrptDailyWorkEntryDetail result = Client.DailyWorkEntryDetailReport(employeeId, day, day.AddDays(days), type, client, project, SecuInfo);
                Assert.Equal(1, result.objdbmlStatus.StatusId);
                return result.objdbmlrptDailyWorkEntryDetail.Count(r => r.EmployeeId == employee.EmployeeId || r.EmployeeId == colleague.EmployeeId);
            };

            // The five tasks are: A (employee, this day, client and project, workType), B
            // (employee, this day, other client and project, workType), C (employee, this day,
            // Meeting), D (employee, two days later, workType) and E (colleague, this day,
            // workType). Empty filters give A, B and C.
            Assert.Equal(3, count(employee.EmployeeId, 0, "", "", ""));
            // Client and project given as '0' filter nothing, like empty strings. The end date two
            // days later is included, so D is counted: 4.
            Assert.Equal(4, count(employee.EmployeeId, 2, "", "0", "0"));
            // Employee 0 selects every employee, so this counts A, B, C and the colleague's E: 4.
            Assert.Equal(4, count(0, 0, "", "", ""));
            Assert.Equal(2, count(employee.EmployeeId, 0, workType, "", ""));
            // The work type and the other client together leave only B.
            Assert.Equal(1, count(employee.EmployeeId, 0, workType, otherClientId.ToString(), ""));
            Assert.Equal(2, count(employee.EmployeeId, 0, "", "", projectId.ToString()));
            // Across all employees, workType plus the first client and project match A and E.
            Assert.Equal(2, count(0, 0, workType, clientId.ToString(), projectId.ToString()));
        }

        [Fact]
        public void DailyWorkEntryOfficeTimeEmployeeWiseReportGivesEachDaysOfficeHours()
        {
            dbmlEmployeeView employee = AddEmployee();
            DateTime day = new DateTime(2031, 4, 7);
            NewEntry(employee.EmployeeId, day.AddHours(9), day.AddHours(17.5));
            NewEntry(employee.EmployeeId, day.AddDays(1).AddHours(10), day.AddDays(1).AddHours(12.25));
            NewEntry(employee.EmployeeId, day.AddDays(5).AddHours(9), day.AddDays(5).AddHours(10));
            NewEntry(AddEmployee().EmployeeId, day.AddHours(9), day.AddHours(10));

            returndbmlrptDailyWorkEntryEmployeeWise result = Client.DailyWorkEntryOfficeTimeEmployeeWiseReport(employee.EmployeeId, "2031-04-07", "2031-04-09", SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            // 09:00–17:30 gives 8.5 hours and 10:00–12:15 gives 2.25. The entry five days later
            // falls outside 07–09 April and is left out, as are the other employee's hours.
            Assert.Equal(new decimal?[] { 8.5m, 2.25m }, result.objdbmlrptDailyWorkEntryEmployeeWise.Select(r => r.OfficeHours));
            Assert.All(result.objdbmlrptDailyWorkEntryEmployeeWise, r => Assert.Equal(employee.EmployeeName, r.EmployeeName));
        }

        [Fact]
        public void DailyWorkEntryGetByEmployeeIdInTimeReturnsThatDaysEntry()
        {
            dbmlEmployeeView employee = AddEmployee();
            DateTime day = new DateTime(2031, 4, 14);
            dbmlDailyWorkEntry entry = NewEntry(employee.EmployeeId, day.AddHours(9), day.AddHours(18));
            NewEntry(employee.EmployeeId, day.AddDays(1).AddHours(9), day.AddDays(1).AddHours(18));

            // 13:00 falls within the day's 09:00–18:00 entry. The result is only that entry, worth
            // 9 office hours, and the next day's entry is not included.
            returndbmlrptDailyWorkEntryEmployeeWise result = Client.DailyWorkEntryGetByEmployeeIdInTime(employee.EmployeeId, day.AddHours(13), SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            dbmlrptDailyWorkEntryEmployeeWise row = result.objdbmlrptDailyWorkEntryEmployeeWise.Single();
            Assert.Equal(entry.DailyWorkEntryId, row.DailyWorkEntryId);
            Assert.Equal(9m, row.OfficeHours);
        }
    }
}
