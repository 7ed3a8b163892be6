/*
 * Starts a StandInServer on a free loopback port with one login and key, and seeds it with a
 * project and a product. It then drives the SpiraPlan client, creating an incident and reading it
 * back, and the Kronodesk client, creating a ticket, adding a note and reading the ticket back to
 * count its notes. It prints what each call returns, and the server is disposed when the using
 * block ends.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Branonor.KronoDesk.Service.Common;
using Branonor.KronoDesk.Service.Common.ApplicationClient;
using Branonor.KronoDesk.Service.Common.ApplicationClient.APIClasses;
using StandIn;

namespace Branonor.Example
{
    /// <summary>The REST clients SpiraPlan and Kronodesk against the stand-in server (stubs/StandInServer).</summary>
    public static class SpiraKronoExample
    {
        public static void Run()
        {
            Console.WriteLine("== REST clients against the stand-in server ==");
            // Port 0 makes the system choose a free port; the probe is stopped so the server can
            // bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (var server = new StandInServer(port, new Dictionary<string, string> { { "poller", "{0000-KEY}" } }).Start())
            {
                // The server numbers ids from 1 for each kind, so both come back as 1 on a fresh
                // server; they are read from the returned objects rather than assumed.
                int projectId = (int)server.AddSpiraProject(new { Name = "Web shop" })["ProjectId"];
                int productId = (int)server.AddKronoProduct(new { Name = "Printers" })["ProductId"];

                // The login and key match the pair the server was given; any other pair gets its
                // access-denied page.
                var spira = new SpiraPlan(new WebApplicationDetails() { Address = server.SpiraAddress, Login = "poller", ApiKey = "{0000-KEY}" });
                Spira_RemoteIncident incident = spira.Incident_Create(new Spira_RemoteIncident() { ProjectId = projectId, Tags = "printer" });
                Spira_RemoteIncident read = spira.Incident_Retrieve(projectId, incident.IncidentId.Value);
                Console.WriteLine($"Spira at {server.SpiraAddress}: created incident #{incident.IncidentId} in project #{projectId}; read back: project #{read.ProjectId}, tags '{read.Tags}'");

                var krono = new Kronodesk(new WebApplicationDetails() { Address = server.KronoDeskAddress, Login = "poller", ApiKey = "{0000-KEY}" });
                Krono_RemoteTicket ticket = krono.Ticket_Create(new Krono_RemoteTicket() { ProductId = productId, Name = "Printer jams", Description = "Floor 2" });
                Krono_RemoteTicketNote note = krono.Ticket_AddNote(new Krono_RemoteTicketNote() { TicketId = ticket.TicketId.Value, Text = "Ordered toner." });
                Console.WriteLine($"KronoDesk at {server.KronoDeskAddress}: created ticket #{ticket.TicketId} '{ticket.Name}' for product '{ticket.ProductName}'; added note #{note.NoteId} '{note.Text}'; the ticket now has {krono.Ticket_Retrieve(ticket.TicketId.Value).Notes.Count} note(s)");
            }
        }
    }
}
