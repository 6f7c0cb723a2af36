// Stand-in for Elasticsearch 7 (the real server can't be had here). An HTTP server on 127.0.0.1
// that answers the calls Octopus makes, in Elasticsearch 7's JSON, from the documents it was
// given:
//   GET|HEAD /                      cluster information (with the product header NEST 7.17 checks)
//   HEAD|PUT|GET|DELETE /{index}    does the index exist, create it (settings and mappings are
//                                   kept), read it, delete it
//   POST /{index}/_doc              index a document under a new id
//   PUT|POST /{index}/_doc/{id}     index a document under that id; GET reads it back
//   GET|POST /{index}/_search       search: match (operator, fuzziness), multi_match, dis_max,
//                                   bool, query_string (wildcards), span_near (span_multi fuzzy),
//                                   fuzzy, term, match_all and percolate (stored queries)
//   POST /{index}/_refresh          nothing to do: every document is searchable at once
// Text is analysed the same way for every field: lower case, the Arabic letters that are often
// mixed up written in one form (أ إ آ → ا, ة → ه, ى → ي), diacritics dropped, split into words.
// Options: --port N (9200), --data DIR (keep the indexes in DIR as JSON files; else in memory),
// --verbose (print each request).
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ElasticsearchStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 9200;
        string dataDir = null;
        bool verbose = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--data") dataDir = args[++i];
            else if (args[i] == "--verbose") verbose = true;
        }

        var store = new Store(dataDir);
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        Console.WriteLine($"Elasticsearch stand-in listening on http://127.0.0.1:{port}/");
        var server = new Server(store, verbose);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            Task.Run(() => server.Handle(context));
        }
    }
}

/// <summary>
/// The indexes and their documents, kept in memory and, with a data folder, saved there a moment
/// after each change.
/// </summary>
public class Store
{
    public class Index
    {
        public JsonObject Settings = new JsonObject();
        public JsonObject Mappings = new JsonObject();
        public Dictionary<string, JsonObject> Docs = new Dictionary<string, JsonObject>();
        public List<string> Order = new List<string>();
        public long NextId = 1;
    }

    public readonly object Lock = new object();
    public readonly Dictionary<string, Index> Indexes = new Dictionary<string, Index>();
    private readonly string _dataDir;
    private readonly HashSet<string> _dirty = new HashSet<string>();
    private readonly Timer _saver;

    public Store(string dataDir)
    {
        _dataDir = dataDir;
        if (_dataDir == null)
            return;
        Directory.CreateDirectory(_dataDir);
        foreach (string file in Directory.GetFiles(_dataDir, "*.json"))
        {
            var saved = JsonNode.Parse(File.ReadAllText(file)).AsObject();
            var index = new Index
            {
                Settings = saved["settings"]?.AsObject() ?? new JsonObject(),
                Mappings = saved["mappings"]?.AsObject() ?? new JsonObject(),
                NextId = saved["next_id"]?.GetValue<long>() ?? 1
            };
            foreach (JsonNode doc in saved["docs"].AsArray())
            {
                string id = doc["_id"].GetValue<string>();
                index.Docs[id] = doc["_source"].AsObject().DeepClone().AsObject();
                index.Order.Add(id);
            }
            Indexes[Path.GetFileNameWithoutExtension(file)] = index;
        }
        _saver = new Timer(_ => Save(), null, 1000, 1000);
    }

    public void Changed(string indexName)
    {
        if (_dataDir != null)
            _dirty.Add(indexName);
    }

    private void Save()
    {
        lock (Lock)
        {
            foreach (string name in _dirty)
            {
                string file = Path.Combine(_dataDir, name + ".json");
                if (!Indexes.TryGetValue(name, out Index index))
                {
                    File.Delete(file);
                    continue;
                }
                var docs = new JsonArray();
                foreach (string id in index.Order)
                    docs.Add(new JsonObject { ["_id"] = id, ["_source"] = index.Docs[id].DeepClone() });
                var saved = new JsonObject
                {
                    ["settings"] = index.Settings.DeepClone(),
                    ["mappings"] = index.Mappings.DeepClone(),
                    ["next_id"] = index.NextId,
                    ["docs"] = docs
                };
                File.WriteAllText(file + ".tmp", saved.ToJsonString());
                File.Move(file + ".tmp", file, true);
            }
            _dirty.Clear();
        }
    }
}

