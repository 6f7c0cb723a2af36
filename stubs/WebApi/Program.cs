// Stand-in for the Octopus web API (the product's own server, which can't be had here). An HTTP
// server on 127.0.0.1 that answers the routes the program's BusinessLogic services call, from the
// same database the SQL Server stand-in keeps (its SQLite file, read and written through
// Microsoft.Data.Sqlite; dates there are ISO text "yyyy-MM-dd HH:mm:ss.fff"):
//   POST /api/Accounts/RefreshToken          a new token for the token sent: {"token": "..."}
//   GET  /api/v2/slider/{id}                 the slider (Slider) with its images (SliderImage)
//   PUT  /api/v2/slider/{id}                 {"sliderImages": [...]}: the slider's new image list
//                                            (rows not in it are deleted, id 0 adds a row); answers the slider
//   POST /api/Contact/RatingStatistics       {"DateFrom", "DateTo"}: the RateUs rows of the range with
//                                            the user's name, and their average rate
//   POST /api/Contact/ContactUsReport        {"DateFrom", "DateTo"}: the ContactUs rows of the range
//   GET  /api/v2/desktop/webproducts/{id}    the prices of a web product in its market's locations
//                                            (multiple_price_instashop)
// Every route but RefreshToken needs the header "Authorization: Bearer <token>" (or the token alone)
// with a token this server gave out within the last hour; otherwise it answers 401.
//   dotnet WebApi.dll [--port 5080] --data DIR
//     --data  the SQL Server stand-in's data folder (the database is DIR/valdaren_db1.sqlite)
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging;

namespace WebApiStandIn;

