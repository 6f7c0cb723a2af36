// Part of the Elasticsearch 7 stand-in (see Program.cs): the text analysis and the query kinds
// Octopus sends, scored like Elasticsearch does in outline (BM25 on the analysed words, fuzzy
// words weighing less the more edits they need).
using System.Text;
using System.Text.Json.Nodes;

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
    /// The edits allowed for a word: AUTO, the fuzziness the program sends (0 up to 2 letters, 1 up
    /// to 5, else 2).
    /// </summary>
    public static int AllowedEdits(JsonNode fuzziness, string word)
    {
        if (fuzziness == null)
            return 0;
        return word.Length < 3 ? 0 : word.Length < 6 ? 1 : 2;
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
            case "match": return Match(body.AsObject(), doc, corpus);
            case "multi_match": return MultiMatch(body.AsObject(), doc, corpus);
            case "dis_max": return DisMax(body.AsObject(), doc, corpus);
            case "bool": return Bool(body.AsObject(), doc, corpus);
            case "percolate": return Percolate(body.AsObject(), doc);
            default: throw new QueryException("parsing_exception", $"unknown query [{kind}]");
        }
    }

    /// <summary>
    /// The words of a field; a number counts as one word.
    /// </summary>
    public static List<string> FieldTokens(JsonObject doc, string field)
    {
        JsonNode node = doc[field];
        if (node == null) return new List<string>();
        return Analyzer.Tokens(node.ToString());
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
        var o = options.AsObject();
        return MatchField(field, o["query"]?.ToString(), o["operator"]?.ToString(), o["fuzziness"], doc, corpus);
    }

    private static double? MultiMatch(JsonObject body, JsonObject doc, Corpus corpus)
    {
        string text = body["query"]?.ToString();
        string op = body["operator"]?.ToString();
        double? best = null;
        foreach (JsonNode field in body["fields"]?.AsArray() ?? new JsonArray())
        {
            double? score = MatchField(field.ToString(), text, op, null, doc, corpus);
            if (score.HasValue && (!best.HasValue || score > best)) best = score;
        }
        return best;
    }

    private static double? DisMax(JsonObject body, JsonObject doc, Corpus corpus)
    {
        var scores = Clauses(body["queries"]).Select(q => Score(q, doc, corpus)).Where(s => s.HasValue).Select(s => s.Value).ToList();
        if (scores.Count == 0) return null;
        return scores.Max();
    }

    private static IEnumerable<JsonNode> Clauses(JsonNode node)
    {
        if (node == null) return Enumerable.Empty<JsonNode>();
        if (node is JsonArray array) return array.Where(c => c != null);
        return new[] { node };
    }

    /// <summary>
    /// must all match, and of should at least one when there is no must; a bool with no clauses
    /// matches every document.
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
        var should = Clauses(body["should"]).ToList();
        int minimum = required == 0 && should.Count > 0 ? 1 : 0;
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
    /// The query stored in the document's percolator field, run on the given document.
    /// </summary>
    private static double? Percolate(JsonObject body, JsonObject doc)
    {
        JsonNode stored = doc[body["field"]?.ToString() ?? "query"];
        if (stored == null || body["document"] is not JsonObject document)
            return null;
        return Score(stored, document, new Corpus(new[] { document }));
    }
}
