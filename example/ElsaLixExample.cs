using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using Branonor.ElsaLix.Common;

namespace Branonor.Example
{
    /// <summary>ElsaLix common code: a filter parsed and written back, a flag value, the SQL of a query over the data context.</summary>
    public static class ElsaLixExample
    {
        public static void Run()
        {
            MultiValueFilter filter;
            bool parsed = MultiValueFilter.TryParse("4,8,15", out filter);
            Console.WriteLine("ElsaLix: filter '4,8,15' parsed: {0}, {1} values, written back as '{2}'", parsed, filter.Values.Count, filter);
            Console.WriteLine("ElsaLix: flag value of true is {0}, of false {1}", true.ToFlagValue(), false.ToFlagValue());

            // The context opens the connection string ElsaLixEntities of App.config; translating a
            // query needs no database.
            using (var context = new ElsaLixEntities())
            {
                var query = context.TestSets.Where(t => t.ProjectId == 1 && !t.IsDeleted).OrderBy(t => t.Name).Select(t => new { t.TestSetId, t.Name });
                Console.WriteLine("ElsaLix: SQL of the open test sets of project 1 by name:");
                Console.WriteLine(((ObjectQuery)query).ToTraceString());
            }
        }
    }
}
