using System;
using System.Data.Entity.Core;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Branonor.ElsaLix.Common;
using Xunit;

namespace Branonor.Tests
{
    /// <summary>
    /// The ElsaLixEntities context on the model embedded in the library, opened from the connection
    /// string "ElsaLixEntities" of App.config. No SQL Server listens there, so a call that reaches
    /// the database fails in SqlClient.
    /// </summary>
    [Collection("ElsaLix database")]
    public class ElsaLixEntitiesTests
    {
        [Fact]
        public void Context_HasAModelEntryForEachEntitySetAndFunctionImportWrapper()
        {
            FreshDomain.Run(ContextHasAModelEntryForEachEntitySetAndFunctionImportWrapper);
        }

        private static void ContextHasAModelEntryForEachEntitySetAndFunctionImportWrapper()
        {
            using (var context = new ElsaLixEntities())
            {
                EntityContainer container = context.MetadataWorkspace.GetEntityContainer(ElsaLixEntities.ContainerName, DataSpace.CSpace);
                var sets = typeof(ElsaLixEntities).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>)).ToList();
                foreach (PropertyInfo property in sets)
                {
                    // CreateObjectSet fails unless the set exists and its type maps to the class.
                    var set = (ObjectQuery)property.GetValue(context);
                    Assert.Equal(property.PropertyType.GetGenericArguments()[0].Name, set.GetResultType().EdmType.Name);
                }
                var wrappers = typeof(ElsaLixEntities).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(m => !m.IsSpecialName).ToList();
                foreach (MethodInfo wrapper in wrappers)
                {
                    EdmFunction function = container.FunctionImports.SingleOrDefault(f => f.Name == wrapper.Name);
                    Assert.True(function != null, wrapper.Name);
                    Assert.Equal(wrapper.GetParameters().Count(p => p.ParameterType != typeof(MergeOption)), function.Parameters.Count);
                }
                Assert.Equal(466, sets.Count);
                Assert.Equal(194, wrappers.Select(m => m.Name).Distinct().Count());
            }
        }

        [Fact]
        public void Query_OverAnEntitySetTranslatesToSqlOverItsTable()
        {
            FreshDomain.Run(QueryOverAnEntitySetTranslatesToSqlOverItsTable);
        }

        private static void QueryOverAnEntitySetTranslatesToSqlOverItsTable()
        {
            using (var context = new ElsaLixEntities())
            {
                var query = context.TestSets.Where(t => t.ProjectId == 5 && t.Name.StartsWith("Smoke")).OrderBy(t => t.Name);
                string sql = ((ObjectQuery)query).ToTraceString();
                Assert.Contains("FROM [dbo].[TestSets] AS [Extent1]", sql);
                Assert.Contains("WHERE (5 = [Extent1].[ProjectId]) AND ([Extent1].[Name] LIKE N'Smoke%')", sql);
                Assert.Contains("ORDER BY [Extent1].[Name] ASC", sql);
            }
        }

        [Fact]
        public void FunctionImports_ReachSqlClient()
        {
            FreshDomain.Run(FunctionImportsReachSqlClient);
        }

        private static void FunctionImportsReachSqlClient()
        {
            using (var context = new ElsaLixEntities())
            {
                var scalar = Assert.Throws<EntityException>(() => context.Artifact_CountByKeyword("login", "1:3").First());
                Assert.IsType<SqlException>(scalar.InnerException);
                var entities = Assert.Throws<EntityException>(() => context.Artifact_RetrieveByKeyword("login", "1:3", 1, 15, MergeOption.NoTracking).ToList());
                Assert.IsType<SqlException>(entities.InnerException);
            }
        }
    }

    /// <summary>
    /// Runs a test body in a new AppDomain on the test assembly's configuration file. Under Mono,
    /// once a domain has used System.Web (HttpUtility, as the KronoDesk client does), its
    /// ConfigurationManager no longer reads the domain's configuration file, so the jobs that
    /// read App.config run in a domain of their own.
    /// </summary>
    internal static class FreshDomain
    {
        public static void Run(CrossAppDomainDelegate body)
        {
            AppDomainSetup current = AppDomain.CurrentDomain.SetupInformation;
            AppDomain domain = AppDomain.CreateDomain("ElsaLix tests", null, new AppDomainSetup { ApplicationBase = current.ApplicationBase, ConfigurationFile = current.ConfigurationFile });
            string failure;
            try
            {
                var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                failure = runner.Run(body);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
            if (failure != null)
            {
                throw new Xunit.Sdk.XunitException(failure);
            }
        }

        /// <summary>Runs the body in its domain; xunit's assertion errors do not cross domains, so the text does.</summary>
        private sealed class Runner : MarshalByRefObject
        {
            public string Run(CrossAppDomainDelegate body)
            {
                try
                {
                    body();
                    return null;
                }
                catch (Exception e)
                {
                    return e.ToString();
                }
            }
        }
    }
}
