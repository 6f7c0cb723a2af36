// Part of the Elasticsearch 7 stand-in (see Program.cs): the text analysis and the query kinds
// Octopus sends, scored like Elasticsearch does in outline (BM25 on the analysed words, fuzzy
// words weighing less the more edits they need).
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ElasticsearchStandIn;

public class QueryException : Exception
{
    public string Type { get; }

    public QueryException(string type, string message) : base(message)
    {
        Type = type;
    }
}

public static class Analyzer
{
    /// <summary>
    /// Lower case, one form for the Arabic letters that are often mixed up, no diacritics or
    /// tatweel, then the words (letters and digits; a dot or comma between digits stays in the word).
    /// </summary>
    public static List<string> Tokens(string text)
    {
        var tokens = new List<string>();
        if (string.IsNullOrEmpty(text))
            return tokens;
        string normal = Normalize(text);
        var word = new StringBuilder();
        for (int i = 0; i < normal.Length; i++)
        {
            char c = normal[i];
            bool inWord = char.IsLetterOrDigit(c)
                || ((c == '.' || c == ',') && word.Length > 0 && char.IsDigit(word[word.Length - 1])
                    && i + 1 < normal.Length && char.IsDigit(normal[i + 1]));
            if (inWord)
                word.Append(c);
            else if (word.Length > 0)
            {
                tokens.Add(word.ToString());
                word.Clear();
            }
        }
        if (word.Length > 0)
            tokens.Add(word.ToString());
        return tokens;
    }

    public static string Normalize(string text)
    {
        var sb = new StringBuilder(text.Length);
        foreach (char c in text.ToLowerInvariant())
        {
            if ((c >= '\u064B' && c <= '\u0652') || c == '\u0640')
                continue;
            sb.Append(c switch { 'أ' or 'إ' or 'آ' => 'ا', 'ة' => 'ه', 'ى' => 'ي', _ => c });
        }
        return sb.ToString();
    }

