// Stand-in for Elasticsearch 7 (the real server can't be had here). An HTTP server on 127.0.0.1
// that answers the calls Octopus makes, in Elasticsearch 7's JSON, from the documents it was
// given:
//   GET /                           cluster information (with the product header NEST 7.17 checks)
//   HEAD|PUT|DELETE /{index}        does the index exist, create it, delete it
//   POST /{index}/_doc              index a document under a new id
//   PUT /{index}/_doc/{id}          index a document under that id
//   POST /{index}/_search           search: match (operator, fuzziness), multi_match, dis_max,
//                                   bool (must, should) and percolate (stored queries); size
// Text is analysed the same way for every field: lower case, the Arabic letters that are often
// mixed up written in one form (أ إ آ → ا, ة → ه, ى → ي), diacritics dropped, split into words.
// The indexes are kept in memory. Option: --port N (9200).
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ElasticsearchStandIn;

/// <summary>
/// Main hands each accepted request to Server.Handle on a thread-pool task, and Server holds the
/// one lock on the shared Store for every index lookup, document write and search, so those
/// requests run one at a time against the in-memory indexes.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int port = 9200;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
        }

        var store = new Store();
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Console.WriteLine($"Elasticsearch stand-in listening on http://127.0.0.1:{port}/");
        var server = new Server(store);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            Task.Run(() => server.Handle(context));
        }
    }
}

/// <summary>
/// The indexes and their documents, kept in memory.
/// </summary>
public class Store
{
    public class Index
    {
        public Dictionary<string, JsonObject> Docs = new Dictionary<string, JsonObject>();
        public List<string> Order = new List<string>();
        public long NextId = 1;
    }

    public readonly object Lock = new object();
    public readonly Dictionary<string, Index> Indexes = new Dictionary<string, Index>();
}

public class Server
{
    private static readonly JsonSerializerOptions Output = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    private readonly Store _store;

    public Server(Store store)
    {
        _store = store;
    }

    public void Handle(HttpListenerContext context)
    {
        int status;
        JsonNode answer;
        try
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            (status, answer) = Route(context.Request.HttpMethod, context.Request.Url.AbsolutePath, body);
        }
        catch (QueryException ex)
        {
            (status, answer) = Error(400, ex.Type, ex.Message, null);
        }
        catch (JsonException ex)
        {
            (status, answer) = Error(400, "parse_exception", ex.Message, null);
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
            (status, answer) = Error(500, "exception", ex.Message, null);
        }

        var response = context.Response;
        response.StatusCode = status;
        response.Headers["X-elastic-product"] = "Elasticsearch";
        response.ContentType = "application/json; charset=UTF-8";
        byte[] bytes = Encoding.UTF8.GetBytes(answer?.ToJsonString(Output) ?? "");
        if (context.Request.HttpMethod == "HEAD")
            response.ContentLength64 = 0;
        else
        {
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
        response.Close();
    }

