// STAND-IN SERVER, not the real applications. It stands in for the REST services of the two outside
// applications that the clients SpiraPlan and Kronodesk (Branonor, KronoDesk/Service/Common/
// ApplicationClient) call, which can't be had here: the test-management server (root /spira/) and
// the help-desk server (root /kronodesk/). It answers only the paths, verbs, query parameters and
// JSON bodies those clients send, keeps everything in memory, assigns ids and returns what was
// stored. Every request must carry a known pair of the query parameters "username" and "api-key";
// wrong ones get an HTML error page saying "Access is denied.", unknown ids or paths a 404.
// It listens on 127.0.0.1 only; the port is an argument. Used by the tests and the example, and
// started alone with: mono StandInServer.exe PORT LOGIN API-KEY
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn
{
    public class StandInServer : IDisposable
    {
        /// <summary>The phrase that opens the message paragraph of every error page.</summary>
        public const string RequestErrorPhrase = "The server encountered an error processing the request. The exception message is ";

        /// <summary>Spira artifact type id → (REST collection, id field).</summary>
        static readonly Dictionary<int, string[]> SpiraArtifactTypes = new Dictionary<int, string[]>
        {
            { 1, new[] { "requirements", "RequirementId" } }, { 2, new[] { "test-cases", "TestCaseId" } },
            { 3, new[] { "incidents", "IncidentId" } }, { 4, new[] { "releases", "ReleaseId" } },
            { 6, new[] { "tasks", "TaskId" } }, { 8, new[] { "test-sets", "TestSetId" } },
        };
        const int KronoTicketType = 6;

        readonly HttpListener listener = new HttpListener();
        readonly Dictionary<string, string> apiKeys;
        readonly Dictionary<string, List<JObject>> store = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, long> lastIds = new Dictionary<string, long>();

        public int Port { get; }
        public string SpiraAddress => $"http://127.0.0.1:{Port}/spira/";
        public string KronoDeskAddress => $"http://127.0.0.1:{Port}/kronodesk/";
        /// <summary>The status sent with the access-denied page (some servers hide protected paths behind 404).</summary>
        public HttpStatusCode DeniedStatus { get; set; } = HttpStatusCode.Unauthorized;

        /// <summary>KronoDesk's system settings: file extension by MIME type, e-mail separators, blocked addresses.</summary>
        public Dictionary<string, string> FileExtensions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "text/plain", ".txt" }, { "text/html", ".htm" }, { "image/png", ".png" }, { "image/jpeg", ".jpg" },
            { "application/pdf", ".pdf" }, { "message/rfc822", ".eml" },
        };
        public List<string> EmailSeparators = new List<string>();
        public List<string> BlockedEmails = new List<string>();

        /// <param name="port">The port on 127.0.0.1.</param>
        /// <param name="credentials">The valid login → API key pairs.</param>
        public StandInServer(int port, IDictionary<string, string> credentials)
        {
            Port = port;
            apiKeys = new Dictionary<string, string>(credentials, StringComparer.OrdinalIgnoreCase);
        }

        public StandInServer Start()
        {
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return this;
        }

        public void Dispose() => listener.Close();

        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("usage: StandInServer.exe PORT LOGIN API-KEY");
                return;
            }
            StandInServer server = new StandInServer(int.Parse(args[0]), new Dictionary<string, string> { { args[1], args[2] } }).Start();
            server.AddSpiraUser(new { UserName = args[1], Active = true });
            server.AddSpiraProject(new { Name = "Stand-in project", Active = true });
            server.AddKronoProduct(new { Name = "Stand-in product" });
            Console.WriteLine($"Spira-like REST root:     {server.SpiraAddress}");
            Console.WriteLine($"KronoDesk-like REST root: {server.KronoDeskAddress}");
            Console.WriteLine("Stop with Ctrl+C.");
            Thread.Sleep(Timeout.Infinite);
        }

        #region Data the clients can't create themselves
        public JObject AddSpiraUser(object user) => Add("spira/users", "UserId", JObject.FromObject(user));
        public JObject AddSpiraProject(object project) => Add("spira/projects", "ProjectId", JObject.FromObject(project));
        public JObject AddKronoProduct(object product) => Add("krono/products", "ProductId", JObject.FromObject(product));

        /// <summary>Adds an artifact (requirement, test case, incident, release, task, test set) to a project.</summary>
        public JObject AddSpiraArtifact(int artifactTypeId, int projectId, string name)
        {
            JObject artifact = new JObject { ["ProjectId"] = projectId, ["ArtifactTypeId"] = artifactTypeId, ["Name"] = name };
            return Add("spira/" + artifactTypeId, SpiraArtifactTypes[artifactTypeId][1], artifact);
        }
        #endregion

        #region Store
        List<JObject> All(string kind)
        {
            if (!store.TryGetValue(kind, out List<JObject> items))
                store[kind] = items = new List<JObject>();
            return items;
        }

        long NewId(string kind)
        {
            lastIds.TryGetValue(kind, out long id);
            return lastIds[kind] = id + 1;
        }

        JObject Add(string kind, string idField, JObject item)
        {
            lock (store)
            {
                item[idField] = NewId(kind);
                All(kind).Add(item);
                return item;
            }
        }

        JObject Find(string kind, string idField, string id) =>
            All(kind).FirstOrDefault(i => (string)i[idField] == id) ?? throw new HttpError(HttpStatusCode.NotFound, "Not found.");

        /// <summary>Copies the body's fields onto a stored item, except the fields the server owns.</summary>
        static void Merge(JObject into, JObject from, params string[] owned)
        {
            foreach (JProperty p in from.Properties().Where(p => !owned.Contains(p.Name)))
                into[p.Name] = p.Value;
        }
        #endregion

        #region HTTP
        class HttpError : Exception
        {
            public readonly HttpStatusCode Status;
            public HttpError(HttpStatusCode status, string message) : base(message) { Status = status; }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                HttpStatusCode status = HttpStatusCode.OK;
                string text, type = "application/json";
                try
                {
                    NameValueCollection q = ctx.Request.QueryString;
                    if (!apiKeys.TryGetValue(q["username"] ?? "", out string key) || key != q["api-key"])
                        throw new HttpError(DeniedStatus, "Access is denied.");
                    string body;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    string[] path = ctx.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                    JToken json = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);
                    JToken result;
                    lock (store)
                    {
                        result = path[0] == "spira" ? Spira(ctx.Request.HttpMethod, path.Skip(1).ToArray(), q, json)
                            : path[0] == "kronodesk" ? KronoDesk(ctx.Request.HttpMethod, path.Skip(1).ToArray(), json)
                            : null;
                    }
                    if (result == null)
                        throw new HttpError(HttpStatusCode.NotFound, "Not found.");
                    text = result.ToString(Formatting.None);
                }
                catch (Exception ex)
                {
                    status = ex is HttpError he ? he.Status : HttpStatusCode.BadRequest;
                    type = "text/html";
                    text = "<html><head><title>Request Error</title></head><body><div id=\"content\">"
                        + "<p class=\"heading1\">Request Error</p>"
                        + $"<p>{RequestErrorPhrase}'{WebUtility.HtmlEncode(ex.Message)}'. See server logs for more details.</p>"
                        + "<p>Stand-in server</p></div></body></html>";
                }
                try
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    ctx.Response.StatusCode = (int)status;
                    ctx.Response.ContentType = type + "; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>True when the request's verb and path match; "*" matches any one segment.</summary>
        static bool Is(string[] path, string method, string verb, params string[] pattern) =>
            method == verb && path.Length == pattern.Length && pattern.Select((p, i) => p == "*" || p == path[i]).All(m => m);
        #endregion

        #region Spira-like service
        JToken Spira(string method, string[] p, NameValueCollection q, JToken body)
        {
            DateTime now = DateTime.UtcNow;
            if (Is(p, method, "GET", "users", "all"))
            {
                bool inactive = bool.Parse(q["include_inactive"]);
                int start = int.Parse(q["start_row"]), rows = int.Parse(q["number_rows"]);
                return new JArray(All("spira/users").Where(u => inactive || (bool?)u["Active"] != false).Skip(start - 1).Take(rows));
            }
            if (Is(p, method, "GET", "projects"))
                return new JArray(All("spira/projects"));
            if (Is(p, method, "GET", "system", "artifact-types", "*", "*", "project-id"))
                return SpiraArtifact(int.Parse(p[2]), p[3])["ProjectId"];
            if (p.Length < 3 || p[0] != "projects")
                return null;
            JObject project = Find("spira/projects", "ProjectId", p[1]);
            int projectId = (int)project["ProjectId"];
            if (Is(p, method, "POST", "projects", "*", "documents", "file"))
            {
                JObject document = (JObject)body;
                foreach (JToken attached in document["AttachedArtifacts"] as JArray ?? new JArray())
                {
                    int attachedType = (int)attached["ArtifactTypeId"];
                    string id = (string)attached["ArtifactId"];
                    if (!SpiraArtifactTypes.TryGetValue(attachedType, out string[] type)
                        || !All("spira/" + attachedType).Any(a => (string)a[type[1]] == id && (int)a["ProjectId"] == projectId))
                        throw new HttpError(HttpStatusCode.BadRequest, $"Artifact {attachedType} #{id} is not in project #{projectId}.");
                }
                document["ProjectId"] = projectId;
                document["UploadDate"] = now;
                return Add("spira/documents", "AttachmentId", document);
            }
            if (Is(p, method, "POST", "projects", "*", "incidents"))
            {
                JObject incident = (JObject)body;
                incident["ProjectId"] = projectId;
                incident["ArtifactTypeId"] = 3;
                incident["CreationDate"] = incident["LastUpdateDate"] = incident["ConcurrencyDate"] = now;
                return Add("spira/3", "IncidentId", incident);
            }
            int typeId = SpiraArtifactTypes.FirstOrDefault(t => t.Value[0] == p[2]).Key;
            if (typeId == 0 || p.Length < 4)
                return null;
            JObject artifact = SpiraArtifact(typeId, p[3]);
            if ((int)artifact["ProjectId"] != projectId)
                throw new HttpError(HttpStatusCode.NotFound, "Not found.");
            if (Is(p, method, "GET", "projects", "*", "*", "*"))
                return artifact;
            if (typeId == 3 && Is(p, method, "PUT", "projects", "*", "incidents", "*"))
            {
                Merge(artifact, (JObject)body, "IncidentId", "ProjectId", "ArtifactTypeId", "CreationDate");
                artifact["LastUpdateDate"] = artifact["ConcurrencyDate"] = now;
                return artifact;
            }
            if (Is(p, method, "POST", "projects", "*", "*", "*", "comments"))
            {
                // Incidents take and return a list of comments; the other artifacts a single one.
                foreach (JObject comment in body is JArray list ? list.Cast<JObject>() : new[] { (JObject)body })
                {
                    comment["ArtifactId"] = artifact[SpiraArtifactTypes[typeId][1]];
                    comment["CreationDate"] = now;
                    Add("spira/comments", "CommentId", comment);
                }
                return body;
            }
            return null;
        }

        JObject SpiraArtifact(int typeId, string id) =>
            SpiraArtifactTypes.TryGetValue(typeId, out string[] type) ? Find("spira/" + typeId, type[1], id)
            : throw new HttpError(HttpStatusCode.NotFound, "Not found.");
        #endregion

        #region KronoDesk-like service
        JToken KronoDesk(string method, string[] p, JToken body)
        {
            DateTime now = DateTime.UtcNow;
            if (Is(p, method, "GET", "products"))
                return new JArray(All("krono/products"));
            if (Is(p, method, "GET", "users", "email-address", "*"))
                return All("krono/users").FirstOrDefault(u => string.Equals((string)u["EmailAddress"], p[2], StringComparison.OrdinalIgnoreCase))
                    ?? throw new HttpError(HttpStatusCode.NotFound, "Not found.");
            if (Is(p, method, "POST", "users"))
            {
                JObject user = (JObject)body;
                if (All("krono/users").Any(u => string.Equals((string)u["EmailAddress"], (string)user["EmailAddress"], StringComparison.OrdinalIgnoreCase)
                    || string.Equals((string)u["Login"], (string)user["Login"], StringComparison.OrdinalIgnoreCase)))
                    throw new HttpError(HttpStatusCode.BadRequest, "A user with this login or e-mail address already exists.");
                foreach (string secret in new[] { "Password", "PasswordQuestion", "PasswordAnswer" })
                    user.Remove(secret);
                user["FullName"] = $"{user["FirstName"]} {user["LastName"]}".Trim();
                return Add("krono/users", "UserId", user);
            }
            if (Is(p, method, "POST", "tickets"))
            {
                JObject ticket = (JObject)body;
                JObject product = All("krono/products").FirstOrDefault(pr => (string)pr["ProductId"] == (string)ticket["ProductId"])
                    ?? throw new HttpError(HttpStatusCode.BadRequest, $"Product #{ticket["ProductId"]} does not exist.");
                ticket["ProductName"] = product["Name"];
                ticket["CreationDate"] = ticket["LastUpdateDate"] = ticket["AccessedDate"] = now;
                ticket["ConcurrencyId"] = Guid.NewGuid();
                ticket["HasAttachments"] = false;
                ticket["Notes"] = new JArray();
                return Add("krono/tickets", "TicketId", ticket);
            }
            if (Is(p, method, "POST", "documents"))
            {
                JObject document = (JObject)body;
                JObject ticket = (int?)document["ArtifactTypeId"] == KronoTicketType ? Find("krono/tickets", "TicketId", (string)document["ArtifactId"])
                    : throw new HttpError(HttpStatusCode.NotFound, "Not found.");
                ticket["HasAttachments"] = true;
                document["Size"] = (document["BinaryData"] as JArray)?.Count ?? 0;
                return Add("krono/documents", "AttachmentId", document);
            }
            if (Is(p, method, "GET", "artifacts", KronoTicketType.ToString(), "*", "documents"))
            {
                Find("krono/tickets", "TicketId", p[2]);
                return new JArray(All("krono/documents").Where(d => (string)d["ArtifactId"] == p[2]));
            }
            if (p.Length >= 2 && p[0] == "tickets")
            {
                JObject ticket = Find("krono/tickets", "TicketId", p[1]);
                if (Is(p, method, "GET", "tickets", "*"))
                    return ticket;
                if (Is(p, method, "PUT", "tickets", "*"))
                {
                    Merge(ticket, (JObject)body, "TicketId", "CreationDate", "Notes", "HasAttachments", "ProductName");
                    ticket["LastUpdateDate"] = now;
                    ticket["ConcurrencyId"] = Guid.NewGuid();
                    return ticket;
                }
                JObject note = (JObject)body;
                if (Is(p, method, "POST", "tickets", "*", "notes"))
                {
                    note["TicketId"] = ticket["TicketId"];
                    note["CreationDate"] = now;
                    note["NoteId"] = NewId("krono/notes");
                    ((JArray)ticket["Notes"]).Add(note);
                    return note;
                }
                if (Is(p, method, "PUT", "tickets", "*", "notes"))
                {
                    JObject stored = ticket["Notes"].Cast<JObject>().FirstOrDefault(n => (string)n["NoteId"] == (string)note["NoteId"])
                        ?? throw new HttpError(HttpStatusCode.NotFound, "Not found.");
                    Merge(stored, note, "NoteId", "TicketId", "CreationDate", "AuthorId");
                    stored["ModifiedDate"] = now;
                    return stored;
                }
            }
            if (method == "GET" && p.Length == 4 && p[0] == "system" && p[1] == "file-extension")
                return FileExtensions.TryGetValue(p[2] + "/" + p[3], out string extension) ? extension
                    : throw new HttpError(HttpStatusCode.NotFound, "Not found.");
            if (Is(p, method, "GET", "system", "email-separator"))
                return new JArray(EmailSeparators.Select(WebUtility.HtmlEncode));
            if (Is(p, method, "GET", "system", "blocked-emails"))
                return new JArray(BlockedEmails);
            return null;
        }
        #endregion
    }
}
