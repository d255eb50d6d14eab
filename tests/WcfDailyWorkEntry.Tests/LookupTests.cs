/*
 * Checks the read-only lookup operations. Clients, projects and designations are seeded through
 * Service.Sql and read back through the service. The property tests instead rely on rows the
 * database already holds.
 */
using System;
using System.Linq;
using Xunit;
using static WcfDailyWorkEntry.Tests.Service;

namespace WcfDailyWorkEntry.Tests
{
    public class LookupTests
    {
        [Fact]
        public void GetServerDateAndDoWorkAnswer()
        {
            // Nothing from DoWork is checked; the call only has to complete without an exception.
            Client.DoWork();
            // The service runs on the same host, so its clock should be within a minute of the
            // test's.
            Assert.InRange(Client.GetServerDate(SecuInfo), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ClientGetAllReturnsTheClients()
        {
            string name = Unique("Client");
            int clientId = Sql("INSERT INTO Master.Client (ClientName) VALUES ('" + name + "')");

            returndbmlClient result = Client.ClientGetAll(SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal(name, result.objdbmlClient.Single(c => c.ClientId == clientId).ClientName);
        }

        [Fact]
        public void ProjectGetByClientIdReturnsOnlyThatClientsProjects()
        {
            int clientId = Sql("INSERT INTO Master.Client (ClientName) VALUES ('" + Unique("Client") + "')");
            int otherClientId = Sql("INSERT INTO Master.Client (ClientName) VALUES ('" + Unique("Client") + "')");
            // Two projects go to the chosen client and one to another, so getting back exactly
            // Mobile and Web shows the filter. Sorting removes any dependence on the service's
            // order.
            Sql("INSERT INTO Master.Project (ClientId, ProjectName) VALUES (" + clientId + ", 'Web'), (" + clientId
                + ", 'Mobile'), (" + otherClientId + ", 'Other')");

            returndbmlProject result = Client.ProjectGetByClientId(clientId, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal(new[] { "Mobile", "Web" }, result.objdbmlProject.Select(p => p.ProjectName).OrderBy(n => n));
        }

        [Fact]
        public void ProjectGetByClientIdOfAClientWithoutProjectsSaysSo()
        {
            int clientId = Sql("INSERT INTO Master.Client (ClientName) VALUES ('" + Unique("Client") + "')");

            returndbmlProject result = Client.ProjectGetByClientId(clientId, SecuInfo);

            // A client with no projects gets status 2 and its own message rather than status 1.
            Assert.Equal(2, result.objdbmlStatus.StatusId);
            Assert.Equal("Project not exist!", result.objdbmlStatus.Status);
        }

        [Fact]
        public void PropertyGetByPropertyTypeReturnsTheAttendanceTypes()
        {
            returndbmlProperty result = Client.PropertyGetByPropertyType("AttendanceType", SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            // Ids are sorted before comparing, so only the set of ids matters.
            Assert.Equal(new[] { 23, 25, 26 }, result.objdbmlProperty.Select(p => p.PropertyId).OrderBy(i => i));
        }

        [Fact]
        public void PropertyGetByPropertyTypeIdReturnsThatTypesProperties()
        {
            returndbmlProperty result = Client.PropertyGetByPropertyTypeId(1, SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            // Unlike the other checks, this one is order sensitive: the names must come back in
            // exactly this order.
            Assert.Equal(new[] { "Present", "Absent", "Holiday" }, result.objdbmlProperty.Select(p => p.PropertyName));
        }

        [Fact]
        public void DesignationGetAllReturnsTheDesignations()
        {
            string name = Unique("Designation");
            int designationId = Sql("INSERT INTO Master.Designation (DesignationName) VALUES ('" + name + "')");

            returndbmlDesignation result = Client.DesignationGetAll(SecuInfo);

            Assert.Equal(1, result.objdbmlStatus.StatusId);
            Assert.Equal(name, result.objdbmlDesignation.Single(d => d.DesignationId == designationId).DesignationName);
        }
    }
}