public class Server
{
    private static readonly JsonSerializerOptions Output = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    private readonly Store _store;
    private readonly bool _verbose;

    public Server(Store store, bool verbose)
    {
        _store = store;
        _verbose = verbose;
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
            if (_verbose)
                Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.PathAndQuery} {body}");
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
                    case "GET":
                        if (index == null) return IndexNotFound(indexName);
                        return (200, new JsonObject
                        {
                            [indexName] = new JsonObject { ["mappings"] = index.Mappings.DeepClone(), ["settings"] = index.Settings.DeepClone() }
                        });
                    case "PUT":
                        if (index != null)
                            return Error(400, "resource_already_exists_exception", $"index [{indexName}] already exists", indexName);
                        JsonObject definition = string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body).AsObject();
                        _store.Indexes[indexName] = new Store.Index
                        {
                            Settings = definition["settings"]?.DeepClone().AsObject() ?? new JsonObject(),
                            Mappings = definition["mappings"]?.DeepClone().AsObject() ?? new JsonObject()
                        };
                        _store.Changed(indexName);
                        return (200, new JsonObject { ["acknowledged"] = true, ["shards_acknowledged"] = true, ["index"] = indexName });
                    case "DELETE":
                        if (index == null) return IndexNotFound(indexName);
                        _store.Indexes.Remove(indexName);
                        _store.Changed(indexName);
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
                case "_refresh":
                    if (index == null) return IndexNotFound(indexName);
                    return (200, new JsonObject { ["_shards"] = Shards() });
                case "_count":
                    if (index == null) return IndexNotFound(indexName);
                    JsonObject request = string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body).AsObject();
                    int count = Matches(index, request["query"]).Count;
                    return (200, new JsonObject { ["count"] = count, ["_shards"] = Shards() });
            }
            return Error(400, "illegal_argument_exception", $"no handler for {method} {path}", indexName);
        }
    }

    private (int, JsonNode) Document(string method, string indexName, Store.Index index, string id, string body)
    {
        if (method == "GET")
        {
            if (index == null) return IndexNotFound(indexName);
            if (id == null || !index.Docs.TryGetValue(id, out JsonObject found))
                return (404, new JsonObject { ["_index"] = indexName, ["_type"] = "_doc", ["_id"] = id, ["found"] = false });
            return (200, new JsonObject
            {
                ["_index"] = indexName, ["_type"] = "_doc", ["_id"] = id, ["_version"] = 1, ["_seq_no"] = 0,
                ["_primary_term"] = 1, ["found"] = true, ["_source"] = found.DeepClone()
            });
        }
        if (method == "DELETE")
        {
            if (index == null) return IndexNotFound(indexName);
            bool removed = id != null && index.Docs.Remove(id);
            if (removed) { index.Order.Remove(id); _store.Changed(indexName); }
            return (removed ? 200 : 404, new JsonObject { ["_index"] = indexName, ["_type"] = "_doc", ["_id"] = id, ["result"] = removed ? "deleted" : "not_found" });
        }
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
            do id = (index.NextId++).ToString(); while (index.Docs.ContainsKey(id));
        }
        bool created = !index.Docs.ContainsKey(id);
        index.Docs[id] = source;
        if (created) index.Order.Add(id);
        _store.Changed(indexName);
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
        int size = request["size"]?.GetValue<int>() ?? 10;
        int from = request["from"]?.GetValue<int>() ?? 0;
        var matches = Matches(index, request["query"]);
        // Best score first; equal scores keep the order the documents were indexed in.
        var ordered = matches.Select((m, i) => (m.Id, m.Score, i)).OrderByDescending(m => m.Score).ThenBy(m => m.i).ToList();
        var hits = new JsonArray();
        foreach (var match in ordered.Skip(from).Take(size))
        {
            hits.Add(new JsonObject
            {
                ["_index"] = indexName, ["_type"] = "_doc", ["_id"] = match.Id,
                ["_score"] = Math.Round(match.Score, 6), ["_source"] = index.Docs[match.Id].DeepClone()
            });
        }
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
