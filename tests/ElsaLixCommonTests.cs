/*
 * Tests the ElsaLix common library: parsing of comma-separated filter values, sorting and
 * searching of an LDAP user list, boolean flag strings, event log output of Logger, and the first
 * use of Configuration against a listener posing as the database server. The class shares the
 * "ElsaLix database" collection with ElsaLixEntitiesTests, so xunit never runs the two classes at
 * the same time. The Logger test finds its own entries in the Application event log by a unique
 * marker. The Configuration test runs through FreshDomain, so the static initializer of
 * Configuration runs in a new domain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.DirectoryServices;
using Branonor.ElsaLix.Common;
using Xunit;

namespace Branonor.Tests
{
    /// <summary>ElsaLix common code: the filter, the LDAP user list, flags and Configuration.</summary>
    [Collection("ElsaLix database")]
    public class ElsaLixCommonTests
    {
        [Fact]
        public void MultiValueFilter_RoundTripsValuesAndTheNoneValue()
        {
            MultiValueFilter filter;
            Assert.True(MultiValueFilter.TryParse("3,1,3", out filter));
            Assert.Equal(new[] { 3, 1, 3 }, filter.Values);
            Assert.False(filter.IsNone);
            Assert.Equal("3,1,3", filter.ToString());

            // The test expects -999 to win: the result is the none filter with no values, and
            // TryParse still succeeds although "x" follows it.
            Assert.True(MultiValueFilter.TryParse("1,-999,x", out filter));
            Assert.True(filter.IsNone);
            Assert.Empty(filter.Values);
            Assert.Equal("-999", filter.ToString());
        }

        [Fact]
        public void MultiValueFilter_RejectsAStringThatDoesNotParse()
        {
            MultiValueFilter filter;
            // A failed parse still leaves a filter in the out value, holding the values read
            // before the empty item.
            Assert.False(MultiValueFilter.TryParse("1,,2", out filter));
            Assert.Equal(new[] { 1 }, filter.Values);
            Assert.False(MultiValueFilter.TryParse("1,a", out filter));
        }

        [Fact]
        public void LdapUserCollection_AddsFindsRemovesAndSortsByAFieldBothWays()
        {
            var fred = new LdapUser { Login = "fred", LastName = "Smith", CommonName = "Fred Smith" };
            var anna = new LdapUser { Login = "anna", LastName = "Jones", CommonName = "Anna Jones" };
            var carl = new LdapUser { Login = "carl", LastName = "Brown", CommonName = "Carl Brown" };
            var users = new LdapUserCollection();
            users.Add(fred);
            users.Add(anna);
            users.Add(carl);
            // IndexOf follows the order of Add.
            Assert.Equal(1, users.IndexOf(anna));

            // By last name: Brown, Jones, Smith.
            users.Sort("LastName", SortDirection.Ascending);
            Assert.Equal(new[] { carl, anna, fred }, new[] { users[0], users[1], users[2] });
            users.Sort("Login", SortDirection.Descending);
            Assert.Equal(new[] { fred, carl, anna }, new[] { users[0], users[1], users[2] });
            // An unknown field sorts by CommonName.
            users.Sort("Office", SortDirection.Ascending);
            // The common names are Anna Jones, Carl Brown and Fred Smith, so Anna comes first.
            Assert.Same(anna, users[0]);
            // A user with no value for the field sorts first.
            fred.EmailAddress = "fred@example.com";
            anna.EmailAddress = "anna@example.com";
            // Only carl has no address, so ascending order puts him first.
            users.Sort("EmailAddress", SortDirection.Ascending);
            Assert.Equal(new[] { carl, anna, fred }, new[] { users[0], users[1], users[2] });
            // Descending order reverses the whole list, so the user with no value comes last.
            users.Sort("EmailAddress", SortDirection.Descending);
            Assert.Equal(new[] { fred, anna, carl }, new[] { users[0], users[1], users[2] });

            users.Remove(carl);
            Assert.Equal(2, users.Count);
            Assert.Equal(-1, users.IndexOf(carl));
            // Removing a user who is no longer in the list throws instead of being ignored.
            Assert.Throws<ArgumentException>(() => users.Remove(carl));
        }

        [Fact]
        public void Booleans_ToFlagValue()
        {
            Assert.Equal("Y", true.ToFlagValue());
            Assert.Equal("N", false.ToFlagValue());
        }

        [Fact]
        public void Logger_WritesErrorsAtOnceAndNoTraceWhileTraceLoggingIsOff()
        {
            // The marker, 32 hex digits, picks out this run's entries among all others in the log.
            string marker = Guid.NewGuid().ToString("N");
            Logger.LogEnteringEvent("ElsaLixCommonTests::Logger " + marker);
            Logger.LogTraceEvent("ElsaLixCommonTests::Logger", "trace " + marker);
            Logger.LogErrorEvent("ElsaLixCommonTests::Logger", new InvalidOperationException("boom " + marker));
            // Flush is called before the event log is read.
            Logger.Flush();

            List<EventLogEntry> written;
            using (var log = new EventLog("Application"))
                written = log.Entries.Cast<EventLogEntry>().Where(e => e.Source == "ElsaLix" && e.Message.Contains(marker)).ToList();
            // Only the error carries the marker: the entering and trace events leave no entry
            // while trace logging is off.
            EventLogEntry error = Assert.Single(written);
            Assert.Equal(EventLogEntryType.Error, error.EntryType);
            // The message starts with the source name, a colon and the exception's message.
            Assert.StartsWith("ElsaLixCommonTests::Logger: boom " + marker, error.Message);
        }

        [Fact]
        public void Configuration_FirstUseReadsTheSettingsTableFromTheConfiguredServer()
        {
            FreshDomain.Run(ConfigurationFirstUseReadsTheSettingsTableFromTheConfiguredServer);
        }

        private static void ConfigurationFirstUseReadsTheSettingsTableFromTheConfiguredServer()
        {
            // App.config's DatabaseConnection points at 127.0.0.1,14330, where this listener
            // stands in for SQL Server: it takes the connection and drops it, so SqlClient fails
            // and the type initializer with it.
            var listener = new TcpListener(IPAddress.Loopback, 14330);
            listener.Start();
            try
            {
                // The task closes the one accepted connection and completes with true, which
                // proves the client reached this listener.
                var contacted = listener.AcceptTcpClientAsync().ContinueWith(t => { t.Result.Close(); return true; });
                // The first call to Configuration runs its type initializer, which tries to read
                // the settings; its SqlException comes back wrapped in a
                // TypeInitializationException.
                var error = Assert.Throws<TypeInitializationException>(() => Configuration.GetOrganizationSetting());
                Assert.IsType<SqlException>(error.InnerException);
                // Waits at most five seconds for the connection to have been accepted.
                Assert.True(contacted.Wait(5000));
            }
            finally
            {
                // Stopping in finally frees the port even when an assertion fails.
                listener.Stop();
            }
        }
    }
}