    private (int, JsonNode) Route(string method, string path, string body)
    {
        string[] parts = path.Trim('/').Split('/', StringSplitOptions.RemoveEmptyEntries)
            .Select(Uri.UnescapeDataString).ToArray();
        if (parts.Length == 0)
            return (200, ClusterInfo());

        string indexName = parts[0];
        lock (_store.Lock)
        {
            _store.Indexes.TryGetValue(indexName, out Store.Index index);
            if (parts.Length == 1)
            {
                switch (method)
                {
                    case "HEAD":
                        return (index != null ? 200 : 404, null);
                    case "PUT":
                        if (index != null)
                            return Error(400, "resource_already_exists_exception", $"index [{indexName}] already exists", indexName);
                        _store.Indexes[indexName] = new Store.Index();
                        return (200, new JsonObject { ["acknowledged"] = true, ["shards_acknowledged"] = true, ["index"] = indexName });
                    case "DELETE":
                        if (index == null) return IndexNotFound(indexName);
                        _store.Indexes.Remove(indexName);
                        return (200, new JsonObject { ["acknowledged"] = true });
                }
                return Error(405, "method_not_allowed", $"{method} /{indexName}", indexName);
            }

            switch (parts[1])
            {
                case "_doc":
                    return Document(method, indexName, index, parts.Length > 2 ? parts[2] : null, body);
                case "_search":
                    if (index == null) return IndexNotFound(indexName);
                    return (200, Search(indexName, index, string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body).AsObject()));
            }
            return Error(400, "illegal_argument_exception", $"no handler for {method} {path}", indexName);
        }
    }

    private (int, JsonNode) Document(string method, string indexName, Store.Index index, string id, string body)
    {
        if (method != "POST" && method != "PUT")
            return Error(405, "method_not_allowed", $"{method} /{indexName}/_doc", indexName);
        if (id == null && method == "PUT")
            return Error(405, "method_not_allowed", "PUT needs a document id", indexName);

        JsonObject source = JsonNode.Parse(body).AsObject();
        if (index == null)
        {
            // Elasticsearch makes a missing index when a document is indexed into it.
            index = new Store.Index();
            _store.Indexes[indexName] = index;
        }
        if (id == null)
        {
            // Generated ids here are consecutive numbers taken from NextId, skipping any already
            // used by an explicit PUT, while Elasticsearch generates random-looking string ids.
            do id = (index.NextId++).ToString(); while (index.Docs.ContainsKey(id));
        }
        bool created = !index.Docs.ContainsKey(id);
        index.Docs[id] = source;
        if (created) index.Order.Add(id);
        // _version and _seq_no stay at 1 and 0 however often a document is replaced in this stub,
        // while Elasticsearch raises both on every write.
        return (created ? 201 : 200, new JsonObject
        {
            ["_index"] = indexName, ["_type"] = "_doc", ["_id"] = id, ["_version"] = 1,
            ["result"] = created ? "created" : "updated",
            ["_shards"] = new JsonObject { ["total"] = 1, ["successful"] = 1, ["failed"] = 0 },
            ["_seq_no"] = 0, ["_primary_term"] = 1
        });
    }

    private List<(string Id, double Score)> Matches(Store.Index index, JsonNode query)
    {
        var corpus = new Corpus(index.Docs);
        var matches = new List<(string, double)>();
        foreach (string id in index.Order)
        {
            double? score = query == null ? 1.0 : QueryEvaluator.Score(query, index.Docs[id], corpus);
            if (score.HasValue)
                matches.Add((id, score.Value));
        }
        return matches;
    }

    private JsonObject Search(string indexName, Store.Index index, JsonObject request)
    {
        // Only size and query are read from the request; Elasticsearch also applies keys such as
        // from and sort, which this stub ignores.
        int size = request["size"]?.GetValue<int>() ?? 10;
        var matches = Matches(index, request["query"]);
        // Best score first; equal scores keep the order the documents were indexed in.
        var ordered = matches.Select((m, i) => (m.Id, m.Score, i)).OrderByDescending(m => m.Score).ThenBy(m => m.i).ToList();
        var hits = new JsonArray();
        foreach (var match in ordered.Take(size))
        {
            hits.Add(new JsonObject
            {
                ["_index"] = indexName, ["_type"] = "_doc", ["_id"] = match.Id,
                ["_score"] = Math.Round(match.Score, 6), ["_source"] = index.Docs[match.Id].DeepClone()
            });
        }
        // took is fixed at 1 and the total relation is always eq with the exact count, whereas
        // Elasticsearch measures took and by default reports totals above 10,000 as gte.
        return new JsonObject
        {
            ["took"] = 1,
            ["timed_out"] = false,
            ["_shards"] = Shards(),
            ["hits"] = new JsonObject
            {
                ["total"] = new JsonObject { ["value"] = matches.Count, ["relation"] = "eq" },
                ["max_score"] = ordered.Count > 0 ? Math.Round(ordered[0].Score, 6) : null,
                ["hits"] = hits
            }
        };
    }

    private static JsonObject Shards()
    {
        return new JsonObject { ["total"] = 1, ["successful"] = 1, ["skipped"] = 0, ["failed"] = 0 };
    }

    private static JsonObject ClusterInfo()
    {
        return new JsonObject
        {
            ["name"] = "octopus-standin",
            ["cluster_name"] = "octopus",
            ["cluster_uuid"] = "octopus-standin-cluster",
            ["version"] = new JsonObject
            {
                ["number"] = "7.17.5",
                ["build_flavor"] = "default",
                ["build_type"] = "tar",
                ["build_hash"] = "standin",
                ["build_date"] = "2022-06-23T00:00:00.000Z",
                ["build_snapshot"] = false,
                ["lucene_version"] = "8.11.1",
                ["minimum_wire_compatibility_version"] = "6.8.0",
                ["minimum_index_compatibility_version"] = "6.0.0-beta1"
            },
            ["tagline"] = "You Know, for Search"
        };
    }

    private static (int, JsonNode) IndexNotFound(string indexName)
    {
        return Error(404, "index_not_found_exception", $"no such index [{indexName}]", indexName);
    }

    private static (int, JsonNode) Error(int status, string type, string reason, string indexName)
    {
        var cause = new JsonObject { ["type"] = type, ["reason"] = reason };
        if (indexName != null) cause["index"] = indexName;
        var error = (JsonObject)cause.DeepClone();
        error["root_cause"] = new JsonArray(cause);
        return (status, new JsonObject { ["error"] = error, ["status"] = status });
    }
}