    /// <summary>
    /// The edits allowed for a word: AUTO (0 up to 2 letters, 1 up to 5, else 2), AUTO:low,high,
    /// or a number.
    /// </summary>
    public static int AllowedEdits(JsonNode fuzziness, string word)
    {
        if (fuzziness == null)
            return 0;
        string text = fuzziness.ToString().Trim().ToUpperInvariant();
        if (text.StartsWith("AUTO"))
        {
            int low = 3, high = 6;
            if (text.StartsWith("AUTO:"))
            {
                string[] limits = text.Substring(5).Split(',');
                low = int.Parse(limits[0], CultureInfo.InvariantCulture);
                high = int.Parse(limits[1], CultureInfo.InvariantCulture);
            }
            return word.Length < low ? 0 : word.Length < high ? 1 : 2;
        }
        return Math.Min(2, (int)double.Parse(text, CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Edits (insert, delete, change, swap of two neighbours) between a and b, or more than max
    /// when they are further apart than max.
    /// </summary>
    public static int Distance(string a, string b, int max)
    {
        if (a == b) return 0;
        if (Math.Abs(a.Length - b.Length) > max) return max + 1;
        var d = new int[a.Length + 1, b.Length + 1];
        for (int i = 0; i <= a.Length; i++) d[i, 0] = i;
        for (int j = 0; j <= b.Length; j++) d[0, j] = j;
        for (int i = 1; i <= a.Length; i++)
            for (int j = 1; j <= b.Length; j++)
            {
                int cost = a[i - 1] == b[j - 1] ? 0 : 1;
                d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                if (i > 1 && j > 1 && a[i - 1] == b[j - 2] && a[i - 2] == b[j - 1])
                    d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + 1);
            }
        return d[a.Length, b.Length];
    }
}

/// <summary>
/// Word statistics of the documents searched, for the BM25 weights.
/// </summary>
public class Corpus
{
    private readonly IEnumerable<JsonObject> _docs;
    private readonly Dictionary<string, (int Docs, Dictionary<string, int> WordDocs, double AverageLength)> _fields = new();

    public Corpus(IEnumerable<JsonObject> docs)
    {
        _docs = docs;
    }

    public Corpus(Dictionary<string, JsonObject> docs) : this(docs.Values)
    {
    }

    private (int Docs, Dictionary<string, int> WordDocs, double AverageLength) Field(string field)
    {
        if (!_fields.TryGetValue(field, out var stats))
        {
            int docs = 0;
            long words = 0;
            var wordDocs = new Dictionary<string, int>();
            foreach (JsonObject doc in _docs)
            {
                List<string> tokens = QueryEvaluator.FieldTokens(doc, field);
                if (tokens.Count == 0) continue;
                docs++;
                words += tokens.Count;
                foreach (string token in tokens.Distinct())
                    wordDocs[token] = wordDocs.GetValueOrDefault(token) + 1;
            }
            stats = (docs, wordDocs, docs == 0 ? 1 : (double)words / docs);
            _fields[field] = stats;
        }
        return stats;
    }

    public double Idf(string field, string word)
    {
        var stats = Field(field);
        int n = stats.WordDocs.GetValueOrDefault(word);
        return Math.Log(1 + (stats.Docs - n + 0.5) / (n + 0.5));
    }

    public double AverageLength(string field)
    {
        return Field(field).AverageLength;
    }
}

public static class QueryEvaluator
{
    private const double K1 = 1.2, B = 0.75;

    /// <summary>
    /// The score of the document for the query, or null when it does not match.
    /// </summary>
    public static double? Score(JsonNode query, JsonObject doc, Corpus corpus)
    {
        if (query is not JsonObject clause || clause.Count != 1)
            throw new QueryException("parsing_exception", "a query must hold exactly one query kind");
        var (kind, body) = clause.First();
        switch (kind)
        {
            case "match_all": return 1.0;
            case "match": return Match(body.AsObject(), doc, corpus);
            case "multi_match": return MultiMatch(body.AsObject(), doc, corpus);
            case "dis_max": return DisMax(body.AsObject(), doc, corpus);
            case "bool": return Bool(body.AsObject(), doc, corpus);
            case "query_string": return QueryString(body.AsObject(), doc);
            case "span_near": return SpanNear(body.AsObject(), doc);
            case "fuzzy": return Fuzzy(body.AsObject(), doc);
            case "term": return Term(body.AsObject(), doc);
            case "percolate": return Percolate(body.AsObject(), doc);
            default: throw new QueryException("parsing_exception", $"unknown query [{kind}]");
        }
    }

    /// <summary>
    /// The words of a field (a dotted name reaches into objects); numbers and booleans count as
    /// one word each.
    /// </summary>
    public static List<string> FieldTokens(JsonObject doc, string field)
    {
        JsonNode node = doc;
        foreach (string part in field.Split('.'))
        {
            node = (node as JsonObject)?[part];
            if (node == null) return new List<string>();
        }
        if (node is JsonArray array)
            return array.SelectMany(item => item == null ? new List<string>() : Analyzer.Tokens(item.ToString())).ToList();
        if (node is JsonObject) return new List<string>();
        return Analyzer.Tokens(node.ToString());
    }

    private static string FieldName(string field)
    {
        int boost = field.IndexOf('^');
        return boost < 0 ? field : field.Substring(0, boost);
    }

    /// <summary>
    /// The words of the text found in the field (each allowed the fuzziness): with operator
    /// "and" all must be found, else one; BM25-weighted, a fuzzy hit counting less.
    /// </summary>
    private static double? MatchField(string field, string text, string op, JsonNode fuzziness, JsonObject doc, Corpus corpus)
    {
        List<string> words = Analyzer.Tokens(text);
        if (words.Count == 0) return null;
        List<string> fieldWords = FieldTokens(doc, field);
        if (fieldWords.Count == 0) return null;
        bool all = string.Equals(op, "and", StringComparison.OrdinalIgnoreCase);
        double score = 0;
        int found = 0;
        foreach (string word in words)
        {
            int allowed = Analyzer.AllowedEdits(fuzziness, word);
            double best = 0;
            foreach (var group in fieldWords.GroupBy(w => w))
            {
                int edits = Analyzer.Distance(word, group.Key, allowed);
                if (edits > allowed) continue;
                double tf = group.Count();
                double norm = tf * (K1 + 1) / (tf + K1 * (1 - B + B * fieldWords.Count / corpus.AverageLength(field)));
                double weight = corpus.Idf(field, group.Key) * norm * (1.0 - (double)edits / (group.Key.Length + 1));
                best = Math.Max(best, weight);
                if (edits == 0) break;
            }
            if (best > 0)
            {
                found++;
                score += best;
            }
            else if (all)
                return null;
        }
        if (found == 0) return null;
        return Math.Max(score, 1e-6);
    }

    private static double? Match(JsonObject body, JsonObject doc, Corpus corpus)
    {
        var (field, options) = body.First();
        if (options is JsonObject o)
            return MatchField(field, o["query"]?.ToString(), o["operator"]?.ToString(), o["fuzziness"], doc, corpus);
        return MatchField(field, options?.ToString(), "or", null, doc, corpus);
    }

    private static double? MultiMatch(JsonObject body, JsonObject doc, Corpus corpus)
    {
        string text = body["query"]?.ToString();
        string op = body["operator"]?.ToString();
        double? best = null;
        foreach (JsonNode field in body["fields"]?.AsArray() ?? new JsonArray())
        {
            double? score = MatchField(FieldName(field.ToString()), text, op, body["fuzziness"], doc, corpus);
            if (score.HasValue && (!best.HasValue || score > best)) best = score;
        }
        return best;
    }

    private static double? DisMax(JsonObject body, JsonObject doc, Corpus corpus)
    {
        double tie = body["tie_breaker"]?.GetValue<double>() ?? 0;
        var scores = Clauses(body["queries"]).Select(q => Score(q, doc, corpus)).Where(s => s.HasValue).Select(s => s.Value).ToList();
        if (scores.Count == 0) return null;
        double max = scores.Max();
        return max + tie * (scores.Sum() - max);
    }

    private static IEnumerable<JsonNode> Clauses(JsonNode node)
    {
        if (node == null) return Enumerable.Empty<JsonNode>();
        if (node is JsonArray array) return array.Where(c => c != null);
        return new[] { node };
    }

    /// <summary>
    /// must and filter all match, must_not none, and of should at least minimum_should_match
    /// (1 when there is no must or filter); a bool with no clauses matches every document.
    /// </summary>
    private static double? Bool(JsonObject body, JsonObject doc, Corpus corpus)
    {
        double score = 0;
        int required = 0;
        foreach (JsonNode clause in Clauses(body["must"]))
        {
            double? s = Score(clause, doc, corpus);
            if (!s.HasValue) return null;
            score += s.Value;
            required++;
        }
        foreach (JsonNode clause in Clauses(body["filter"]))
        {
            if (!Score(clause, doc, corpus).HasValue) return null;
            required++;
        }
        foreach (JsonNode clause in Clauses(body["must_not"]))
            if (Score(clause, doc, corpus).HasValue) return null;

        var should = Clauses(body["should"]).ToList();
        int minimum = body["minimum_should_match"] != null
            ? int.Parse(body["minimum_should_match"].ToString(), CultureInfo.InvariantCulture)
            : (required == 0 && should.Count > 0 ? 1 : 0);
        int matched = 0;
        foreach (JsonNode clause in should)
        {
            double? s = Score(clause, doc, corpus);
            if (!s.HasValue) continue;
            matched++;
            score += s.Value;
        }
        if (matched < minimum) return null;
        return required == 0 && should.Count == 0 ? 1.0 : score;
    }

    /// <summary>
    /// Words of the query text with * and ? wildcards (analysed when analyze_wildcard), each to be
    /// found in default_field; default_operator AND needs all of them, else one.
    /// </summary>
    private static double? QueryString(JsonObject body, JsonObject doc)
    {
        string field = body["default_field"]?.ToString() ?? "*";
        bool all = string.Equals(body["default_operator"]?.ToString(), "and", StringComparison.OrdinalIgnoreCase);
        string[] terms = (body["query"]?.ToString() ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        List<string> fieldWords = field == "*"
            ? doc.SelectMany(p => FieldTokens(doc, p.Key)).ToList()
            : FieldTokens(doc, field);
        int found = 0;
        foreach (string term in terms)
        {
            string pattern = Analyzer.Normalize(term);
            var regex = new Regex("^" + string.Concat(pattern.Select(c => c == '*' ? ".*" : c == '?' ? "." : Regex.Escape(c.ToString()))) + "$");
            bool hit = pattern.Contains('*') || pattern.Contains('?')
                ? fieldWords.Any(w => regex.IsMatch(w))
                : Analyzer.Tokens(term).All(t => fieldWords.Contains(t));
            if (hit) found++;
            else if (all) return null;
        }
        return found > 0 ? found : null;
    }

    /// <summary>
    /// The query stored in the document's percolator field, run on the given document.
    /// </summary>
    private static double? Percolate(JsonObject body, JsonObject doc)
    {
        JsonNode stored = doc[body["field"]?.ToString() ?? "query"];
        if (stored == null || body["document"] is not JsonObject document)
            return null;
        return Score(stored, document, new Corpus(new[] { document }));
    }

    private static double? Fuzzy(JsonObject body, JsonObject doc)
    {
        var (field, options) = body.First();
        string value = options is JsonObject o ? o["value"]?.ToString() : options?.ToString();
        JsonNode fuzziness = options is JsonObject f ? f["fuzziness"] ?? JsonValue.Create("AUTO") : JsonValue.Create("AUTO");
        return Positions(field, value, fuzziness, doc).Count > 0 ? 1.0 : null;
    }

    private static double? Term(JsonObject body, JsonObject doc)
    {
        var (field, options) = body.First();
        string value = options is JsonObject o ? o["value"]?.ToString() : options?.ToString();
        List<string> words = FieldTokens(doc, field);
        string normal = Analyzer.Normalize(value ?? "");
        return words.Contains(normal) || string.Join(" ", words) == normal ? 1.0 : null;
    }

    /// <summary>
    /// Where in the field the value is found, within the fuzziness.
    /// </summary>
    private static List<int> Positions(string field, string value, JsonNode fuzziness, JsonObject doc)
    {
        string word = Analyzer.Normalize(value ?? "").Trim();
        int allowed = Analyzer.AllowedEdits(fuzziness, word);
        List<string> words = FieldTokens(doc, field);
        var positions = new List<int>();
        for (int i = 0; i < words.Count; i++)
            if (Analyzer.Distance(word, words[i], allowed) <= allowed)
                positions.Add(i);
        return positions;
    }

    /// <summary>
    /// The clauses (span_multi of fuzzy, or span_term) found near each other: at most slop other
    /// words in between in all, and in the given order when in_order.
    /// </summary>
    private static double? SpanNear(JsonObject body, JsonObject doc)
    {
        int slop = body["slop"]?.GetValue<int>() ?? 0;
        bool inOrder = body["in_order"]?.GetValue<bool>() ?? true;
        var lists = new List<List<int>>();
        foreach (JsonNode clause in Clauses(body["clauses"]))
        {
            var (kind, inner) = clause.AsObject().First();
            List<int> positions;
            if (kind == "span_multi")
            {
                var (innerKind, innerBody) = inner["match"].AsObject().First();
                var (field, options) = innerBody.AsObject().First();
                if (innerKind != "fuzzy" && innerKind != "prefix" && innerKind != "wildcard")
                    throw new QueryException("parsing_exception", $"unknown span_multi query [{innerKind}]");
                string value = options is JsonObject o ? o["value"]?.ToString() : options?.ToString();
                positions = innerKind == "fuzzy"
                    ? Positions(field, value, options is JsonObject f ? f["fuzziness"] ?? JsonValue.Create("AUTO") : JsonValue.Create("AUTO"), doc)
                    : FieldTokens(doc, field).Select((w, i) => (w, i)).Where(x => x.w.StartsWith(Analyzer.Normalize(value ?? "").TrimEnd('*'))).Select(x => x.i).ToList();
            }
            else if (kind == "span_term")
            {
                var (field, options) = inner.AsObject().First();
                string value = options is JsonObject o ? o["value"]?.ToString() : options?.ToString();
                positions = Positions(field, value, null, doc);
            }
            else
                throw new QueryException("parsing_exception", $"unknown span query [{kind}]");
            if (positions.Count == 0) return null;
            lists.Add(positions);
        }
        if (lists.Count == 0) return null;
        var orders = inOrder ? new List<List<int>> { Enumerable.Range(0, lists.Count).ToList() } : Permutations(Enumerable.Range(0, lists.Count).ToList());
        foreach (var order in orders)
            if (Near(lists, order, 0, -1, slop))
                return lists.Count;
        return null;
    }

    private static bool Near(List<List<int>> lists, List<int> order, int k, int previous, int slop)
    {
        if (k == order.Count) return true;
        foreach (int position in lists[order[k]])
        {
            if (k > 0 && position <= previous) continue;
            int gap = k == 0 ? 0 : position - previous - 1;
            if (gap > slop) continue;
            if (Near(lists, order, k + 1, position, slop - gap)) return true;
        }
        return false;
    }

    private static List<List<int>> Permutations(List<int> items)
    {
        if (items.Count <= 1) return new List<List<int>> { items };
        var all = new List<List<int>>();
        foreach (int first in items)
            foreach (var rest in Permutations(items.Where(i => i != first).ToList()))
                all.Add(new List<int> { first }.Concat(rest).ToList());
        return all;
    }
}
