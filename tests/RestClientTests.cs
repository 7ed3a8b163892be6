/*
 * Exercises the SpiraPlan and Kronodesk REST clients against a StandInServer on a loopback port.
 * It checks both successful calls and how each client turns a failed response into an exception.
 * StandInFixture is shared through xUnit's IClassFixture, so all tests in one class use one server
 * and seed it through its Add* methods before calling the client. Tests that change the server's
 * DeniedStatus restore it in a finally block because the other tests of the class share that
 * server. The error-page tests also read the Windows Application event log for entries under the
 * BranonorEmailPoll source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Branonor.KronoDesk.Service.Common;
using Branonor.KronoDesk.Service.Common.ApplicationClient;
using Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses;
using Branonor.KronoDesk.Service.Common.ApplicationClient.Exceptions;
using Rebex.Mail;
using StandIn;
using Xunit;

namespace Branonor.Tests
{
    /// <summary>One stand-in server (stubs/StandInServer) per test class, on a free port.</summary>
    public class StandInFixture : IDisposable
    {
        /// <summary>
        /// The server is started with this login and key. Details uses this key by default, so a
        /// client built without an explicit key is accepted.
        /// </summary>
        public const string Login = "tester", ApiKey = "{KEY-1}";
        public readonly StandInServer Server;

        public StandInFixture()
        {
            // Binding to port 0 makes the operating system pick a free port. The listener is
            // stopped straight away so the server can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The dictionary maps each accepted login to its API key. The result of Start is what
            // is kept and later disposed.
            Server = new StandInServer(port, new Dictionary<string, string> { { Login, ApiKey } }).Start();
        }

        /// <summary>
        /// Builds connection details for either client. Passing another apiKey, as the credential
        /// tests do, gives a client that the server rejects.
        /// </summary>
        public WebApplicationDetails Details(string address, string apiKey = ApiKey) =>
            new WebApplicationDetails() { Address = address, Login = Login, ApiKey = apiKey };

        /// <summary>
        /// Returns the message of every Application log entry whose source is BranonorEmailPoll,
        /// including entries left by earlier runs. That is why callers check with Contains and make
        /// the expected text unique with a random id.
        /// </summary>
        public static List<string> Logged()
        {
            using (var log = new EventLog("Application"))
                return log.Entries.Cast<EventLogEntry>().Where(e => e.Source == "BranonorEmailPoll").Select(e => e.Message).ToList();
        }

        /// <summary>
        /// xUnit disposes a class fixture after all tests of its class have run, which stops the
        /// shared server.
        /// </summary>
        public void Dispose() => Server.Dispose();
    }

    /// <summary>
    /// Each test builds its SpiraPlan client on the fixture's Spira address and the default key.
    /// </summary>
    public class SpiraPlanTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture f;
        private readonly SpiraPlan spira;
        private readonly int projectId;

        public SpiraPlanTests(StandInFixture fixture)
        {
            f = fixture;
            spira = new SpiraPlan(f.Details(f.Server.SpiraAddress));
            // xUnit creates a new instance of the test class for each test, so every test seeds
            // and works in its own new project.
            projectId = (int)f.Server.AddSpiraProject(new { Name = "Web shop" })["ProjectId"];
        }

        [Fact]
        public void UsersAndProjects_AreRetrieved_ActiveUsersOnly()
        {
            // One active and one inactive user are seeded so the test can show the client's list
            // leaves out the inactive one.
            int active = (int)f.Server.AddSpiraUser(new { Active = true })["UserId"];
            int inactive = (int)f.Server.AddSpiraUser(new { Active = false })["UserId"];

            List<Spira_RemoteUser> users = spira.Users_RetieveAll();
            Assert.Contains(users, u => u.UserId == active);
            Assert.DoesNotContain(users, u => u.UserId == inactive);
            Assert.Contains(spira.Project_Retrieve(), p => p.ProjectId == projectId);
        }

        [Fact]
        public void System_GetProjectIdForArtifact_FindsTheProject()
        {
            // The requirement is created in this test's project, so looking up its project id must
            // give that project back.
            long requirementId = (long)f.Server.AddSpiraArtifact((int)Spira_ArtifactTypeEnum.Requirement, projectId, "Login works")["RequirementId"];

            Assert.Equal(projectId, spira.System_GetProjectIdForArtifact(Spira_ArtifactTypeEnum.Requirement, requirementId));
        }

        [Fact]
        public void Artifact_DoesExist_TrueForAnArtifact_UnreachableForAMissingOne()
        {
            int testSetId = (int)f.Server.AddSpiraArtifact((int)Spira_ArtifactTypeEnum.Test_Set, projectId, "Smoke")["TestSetId"];

            Assert.True(spira.Artifact_DoesExist(Spira_ArtifactTypeEnum.Test_Set, projectId, testSetId));
            // An id 1000 past the created one has no test set. The client reports this with
            // AddressLocationUnreachableException rather than returning false.
            Assert.Throws<AddressLocationUnreachableException>(() => spira.Artifact_DoesExist(Spira_ArtifactTypeEnum.Test_Set, projectId, testSetId + 1000));
        }

        [Fact]
        public void Artifact_CreateComment_OnAnIncidentAsAList_OnATaskAlone_NotForUnmappedTypes()
        {
            // The incident comes from the client itself, so the comment below is attached to an id
            // the server assigned.
            Spira_RemoteIncident incident = spira.Incident_Create(new Spira_RemoteIncident() { ProjectId = projectId });
            int taskId = (int)f.Server.AddSpiraArtifact((int)Spira_ArtifactTypeEnum.Task, projectId, "Fix it")["TaskId"];

            Spira_RemoteComment onIncident = spira.Artifact_CreateComment(new Spira_RemoteComment() { ArtifactId = incident.IncidentId.Value, Text = "Seen again" }, projectId, Spira_ArtifactTypeEnum.Incident);
            Spira_RemoteComment onTask = spira.Artifact_CreateComment(new Spira_RemoteComment() { ArtifactId = taskId, Text = "Started" }, projectId, Spira_ArtifactTypeEnum.Task);

            Assert.Equal("Seen again", onIncident.Text);
            Assert.Equal(incident.IncidentId, onIncident.ArtifactId);
            Assert.Equal("Started", onTask.Text);
            // Comments on the two artifact types come back as separate records with distinct ids.
            Assert.NotEqual(onIncident.CommentId, onTask.CommentId);
            // Test_Run is not handled by Artifact_CreateComment, which returns null for it.
            Assert.Null(spira.Artifact_CreateComment(new Spira_RemoteComment() { ArtifactId = taskId }, projectId, Spira_ArtifactTypeEnum.Test_Run));
        }

        [Fact]
        public void Incident_IsCreatedUpdatedAndRetrieved()
        {
            // Tags are checked through create, update and a fresh retrieve, so the value must
            // persist on the server and not only in the returned object.
            Spira_RemoteIncident created = spira.Incident_Create(new Spira_RemoteIncident() { ProjectId = projectId, Tags = "printer" });
            Assert.True(created.IncidentId > 0);
            Assert.Equal("printer", created.Tags);

            created.Tags = "printer;urgent";
            // Incident_Update returns the updated incident, and that result is what gets checked.
            Assert.Equal("printer;urgent", spira.Incident_Update(created).Tags);

            Spira_RemoteIncident read = spira.Incident_Retrieve(projectId, created.IncidentId.Value);
            Assert.Equal("printer;urgent", read.Tags);
            Assert.Equal(projectId, read.ProjectId);
        }

        [Fact]
        public void Document_Add_AttachesToAnArtifactOfTheProject()
        {
            int requirementId = (int)f.Server.AddSpiraArtifact((int)Spira_ArtifactTypeEnum.Requirement, projectId, "Login works")["RequirementId"];

            // The server fills in the returned document's project and its one attached artifact.
            Spira_RemoteDocument added = spira.Document_Add(Document(requirementId));

            Assert.Equal(projectId, added.ProjectId);
            Assert.Equal(requirementId, added.AttachedArtifacts.Single().ArtifactId);
        }

        /// <summary>
        /// Builds a document attached to one requirement of this test's project. With an id that
        /// has no requirement, the server answers with an error page, and the error-page test
        /// relies on that.
        /// </summary>
        private Spira_RemoteDocument Document(int requirementId) => new Spira_RemoteDocument()
        {
            ProjectId = projectId,
            AttachedArtifacts = new List<Spira_RemoteLinkedArtifact>() { new Spira_RemoteLinkedArtifact() { ArtifactId = requirementId, ArtifactTypeId = (int)Spira_ArtifactTypeEnum.Requirement } }
        };

        [Fact]
        public void Execute_WrongCredentials_InvalidCredential_AlsoWhenThePageComesWithA404()
        {
            // Same login but a different key, so the server denies every request.
            var wrong = new SpiraPlan(f.Details(f.Server.SpiraAddress, "{WRONG}"));
            Assert.Equal(HttpStatusCode.Unauthorized, Assert.Throws<InvalidCredentialException>(() => wrong.Project_Retrieve()).StatusCode);

            // When the denial comes with a 404 page, the client must still report a credential
            // failure rather than an unreachable address, and keep the 404 status on the
            // exception.
            f.Server.DeniedStatus = HttpStatusCode.NotFound;
            try
            {
                Assert.Equal(HttpStatusCode.NotFound, Assert.Throws<InvalidCredentialException>(() => wrong.Project_Retrieve()).StatusCode);
            }
            finally
            {
                // Restores the default so later tests on the shared server are denied with 401
                // again.
                f.Server.DeniedStatus = HttpStatusCode.Unauthorized;
            }
        }

        [Fact]
        public void Execute_UnknownAddress_UnreachableWithTheUrl()
        {
            // A path that the server does not serve on its own port, so the connection succeeds
            // but the address is unknown.
            string address = $"http://127.0.0.1:{f.Server.Port}/nowhere/";

            var ex = Assert.Throws<AddressLocationUnreachableException>(() => new SpiraPlan(f.Details(address)).Project_Retrieve());

            // The exception's Url holds the full request URL: the base address, then "projects",
            // then a query string.
            Assert.StartsWith(address + "projects?", ex.Url);
        }

        [Fact]
        public void Execute_ReadableErrorPage_IsLoggedWithoutTheBoilerplate_AndThrown()
        {
            // A random id from 100000 up to int.MaxValue - 1 makes the expected log message unique
            // to this run.
            int missing = new Random().Next(100000, int.MaxValue);

            // The thrown message is the server's error text in quotes plus a fixed suffix. For
            // example, missing 123456 in project 7 gives "'Artifact 1 #123456 is not in project
            // #7.'. See server logs for more details."
            Assert.Equal($"'Artifact 1 #{missing} is not in project #{projectId}.'. See server logs for more details.", Assert.Throws<Exception>(() => spira.Document_Add(Document(missing))).Message);

            // The logged entry is that same text, preceded by a Spira-specific heading and a
            // newline.
            Assert.Contains($"Error received from Spira Application:{Environment.NewLine}'Artifact 1 #{missing} is not in project #{projectId}.'. See server logs for more details.", StandInFixture.Logged());
        }
    }

    /// <summary>
    /// Mirrors SpiraPlanTests for the Kronodesk client, with a product per test in place of a
    /// project.
    /// </summary>
    public class KronodeskTests : IClassFixture<StandInFixture>
    {
        private readonly StandInFixture f;
        private readonly Kronodesk krono;
        private readonly int productId;

        public KronodeskTests(StandInFixture fixture)
        {
            f = fixture;
            krono = new Kronodesk(f.Details(f.Server.KronoDeskAddress));
            // Runs once per test, so each test works against its own new product.
            productId = (int)f.Server.AddKronoProduct(new { Name = "Printers" })["ProductId"];
        }

        /// <summary>
        /// Creates a minimal ticket (product and name only) and returns the id the server assigned.
        /// </summary>
        private long NewTicket() => krono.Ticket_Create(new Krono_RemoteTicket() { ProductId = productId, Name = "Printer jams" }).TicketId.Value;

        [Fact]
        public void Products_AreRetrieved()
        {
            Assert.Contains(krono.Products_Retrieve(), p => p.ProductId == productId && p.Name == "Printers");
        }

        [Fact]
        public void User_IsCreatedAndFoundByEmail_ASecondCreateFallsBackToTheLookup()
        {
            var info = new Krono_RemoteUserCreateInfo() { FirstName = "Jane", LastName = "Doe", Login = "jane", EmailAddress = "jane@example.com", Password = "secret" };

            Krono_RemoteUser created = krono.User_Create(info);
            Assert.True(created.UserId > 0);
            Assert.Equal("Jane Doe", created.FullName);
            // The user created above must be found again by its email address.
            Assert.Equal(created.UserId, krono.Users_RetrieveByEmail("jane@example.com").UserId);
            // The server refuses a second user with that address; the client then looks it up.
            Assert.Equal(created.UserId, krono.User_Create(info).UserId);
        }

        [Fact]
        public void Ticket_IsCreatedReadAndUpdated()
        {
            Krono_RemoteTicket ticket = krono.Ticket_Create(new Krono_RemoteTicket() { ProductId = productId, Name = "Printer jams", Description = "Floor 2" });
            Assert.NotNull(ticket.TicketId);
            // The client does not set ProductName; it comes back filled in from the product given
            // by ProductId.
            Assert.Equal("Printers", ticket.ProductName);
            Assert.Equal("Floor 2", krono.Ticket_GetById(ticket.TicketId.Value).Description);

            ticket.Name = "Printer jams daily";
            Assert.Equal("Printer jams daily", krono.Ticket_Update(ticket).Name);
            // Ticket_Update's result, and a separate Ticket_Retrieve, both carry the new name.
            Assert.Equal("Printer jams daily", krono.Ticket_Retrieve(ticket.TicketId.Value).Name);
        }

        [Fact]
        public void TicketNoteAndDocumentMethods_CheckTheirIdsBeforeSending()
        {
            // Each method checks ids before sending and names the bad property in ParamName.
            // Create refuses a ticket that already has a TicketId, even 0. Update, AddNote,
            // UpdateNote and Document_AddToTicket refuse a zero id.
            Assert.Equal("TicketId", Assert.Throws<ArgumentException>(() => krono.Ticket_Create(new Krono_RemoteTicket() { TicketId = 0 })).ParamName);
            Assert.Equal("TicketId", Assert.Throws<ArgumentException>(() => krono.Ticket_Update(new Krono_RemoteTicket() { TicketId = 0 })).ParamName);
            Assert.Equal("TicketId", Assert.Throws<ArgumentException>(() => krono.Ticket_AddNote(new Krono_RemoteTicketNote() { TicketId = 0 })).ParamName);
            Assert.Equal("NoteId", Assert.Throws<ArgumentException>(() => krono.Ticket_UpdateNote(new Krono_RemoteTicketNote() { TicketId = 1, NoteId = 0 })).ParamName);
            Assert.Equal("ArtifactId", Assert.Throws<ArgumentException>(() => krono.Document_AddToTicket(new Krono_RemoteDocument() { ArtifactId = 0 })).ParamName);
        }

        [Fact]
        public void TicketNote_IsAddedAndUpdated()
        {
            long ticketId = NewTicket();

            Krono_RemoteTicketNote note = krono.Ticket_AddNote(new Krono_RemoteTicketNote() { TicketId = ticketId, Text = "Ordered toner" });
            Assert.True(note.NoteId > 0);
            Assert.Equal("Ordered toner", note.Text);

            note.Text = "Toner arrived";
            Assert.Equal("Toner arrived", krono.Ticket_UpdateNote(note).Text);
            // The retrieved ticket has exactly one note, so the update changed that note in place
            // rather than adding another.
            Assert.Equal("Toner arrived", krono.Ticket_Retrieve(ticketId).Notes.Single().Text);
        }

        [Fact]
        public void Document_IsAddedToATicketAndListed()
        {
            long ticketId = NewTicket();
            var message = new MailMessage() { From = "jane@example.com", To = "help@example.com", Subject = "Printer jams", BodyText = "Again." };
            // Builds the document from the mail message and links it to the ticket. Its
            // description comes from the subject, as the assertions below show.
            Krono_RemoteDocument sent = Krono_RemoteDocument.GenerateFromMessage(message, ticketId, null);

            Krono_RemoteDocument added = krono.Document_AddToTicket(sent);

            Assert.NotNull(added.AttachmentId);
            // The ticket has exactly one document, and it matches the one just added, including
            // its binary data.
            Krono_RemoteDocument listed = Assert.Single(krono.Document_GetForTicket(ticketId));
            Assert.Equal(added.AttachmentId, listed.AttachmentId);
            Assert.Equal("Printer jams", listed.Description);
            Assert.Equal(sent.BinaryData, listed.BinaryData);
        }

        [Fact]
        public void SystemLists_FileExtensionSeparatorsAndBlockedAddresses()
        {
            // The server sends the separators HTML-encoded; the client decodes and joins them.
            f.Server.EmailSeparators.AddRange(new[] { "<hr>", "-----Original Message-----" });
            // Blocked addresses come back from the server as a list of the same entries.
            f.Server.BlockedEmails.Add("mailer-daemon@example.com");

            Assert.Equal(".png", krono.System_GetFileExtension("image/png"));
            // The two separators come back decoded and joined with nothing between them.
            Assert.Equal("<hr>-----Original Message-----", krono.System_Seperators());
            Assert.Equal(new[] { "mailer-daemon@example.com" }, krono.System_BlockedEmails());
        }

        [Fact]
        public void Execute_WrongCredentials_InvalidCredential_AlsoWhenThePageComesWithA404()
        {
            var wrong = new Kronodesk(f.Details(f.Server.KronoDeskAddress, "{WRONG}"));
            Assert.Equal(HttpStatusCode.Unauthorized, Assert.Throws<InvalidCredentialException>(() => wrong.Products_Retrieve()).StatusCode);

            f.Server.DeniedStatus = HttpStatusCode.NotFound;
            try
            {
                Assert.Equal(HttpStatusCode.NotFound, Assert.Throws<InvalidCredentialException>(() => wrong.Products_Retrieve()).StatusCode);
            }
            finally
            {
                f.Server.DeniedStatus = HttpStatusCode.Unauthorized;
            }
        }

        [Fact]
        public void Execute_UnknownTicket_UnreachableWithTheUrl()
        {
            // Ticket 999999 is not expected to exist on the server, so the request fails as an
            // unknown address.
            var ex = Assert.Throws<AddressLocationUnreachableException>(() => krono.Ticket_Retrieve(999999));

            // The URL on the exception starts with the base address, then "tickets/999999" and a
            // query string.
            Assert.StartsWith(f.Server.KronoDeskAddress + "tickets/999999?", ex.Url);
        }

        [Fact]
        public void Execute_ReadableErrorPage_IsLoggedWithoutTheBoilerplate_AndThrown()
        {
            // The random id keeps this run's logged message apart from earlier entries in the
            // event log.
            int missing = new Random().Next(100000, int.MaxValue);

            // Creating a ticket for a product id with no product makes the server return an error
            // page, whose text becomes the exception message.
            Assert.Equal($"'Product #{missing} does not exist.'. See server logs for more details.", Assert.Throws<Exception>(() => krono.Ticket_Create(new Krono_RemoteTicket() { ProductId = missing })).Message);

            // The logged entry carries the same text under a KronoDesk-specific heading and a
            // newline.
            Assert.Contains($"Error received from KronoDesk Application:{Environment.NewLine}'Product #{missing} does not exist.'. See server logs for more details.", StandInFixture.Logged());
        }
    }
}