public static class Program
{
    static string dbFile;
    static readonly ConcurrentDictionary<string, DateTime> tokens = new();
    static readonly TimeSpan TokenLifetime = TimeSpan.FromHours(1);
    static readonly JsonSerializerOptions json = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static int Main(string[] args)
    {
        int port = 5080;
        string data = null;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port" when i + 1 < args.Length: port = int.Parse(args[++i]); break;
                case "--data" when i + 1 < args.Length: data = args[++i]; break;
                default:
                    Console.Error.WriteLine("usage: WebApi [--port 5080] --data DIR");
                    return 2;
            }
        }
        if (data == null)
        {
            Console.Error.WriteLine("usage: WebApi [--port 5080] --data DIR");
            return 2;
        }
        dbFile = Path.Combine(Path.GetFullPath(data), "valdaren_db1.sqlite");

        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
        var app = builder.Build();
        app.Run(Handle);
        Console.WriteLine($"listening on 127.0.0.1:{port}, database {dbFile}");
        app.Run();
        return 0;
    }

    static async Task Handle(HttpContext context)
    {
        var request = context.Request;
        var response = context.Response;
        string path = request.Path.Value.Trim('/');
        int status;
        object body;
        try
        {
            string text;
            using (var reader = new StreamReader(request.Body, Encoding.UTF8)) text = await reader.ReadToEndAsync();
            (status, body) = Route(request.Method, path.Split('/'), request.Headers.Authorization.FirstOrDefault(), text);
        }
        catch (Exception e)
        {
            Console.Error.WriteLine($"{request.Method} /{path}: {e}");
            (status, body) = (500, new { message = e.Message });
        }
        byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body, json));
        response.StatusCode = status;
        response.ContentType = "application/json; charset=utf-8";
        response.ContentLength = bytes.Length;
        await response.Body.WriteAsync(bytes);
    }

    static (int, object) Route(string method, string[] p, string authorization, string text)
    {
        bool Is(params string[] parts) =>
            p.Length == parts.Length && parts.Select((x, i) => x == "*" || x.Equals(p[i], StringComparison.OrdinalIgnoreCase)).All(b => b);

        if (method == "POST" && Is("api", "Accounts", "RefreshToken"))
            return RefreshToken(authorization);
        if (!Authorized(authorization))
            return (401, new { message = "Unauthorized" });

        if (Is("api", "v2", "slider", "*") && long.TryParse(p[3], out long sliderId))
        {
            if (method == "GET") return Slider(sliderId);
            if (method == "PUT") return UpdateSlider(sliderId, JsonNode.Parse(text));
        }
        if (method == "POST" && Is("api", "Contact", "RatingStatistics"))
            return RatingStatistics(JsonNode.Parse(text));
        if (method == "POST" && Is("api", "Contact", "ContactUsReport"))
            return ContactUsReport(JsonNode.Parse(text));
        if (method == "GET" && Is("api", "v2", "desktop", "webproducts", "*") && long.TryParse(p[4], out long productId))
            return WebProductPrices(productId);
        return (404, new { message = "Not found" });
    }

    // ---- tokens

    static string TokenOf(string authorization)
    {
        if (string.IsNullOrWhiteSpace(authorization)) return null;
        string t = authorization.Trim();
        if (t.StartsWith("Bearer", StringComparison.OrdinalIgnoreCase)) t = t.Substring(6).Trim();
        return t.Length == 0 ? null : t;
    }

    static bool Authorized(string authorization)
    {
        string t = TokenOf(authorization);
        return t != null && tokens.TryGetValue(t, out var issued) && DateTime.UtcNow - issued < TokenLifetime;
    }

    // The token sent (valid or expired) is exchanged for a new one.
    static (int, object) RefreshToken(string authorization)
    {
        string old = TokenOf(authorization);
        if (old != null) tokens.TryRemove(old, out _);
        string token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)).Replace('+', '-').Replace('/', '_');
        tokens[token] = DateTime.UtcNow;
        return (200, new { token });
    }

    // ---- database

    static SqliteConnection Open()
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbFile, Mode = SqliteOpenMode.ReadWrite, DefaultTimeout = 30 }.ToString());
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA busy_timeout = 10000";
        cmd.ExecuteNonQuery();
        return c;
    }

    static List<Dictionary<string, object>> Query(SqliteConnection c, string sql, params (string, object)[] args)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
        using var r = cmd.ExecuteReader();
        var rows = new List<Dictionary<string, object>>();
        while (r.Read())
        {
            var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
            rows.Add(row);
        }
        return rows;
    }

    static int Execute(SqliteConnection c, SqliteTransaction t, string sql, params (string, object)[] args)
    {
        using var cmd = c.CreateCommand();
        cmd.Transaction = t;
        cmd.CommandText = sql;
        foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
        return cmd.ExecuteNonQuery();
    }

    // a stored date as JSON date text
    static string Date(object v)
    {
        if (v == null) return null;
        if (v is string s && DateTime.TryParseExact(s.Trim(), "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d))
            return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    static long? Long(object v) => v == null ? null : Convert.ToInt64(v, CultureInfo.InvariantCulture);
    static decimal? Dec(object v) => v == null ? null : Convert.ToDecimal(v, CultureInfo.InvariantCulture);

    static JsonNode Field(JsonNode o, string name) =>
        o is JsonObject obj ? obj.FirstOrDefault(kv => kv.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value : null;

    // a date of the request (the wall-clock time as written) in the stored form, or null
    static string RequestDate(JsonNode o, string name)
    {
        var v = Field(o, name);
        if (v == null) return null;
        var d = DateTimeOffset.Parse(v.GetValue<string>(), CultureInfo.InvariantCulture).DateTime;
        return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }

    // ---- slider

    static (int, object) Slider(long sliderId)
    {
        using var c = Open();
        var slider = Query(c, "SELECT s_id, s_name FROM Slider WHERE s_id = $id", ("$id", sliderId)).FirstOrDefault();
        if (slider == null) return (404, new { message = "Slider not found" });
        var images = Query(c, "SELECT s_img_id, s_img_url, s_img_order FROM SliderImage WHERE s_id = $id ORDER BY s_img_order, s_img_id", ("$id", sliderId));
        return (200, new
        {
            SliderId = Long(slider["s_id"]),
            SliderName = slider["s_name"],
            SliderImages = images.Select(i => new { SliderImageId = Long(i["s_img_id"]), SliderImageUrl = i["s_img_url"], SliderImageOrder = Long(i["s_img_order"]) }).ToList()
        });
    }

    static (int, object) UpdateSlider(long sliderId, JsonNode body)
    {
        using (var c = Open())
        {
            if (Query(c, "SELECT s_id FROM Slider WHERE s_id = $id", ("$id", sliderId)).Count == 0)
                return (404, new { message = "Slider not found" });
            var list = Field(body, "sliderImages") as JsonArray ?? new JsonArray();
            var images = list.Select(i => (
                id: Field(i, "SliderImageId")?.GetValue<long>() ?? 0,
                url: Field(i, "SliderImageUrl")?.GetValue<string>(),
                order: Field(i, "SliderImageOrder")?.GetValue<long>() ?? 0)).ToList();

            using var t = c.BeginTransaction();
            var kept = images.Where(i => i.id != 0).Select(i => i.id).ToHashSet();
            foreach (var old in Query(c, "SELECT s_img_id FROM SliderImage WHERE s_id = $id", ("$id", sliderId)))
                if (!kept.Contains(Long(old["s_img_id"]).Value))
                    Execute(c, t, "DELETE FROM SliderImage WHERE s_img_id = $img", ("$img", Long(old["s_img_id"])));
            foreach (var i in images)
            {
                if (i.id == 0 || Execute(c, t, "UPDATE SliderImage SET s_img_url = $url, s_img_order = $order WHERE s_img_id = $img AND s_id = $id",
                        ("$url", i.url), ("$order", i.order), ("$img", i.id), ("$id", sliderId)) == 0)
                    Execute(c, t, "INSERT INTO SliderImage (s_img_url, s_img_order, s_id) VALUES ($url, $order, $id)",
                        ("$url", i.url), ("$order", i.order), ("$id", sliderId));
            }
            t.Commit();
        }
        return Slider(sliderId);
    }

    // ---- contact reports

    static (int, object) RatingStatistics(JsonNode filter)
    {
        using var c = Open();
        var rows = Query(c, @"SELECT r.ru_id, r.ru_w_user_id, r.ru_rate, r.ru_comment, r.ru_date, w.w_user_full_name
FROM RateUs r LEFT JOIN web_users w ON w.w_user_id = r.ru_w_user_id
WHERE ($from IS NULL OR r.ru_date >= $from) AND ($to IS NULL OR r.ru_date <= $to)
ORDER BY r.ru_date", ("$from", RequestDate(filter, "DateFrom")), ("$to", RequestDate(filter, "DateTo")));
        var rates = rows.Select(r => new
        {
            RateId = Long(r["ru_id"]),
            RateUserId = Long(r["ru_w_user_id"]),
            RateValue = Long(r["ru_rate"]),
            RateComment = r["ru_comment"],
            RateUserFullName = r["w_user_full_name"],
            RateDate = Date(r["ru_date"])
        }).ToList();
        double average = rates.Count == 0 ? 0 : rates.Average(r => (double)(r.RateValue ?? 0));
        return (200, new { Rates = rates, AverageRate = average });
    }

    static (int, object) ContactUsReport(JsonNode filter)
    {
        using var c = Open();
        var rows = Query(c, @"SELECT cu_id, cu_name, cu_email, cu_phone, cu_message, cu_date FROM ContactUs
WHERE ($from IS NULL OR cu_date >= $from) AND ($to IS NULL OR cu_date <= $to)
ORDER BY cu_date", ("$from", RequestDate(filter, "DateFrom")), ("$to", RequestDate(filter, "DateTo")));
        return (200, rows.Select(r => new
        {
            ContactId = Long(r["cu_id"]),
            ContactName = r["cu_name"],
            ContactEmail = r["cu_email"],
            ContactPhone = r["cu_phone"],
            ContactMessage = r["cu_message"],
            ContactDate = Date(r["cu_date"])
        }).ToList());
    }

    // ---- products

    static (int, object) WebProductPrices(long productId)
    {
        using var c = Open();
        var rows = Query(c, @"SELECT mpi_p_id, mpi_market_id, mpi_market_Location_id, mpi_p_price, mpi_discount_price, mpi_Last_updatedate, mpi_Creation_date
FROM multiple_price_instashop WHERE mpi_p_id = $id ORDER BY mpi_market_Location_id", ("$id", productId));
        return (200, rows.Select(r => new
        {
            ProductId = Long(r["mpi_p_id"]),
            MarketId = Long(r["mpi_market_id"]),
            LocationId = Long(r["mpi_market_Location_id"]),
            Price = Dec(r["mpi_p_price"]),
            DiscountPrice = Dec(r["mpi_discount_price"]),
            LastUpdateDate = Date(r["mpi_Last_updatedate"] ?? r["mpi_Creation_date"])
        }).ToList());
    }
}
