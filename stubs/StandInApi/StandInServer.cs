// A stand-in for the hosted rewards API, for tests and tries: it stores what the client sends and
// serves it back through generic actions named by the route table in Routes.cs. It applies none of
// the hosted service's rules.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInApi
{
    public partial class StandInServer : IDisposable
    {
        private static readonly HashSet<string> PagingKeys = new HashSet<string>
        {
            "page", "count", "limit", "offset", "pageSize", "pageAfter", "pageBefore", "query", "searchFields"
        };

        private readonly string publicKey;
        private readonly string privateKey;
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly Dictionary<string, List<JObject>> collections = new Dictionary<string, List<JObject>>();
        private readonly Dictionary<string, List<JObject>> deleted = new Dictionary<string, List<JObject>>();
        private readonly List<Route> routes;
        private HttpListener listener;

        public StandInServer(string publicKey, string privateKey)
        {
            this.publicKey = publicKey;
            this.privateKey = privateKey;
            routes = Table.Select(line => new Route(line)).ToList();
        }

        /// <summary>The URL it listens on, e.g. http://127.0.0.1:5080/.</summary>
        public string BaseUrl { get; private set; }

        /// <summary>The headers of the last request, for a test to read.</summary>
        public NameValueCollection LastHeaders { get; private set; }

        /// <summary>The URL of the last request, for a test to read.</summary>
        public Uri LastUrl { get; private set; }

        /// <summary>Listens on 127.0.0.1 at the port given, or at a free one for 0.</summary>
        public void Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener?.Close();
        }

        public void LoadFile(string path)
        {
            Load(File.ReadAllText(path));
        }

        /// <summary>
        /// Stores the documents of each collection path, e.g. "/v1/site1/behaviours": [ … ], with
        /// the path's placeholder values as fields, as a create through that path would.
        /// </summary>
        public void Load(string json)
        {
            lock (collections)
            {
                foreach (var entry in Parse(json).Properties())
                {
                    var match = Match("GET", entry.Name) ?? throw new ArgumentException("No route for " + entry.Name);
                    var items = entry.Value as JArray ?? new JArray(entry.Value);
                    foreach (JObject item in items)
                    {
                        Store(match.Item1, match.Item2, (JObject)item.DeepClone());
                    }
                }
            }
        }

        /// <summary>Issues tokens that the API then refuses, as a token without the needed scope would be.</summary>
        public bool RefuseTokens { get; set; }

        /// <summary>Makes every token issued so far invalid, as their expiry would.</summary>
        public void ForgetTokens()
        {
            lock (collections)
            {
                tokens.Clear();
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                lock (collections)
                {
                    Handle(context);
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            LastHeaders = new NameValueCollection(request.Headers);
            LastUrl = request.Url;
            int status;
            JToken reply;
            try
            {
                var path = request.Url.AbsolutePath;
                if (path == "/oauth/token" && request.HttpMethod == "POST")
                {
                    status = IssueToken(request, out reply);
                }
                else if (!path.StartsWith("/api/"))
                {
                    status = NotFound("No route " + path, out reply);
                }
                else if (!tokens.Contains((request.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
                {
                    status = 401;
                    reply = new JObject { ["type"] = "OAuth2Exception", ["error"] = "invalid_token", ["error_description"] = "Invalid access token" };
                }
                else
                {
                    status = Dispatch(request.HttpMethod, path.Substring(4), request.QueryString, ReadBody(request), out reply);
                }
            }
            catch (Exception e)
            {
                status = 400;
                reply = Error("BadRequestException", e.Message);
            }

            var bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            var response = context.Response;
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private int IssueToken(HttpListenerRequest request, out JToken reply)
        {
            var expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(publicKey + ":" + privateKey));
            if (request.Headers["Authorization"] != expected)
            {
                reply = Error("UnauthorizedException", "Bad credentials");
                return 401;
            }
            var form = new StreamReader(request.InputStream).ReadToEnd();
            if (!form.Split('&').Contains("grant_type=client_credentials"))
            {
                reply = new JObject { ["type"] = "OAuth2Exception", ["error"] = "unsupported_grant_type", ["error_description"] = "Unsupported grant type" };
                return 400;
            }
            var token = Guid.NewGuid().ToString("N");
            if (!RefuseTokens)
            {
                tokens.Add(token);
            }
            reply = new JObject { ["access_token"] = token, ["token_type"] = "bearer" };
            return 200;
        }

        private int Dispatch(string method, string path, NameValueCollection query, JObject body, out JToken reply)
        {
            var match = Match(method, path);
            if (match == null)
            {
                return NotFound("No route " + method + " " + path, out reply);
            }
            var route = match.Item1;
            var fields = match.Item2;
            var found = Find(route.Collection, fields, query);
            var doc = found.FirstOrDefault();
            var ok = new JObject { ["status"] = "ok" };

            switch (route.Action)
            {
                case "create":
                case "start":
                    body = body ?? new JObject();
                    if (body["attrs"]?["metadata"] is JObject metadata)
                    {
                        // Behaviour metadata is sent as a map and kept as a list.
                        body["attrs"]["metadata"] = new JArray(metadata.Properties()
                            .Select(p => new JObject { ["key"] = p.Name, ["values"] = p.Value }));
                    }
                    if (route.Settings)
                    {
                        body["settings"] = body.DeepClone();
                    }
                    var created = Store(route, fields, body, true);
                    if (route.Action == "start")
                    {
                        if (body["uuid"] != null)
                        {
                            created["userIdentification"] = new JObject { ["user"] = new JObject { ["uuid"] = body["uuid"] } };
                        }
                        // A session started from a distribution belongs to that distribution's campaign.
                        created["campaignId"] = created["campaignId"] ?? Of(collections, "distributions")
                            .FirstOrDefault(d => Matches(d["id"], (string)created["distributionId"]))?["campaignId"];
                        reply = Active(created);
                        return 200;
                    }
                    reply = route.Reply == "status" ? ok : created;
                    return 200;
                case "list":
                    reply = Page(found, query, route.Reply);
                    return 200;
                case "bulkDelete":
                    foreach (var gone in Named(found, body))
                    {
                        Remove(route.Collection, gone);
                    }
                    reply = ok;
                    return 200;
                case "restore":
                    doc = Scoped(Of(deleted, route.Collection), fields).FirstOrDefault();
                    if (doc == null)
                    {
                        break;
                    }
                    Of(deleted, route.Collection).Remove(doc);
                    Of(collections, route.Collection).Add(doc);
                    reply = doc;
                    return 200;
            }

            if (doc == null && !(route.Action == "record" && !fields.ContainsKey("id")))
            {
                return NotFound("No " + route.Collection + " at " + path, out reply);
            }
            switch (route.Action)
            {
                case "update":
                    var merge = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace };
                    doc.Merge(body ?? new JObject(), merge);
                    if (route.Settings)
                    {
                        ((JObject)doc["settings"]).Merge(body ?? new JObject(), merge);
                    }
                    reply = doc;
                    return 200;
                case "fields":
                    var list = doc["customFields"] as JArray ?? new JArray();
                    var named = route.Reply == "image"
                        ? new JArray(new JObject { ["fieldName"] = body["fieldName"], ["value"] = body["fileName"] })
                        : (JArray)body["customFields"];
                    foreach (var field in named)
                    {
                        list.Where(f => (string)f["fieldName"] == (string)field["fieldName"]).ToList().ForEach(f => f.Remove());
                        if (route.Reply != "delete")
                        {
                            list.Add(field);
                        }
                    }
                    doc["customFields"] = list;
                    reply = doc;
                    return 200;
                case "page":
                    var responses = doc["responses"] as JArray ?? new JArray();
                    var index = (int?)doc["pageIndex"] ?? 0;
                    if (route.Reply == "next")
                    {
                        responses.Add(body ?? new JObject());
                        index++;
                    }
                    doc["responses"] = responses;
                    doc["pageIndex"] = route.Reply == "previous" ? Math.Max(0, index - 1) : index;
                    reply = Active(doc);
                    return 200;
                case "delete":
                    Remove(route.Collection, doc);
                    reply = ok;
                    return 200;
                case "clone":
                    var copy = (JObject)doc.DeepClone();
                    copy["id"] = NewId();
                    Of(collections, route.Collection).Add(copy);
                    reply = copy;
                    return 200;
                case "record":
                    var targets = route.Reply == "bulk" ? found.Where(d => Fits(d, body)).ToList() : Named(found, body);
                    foreach (var target in targets)
                    {
                        var calls = target["calls"] as JArray ?? new JArray();
                        calls.Add(new JObject { ["call"] = method + " " + path, ["body"] = body });
                        target["calls"] = calls;
                    }
                    reply = route.Reply == "doc" ? doc : route.Reply == "bulk" ? new JObject
                    {
                        ["numOfRejected"] = targets.Count,
                        ["numOfFailed"] = 0,
                        ["rejected"] = new JArray(targets.Select(t => new JObject { ["activityId"] = t["id"], ["status"] = ok }))
                    } : ok;
                    return 200;
                default:
                    reply = doc;
                    return 200;
            }
        }

        /// <summary>
        /// A session as its respondent sees it: the campaign's page at the session's page index,
        /// and the answers given so far.
        /// </summary>
        private JObject Active(JObject session)
        {
            var pages = Of(collections, "pages").Where(p => Matches(p["campaignId"], (string)session["campaignId"])).ToList();
            var index = (int?)session["pageIndex"] ?? 0;
            var answers = (session["responses"] as JArray ?? new JArray()).SelectMany(r => r["responses"] ?? new JArray());
            return new JObject
            {
                ["id"] = session["id"],
                ["currentPage"] = index < pages.Count ? Rendered(pages[index]) : null,
                ["previousAnswers"] = new JArray(answers)
            };
        }

        /// <summary>A page with its attributes at the top and its questions listed.</summary>
        private JObject Rendered(JObject page)
        {
            var rendered = (JObject)page.DeepClone();
            rendered.Merge(page["attributes"]);
            rendered["questions"] = new JArray(Of(collections, "questions")
                .Where(q => Matches(q["pageId"], (string)page["id"]))
                .Select(q => new JObject { ["questionId"] = q["id"], ["text"] = q["text"], ["attributes"] = q["attributes"] }));
            return rendered;
        }

        /// <summary>
        /// Whether a document fits the criteria: every criterion it also has, other than the
        /// reason given, holds one of the criterion's values.
        /// </summary>
        private static bool Fits(JObject doc, JObject criteria)
        {
            return (criteria ?? new JObject()).Properties().Where(c => c.Name != "reason" && doc[c.Name] != null)
                .All(c => (c.Value as JArray ?? new JArray(c.Value)).Any(v => Matches(doc[c.Name], (string)v)));
        }

        /// <summary>The documents whose ids the body lists, or all found where it lists none.</summary>
        private static List<JObject> Named(List<JObject> found, JObject body)
        {
            var ids = body?["ids"]?.Values<string>().ToList();
            return found.Where(d => ids == null || ids.Contains((string)d["id"])).ToList();
        }

        private Tuple<Route, Dictionary<string, string>> Match(string method, string path)
        {
            var segments = path.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            return routes.Where(r => r.Method == method)
                .Select(r => Tuple.Create(r, r.Bind(segments)))
                .Where(m => m.Item2 != null)
                .OrderByDescending(m => m.Item1.Literals)
                .FirstOrDefault();
        }

        private JObject Store(Route route, Dictionary<string, string> fields, JObject doc, bool newId = false)
        {
            foreach (var field in fields)
            {
                doc[field.Key] = field.Value;
            }
            if (newId || doc["id"] == null)
            {
                doc["id"] = NewId();
            }
            Of(collections, route.Collection).Add(doc);
            return doc;
        }

        private void Remove(string collection, JObject doc)
        {
            Of(collections, collection).Remove(doc);
            Of(deleted, collection).Add(doc);
        }

        private List<JObject> Find(string collection, Dictionary<string, string> fields, NameValueCollection query)
        {
            var found = Scoped(Of(collections, collection), fields).ToList();
            foreach (var key in query.AllKeys.Where(k => k != null && !PagingKeys.Contains(k)))
            {
                var values = query.GetValues(key);
                if (found.Any(d => d[key] != null))
                {
                    found = found.Where(d => values.Any(v => Matches(d[key], v))).ToList();
                }
            }
            var text = query["query"];
            if (text != null)
            {
                var searched = query.GetValues("searchFields");
                found = found.Where(d => d.Properties()
                    .Where(p => searched == null || searched.Contains(p.Name))
                    .Any(p => p.Value.Type == JTokenType.String && ((string)p.Value).Contains(text))).ToList();
            }
            return found;
        }

        private static IEnumerable<JObject> Scoped(List<JObject> docs, Dictionary<string, string> fields)
        {
            return docs.Where(d => fields.All(f => Matches(d[f.Key], f.Value)));
        }

        private static bool Matches(JToken token, string value)
        {
            if (token is JArray array)
            {
                return array.Any(t => Matches(t, value));
            }
            return token is JValue plain && plain.Value != null
                && string.Equals(Convert.ToString(plain.Value, CultureInfo.InvariantCulture), value,
                    plain.Type == JTokenType.Boolean ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        private static JToken Page(List<JObject> found, NameValueCollection query, string shape)
        {
            int start = 0, size = found.Count;
            if (Int(query["count"]) > 0)
            {
                size = Int(query["count"]);
                start = Math.Max(0, Int(query["page"]) - 1) * size;
            }
            if (Int(query["limit"]) > 0)
            {
                size = Int(query["limit"]);
                start = Int(query["offset"]);
            }
            if (Int(query["pageSize"]) > 0)
            {
                size = Int(query["pageSize"]);
                var before = found.FindIndex(d => (string)d["id"] == query["pageBefore"]);
                start = query["pageAfter"] != null ? found.FindIndex(d => (string)d["id"] == query["pageAfter"]) + 1
                    : before >= 0 ? Math.Max(0, before - size) : 0;
            }
            start = Math.Min(start, found.Count);
            var data = new JArray(found.Skip(start).Take(size));
            if (shape == "array")
            {
                return data;
            }
            if (shape == "one")
            {
                return data.FirstOrDefault() ?? new JObject();
            }
            var more = start + data.Count < found.Count;
            return new JObject
            {
                ["meta"] = new JObject
                {
                    ["page"] = new JObject
                    {
                        ["prev"] = start > 0 && data.Count > 0 ? data.First["id"] : null,
                        ["next"] = more && data.Count > 0 ? data.Last["id"] : null,
                        ["limit"] = size,
                        ["offset"] = start,
                        ["hasMore"] = more,
                        ["totalCount"] = found.Count
                    }
                },
                ["data"] = data
            };
        }

        private static int Int(string value)
        {
            return int.TryParse(value, out var number) ? number : 0;
        }

        private static List<JObject> Of(Dictionary<string, List<JObject>> store, string collection)
        {
            if (!store.TryGetValue(collection, out var docs))
            {
                store[collection] = docs = new List<JObject>();
            }
            return docs;
        }

        private static string NewId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static int NotFound(string message, out JToken reply)
        {
            reply = Error("NotFoundException", message);
            return 404;
        }

        private static JObject Error(string type, string message)
        {
            return new JObject { ["error"] = new JObject { ["type"] = type, ["message"] = message, ["params"] = new JArray() } };
        }

        /// <summary>
        /// A JSON body as it is; a multipart body as its "data" part, with the file's name, type
        /// and size added at the top and under the file part's name.
        /// </summary>
        private static JObject ReadBody(HttpListenerRequest request)
        {
            if (!request.HasEntityBody)
            {
                return null;
            }
            var bytes = new MemoryStream();
            request.InputStream.CopyTo(bytes);
            var type = request.ContentType ?? "";
            if (!type.StartsWith("multipart/"))
            {
                var text = Encoding.UTF8.GetString(bytes.ToArray());
                return string.IsNullOrWhiteSpace(text) ? null : Parse(text);
            }

            var result = new JObject();
            var body = bytes.ToArray();
            var boundary = Encoding.UTF8.GetBytes("--" + type.Substring(type.IndexOf("boundary=") + 9).Trim('"'));
            var at = IndexOf(body, boundary, 0);
            while (at >= 0)
            {
                var headersStart = at + boundary.Length + 2;
                var next = IndexOf(body, boundary, headersStart);
                if (next < 0)
                {
                    break;
                }
                var headersEnd = IndexOf(body, Encoding.UTF8.GetBytes("\r\n\r\n"), headersStart);
                var headers = Encoding.UTF8.GetString(body, headersStart, headersEnd - headersStart);
                var content = new byte[next - 2 - (headersEnd + 4)];
                Array.Copy(body, headersEnd + 4, content, 0, content.Length);
                var name = Header(headers, "name=\"");
                var fileName = Header(headers, "filename=\"");
                if (fileName != null)
                {
                    var file = new JObject
                    {
                        ["fileName"] = fileName,
                        ["mimeType"] = Header(headers, "Content-Type: ", "\r"),
                        ["size"] = content.Length
                    };
                    result.Merge(file);
                    result[name] = file;
                }
                else if (name == "data")
                {
                    result.Merge(Parse(Encoding.UTF8.GetString(content)));
                }
                at = next;
            }
            return result;
        }

        /// <summary>Reads JSON keeping date text as it is.</summary>
        private static JObject Parse(string json)
        {
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                return JObject.Load(reader);
            }
        }

        private static string Header(string headers, string start, string end = "\"")
        {
            var from = headers.IndexOf(start);
            if (from < 0)
            {
                return null;
            }
            from += start.Length;
            var to = headers.IndexOf(end, from);
            return headers.Substring(from, (to < 0 ? headers.Length : to) - from);
        }

        private static int IndexOf(byte[] hay, byte[] needle, int start)
        {
            for (int i = start; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j])
                {
                    j++;
                }
                if (j == needle.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// One line of the route table: METHOD TEMPLATE ACTION COLLECTION [placeholder=field …, where
        /// the field - matches nothing] [settings: the body is kept under "settings" as well]
        /// [reply: array, cursor, offset or one for lists; status, doc or bulk for the others;
        /// next, previous or current for a session's page; put, delete or image for custom fields].
        /// </summary>
        private class Route
        {
            private readonly string[] segments;
            private readonly Dictionary<string, string> fieldOf = new Dictionary<string, string>();

            public Route(string line)
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Method = words[0];
                segments = words[1].Trim('/').Split('/');
                Action = words[2];
                Collection = words[3];
                Reply = Action == "list" ? "array" : Action == "record" ? "status" : "doc";
                foreach (var word in words.Skip(4))
                {
                    var pair = word.Split('=');
                    if (pair.Length == 2)
                    {
                        fieldOf[pair[0]] = pair[1];
                    }
                    else if (word == "settings")
                    {
                        Settings = true;
                    }
                    else
                    {
                        Reply = word;
                    }
                }
                Literals = segments.Count(s => !s.StartsWith("{"));
            }

            public string Method { get; }
            public string Action { get; }
            public string Collection { get; }
            public string Reply { get; }
            public int Literals { get; }
            public bool Settings { get; }

            /// <summary>The fields named by the placeholders, or null where the path doesn't fit.</summary>
            public Dictionary<string, string> Bind(string[] path)
            {
                if (path.Length != segments.Length)
                {
                    return null;
                }
                var fields = new Dictionary<string, string>();
                for (int i = 0; i < path.Length; i++)
                {
                    if (segments[i].StartsWith("{"))
                    {
                        var name = segments[i].Trim('{', '}');
                        var field = fieldOf.TryGetValue(name, out var mapped) ? mapped : name;
                        if (field != "-")
                        {
                            fields[field] = path[i];
                        }
                    }
                    else if (segments[i] != path[i])
                    {
                        return null;
                    }
                }
                return fields;
            }
        }
    }
}
