// Stand-in for the app's servers (the job portal API and its per-country OAuth API, ipify, ip-api and Reed
// courses). Routes are /{original host}/{original path}; adverts, places, courses, experiment values and the IP
// table come from data/*.json; accounts, tokens, searches, favourites, short URLs, mail and records live in memory.
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

var builder = WebApplication.CreateBuilder(args);
if (builder.Configuration["urls"] == null) builder.WebHost.UseUrls("http://127.0.0.1:5080");
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();

var jo = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
T Load<T>(string f) => JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", f)), jo);
var adverts = Load<List<Advert>>("adverts.json");
var places = Load<Dictionary<string, List<Place>>>("locations.json");
var courses = Load<List<JsonElement>>("courses.json");
var experiments = Load<Dictionary<string, string>>("experiments.json");
var ips = Load<List<IpRow>>("ips.json");

var L = new object();
var accs = new List<Acc>();
var toks = new Dictionary<string, Acc>(); // access token -> its user (null for code-grant and guest tokens)
var shorts = new Dictionary<string, (Acc Owner, Search Search)>();
var favs = new List<Fav>();
var outbox = new List<object>();
var records = new List<object>();
long lastId = 1000;

bool Eq(string a, string b) => string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);
bool Has(string s, string part) => (s ?? "").Contains(part, StringComparison.OrdinalIgnoreCase);
string Or(string a, string b) => string.IsNullOrEmpty(a) ? b : a;
string Rnd(int n) => new(Random.Shared.GetItems("ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789".ToCharArray(), n));
string Rv(HttpContext c, string k) => c.GetRouteValue(k)?.ToString();
string Bearer(HttpContext c) => c.Request.Headers.Authorization.ToString() is var h && h.StartsWith("Bearer ") ? h[7..] : "";
Acc Find(string id) => string.IsNullOrEmpty(id) ? null : accs.FirstOrDefault(a => a.UserId == id || a.Email != null && Eq(a.Email, id));
List<Place> Places(string cc) => places.GetValueOrDefault(cc ?? "") ?? new();
Place At(string cc, string name) => Places(cc).FirstOrDefault(p => Eq(p.Name, name));
IpRow IpOf(string ip) => ips.FirstOrDefault(i => i.Ip == ip);
string Caller(HttpContext c) => c.Connection.RemoteIpAddress is { } ip && !IPAddress.IsLoopback(ip) ? ip.MapToIPv4().ToString() : "127.0.0.1";
static async Task<Dictionary<string, string>> Form(HttpRequest r) =>
    r.HasFormContentType ? (await r.ReadFormAsync()).ToDictionary(k => k.Key, k => k.Value.ToString()) : new();
static async Task<string> Body(HttpRequest r) => await new StreamReader(r.Body).ReadToEndAsync();

void Rec(HttpContext c, object body, Acc u = null) =>
    records.Add(new { time = DateTime.UtcNow, method = c.Request.Method, path = c.Request.Path + c.Request.QueryString, user = u?.UserId, body });
void Mail(string to, string subject, string link)
{
    outbox.Add(new { time = DateTime.UtcNow, to, subject, link });
    Console.WriteLine($"mail to {to}: {subject}\n  {link}");
}
void Confirm(Acc a, string cc)
{
    a.ConfirmToken ??= Rnd(24);
    Mail(a.Email, "Confirm your e-mail address", $"https://{cc}.landerex.example/confirmation?token={a.ConfirmToken}");
}
void Click(Acc a) => (a.PrevClick, a.LastClick) = (a.LastClick, DateTime.UtcNow.ToString("s"));
// The anonymous user's searches and favourites go to the account it signs in to.
void Merge(Acc from, Acc to)
{
    if (from == to || from.IsRegistered) return;
    to.Searches.AddRange(from.Searches.Where(s => !to.Searches.Any(t => Eq(t.What, s.What) && Eq(t.Where, s.Where))).ToList());
    for (int i = 0; i < favs.Count; i++)
        if (favs[i].Jobseeker == from.PostgresId.ToString()) favs[i] = favs[i] with { Jobseeker = to.PostgresId.ToString() };
}
object R(Acc a) => new
{
    JobSeeker = new
    {
        a.UserId, email = a.Email, a.Password, PostgresId = a.PostgresId.ToString(), a.IsRegistered, a.IsConfirmed,
        JobAlertLastClickDateTime = a.LastClick, JobAlertPreviousClickDateTime = a.PrevClick
    },
    jobSeekerSearches = a.Searches.Select(s => new { what = s.What, where = s.Where, radius = s.Radius }).ToList()
};

// Adverts of a country, not ended, matching every word of `what` in title or company, and `where` in the location or,
// with a distance ("15km", "10mi", or a number in the country's unit), within that radius of the place.
List<Advert> Match(string cc, string what, string where, string distance, bool promoted)
{
    var words = (what ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
    var m = Regex.Match(distance ?? "", @"^(\d+(?:\.\d+)?)(km|mi)?$");
    var km = m.Success ? double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)
        * (m.Groups[2].Value == "km" || m.Groups[2].Value == "" && cc is not ("uk" or "us" or "ie") ? 1 : 1.609344) : -1;
    var from = At(cc, where);
    return adverts.Where(a => a.Country == cc && (a.Type == "PROMOTED") == promoted && !a.Ended
        && words.All(w => Has(a.Title, w) || Has(a.Company, w))
        && (string.IsNullOrEmpty(where) || Has(a.Location, where) || from != null && At(cc, a.Location) is { } p && p.Km(from) <= km)).ToList();
}
bool DateOk(string filter, DateTime d)
{
    var p = (filter ?? "").Split(':');
    if (p.Length != 2 || !DateTime.TryParseExact(p[1], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var x)) return true;
    return p[0] switch { "gte" => d >= x, "gt" => d > x, "lt" => d < x, "lte" => d <= x, _ => true };
}
object Res(Advert a, long? saved = null) => new
{
    id = a.Id.ToString(), advertId = a.Id.ToString(), title = a.Title, company = a.Company, website = a.Website, url = a.Url,
    location = a.Location, advert_type = a.Type, website_category = a.Category, publish_date = a.Pub.ToString("yyyyMMdd"),
    import_date = a.Imp.ToString("yyyyMMdd"), saved = saved?.ToString(), expired = a.Ended
};
IResult Serp(HttpContext c, bool promoted)
{
    var q = c.Request.Query;
    string cc = Rv(c, "cc"), what = q["what"];
    int size = int.TryParse(q["size"], out var s) && s > 0 ? s : 18, page = int.TryParse(q["page"], out var n) && n > 0 ? n : 1;
    var found = Match(cc, what, q["where"], q["distance"], promoted).Where(a => DateOk(q["import_date"], a.Imp) && DateOk(q["publish_date"], a.Pub));
    var all = (q["sort_by"] == "PUBLISH_DATE" ? found.OrderByDescending(a => a.Pub)
        : found.OrderByDescending(a => (what ?? "").Split(' ').Count(w => w != "" && Has(a.Title, w))).ThenByDescending(a => a.Pub)).ToList();
    string Link(int p)
    {
        var qs = Regex.Replace(c.Request.QueryString.Value ?? "", @"([?&])page=\d*", "${1}page=" + p);
        if (!Regex.IsMatch(qs, @"[?&]page=")) qs += (qs == "" ? "?" : "&") + "page=" + p;
        return $"http://api.jobportal.example/api/v1/serp/{cc}/{(promoted ? "promoted" : "search")}{qs}";
    }
    return Results.Ok(new
    {
        info = new { count = all.Count }, results = all.Skip((page - 1) * size).Take(size).Select(a => Res(a)),
        links = new { first = Link(1), self = Link(page), next = page * size < all.Count ? Link(page + 1) : null }
    });
}
object Geo(Place p) => new
{
    id = p.Name.ToLowerInvariant(), canonical_name = p.Name, canonical_path = "/" + p.Name.ToLowerInvariant(), depth = 1,
    geo_coordinates = new[] { new { latitude = p.Lat, longitude = p.Lon } }
};

app.Use(async (c, next) => { await next(); Console.WriteLine($"{c.Request.Method} {c.Request.Path}{c.Request.QueryString} {c.Response.StatusCode}"); });

// The OAuth API: /token, /signup with a code-grant token, the rest with a password-grant token acting as its user.
var oa = app.MapGroup("/{cc}.jobportal.example/api/oauth");
Func<HttpContext, Task<IResult>> P(Func<HttpContext, Acc, Dictionary<string, string>, IResult> h) => async c =>
{
    var f = await Form(c.Request);
    lock (L) return toks.GetValueOrDefault(Bearer(c)) is { } me ? h(c, me, f) : Results.Unauthorized();
};
oa.MapPost("/token", async (HttpContext c) =>
{
    var f = await Form(c.Request);
    lock (L)
    {
        string user = f.GetValueOrDefault("username"), pw = f.GetValueOrDefault("password");
        var a = Find(user);
        var ok = f.GetValueOrDefault("grant_type") switch
        {
            "authorization_code" => f.GetValueOrDefault("code") == "test_code",
            "password" => a == null ? string.IsNullOrEmpty(user) && pw == "test_password"
                : a.Password == pw || string.IsNullOrEmpty(a.Password) && pw == "test_password",
            _ => false
        };
        if (!ok) return Results.Unauthorized();
        var t = Rnd(32);
        toks[t] = a;
        return Results.Ok(new { access_token = t, token_type = "bearer", expires_in = 3600, vuuid = Or(f.GetValueOrDefault("vuuid"), Guid.NewGuid().ToString("N")) });
    }
});
oa.MapPost("/signup/{id?}", async (HttpContext c) =>
{
    var f = await Form(c.Request);
    lock (L)
    {
        if (!toks.ContainsKey(Bearer(c))) return Results.Unauthorized();
        string id = Rv(c, "id"), cc = Rv(c, "cc");
        if (Find(id) != null) return Results.Conflict();
        var a = new Acc { UserId = Guid.NewGuid().ToString(), PostgresId = ++lastId, Country = cc, Referrer = f.GetValueOrDefault("referrer") };
        if (string.IsNullOrEmpty(id)) a.Password = Rnd(16);
        else
        {
            (a.UserId, a.Email, a.Password, a.IsRegistered) = (id, id, f.GetValueOrDefault("password") ?? "", true);
            a.IsConfirmed = !string.IsNullOrEmpty(f.GetValueOrDefault("signupreferrer"));
            if (!a.IsConfirmed) Confirm(a, cc);
        }
        accs.Add(a);
        Rec(c, f, a);
        return Results.Ok(R(a));
    }
});
oa.MapGet("/jobseekers/{id}", P((c, me, f) => Find(Rv(c, "id")) is { } a ? Results.Ok(R(a)) : Results.NotFound()));
oa.MapPost("/jobseekers/{id}", P((c, me, f) =>
{
    if (Find(Rv(c, "id")) is not { } a) return Results.NotFound();
    a.Referrer = f.GetValueOrDefault("referrer");
    Rec(c, f, me);
    return Results.Ok(R(a));
}));
oa.MapPost("/jobseekers/merge", P((c, me, f) =>
{
    if (!shorts.TryGetValue(f.GetValueOrDefault("shortId") ?? "", out var s)) return Results.NotFound();
    Merge(me, s.Owner);
    Click(s.Owner);
    return Results.Ok(R(s.Owner));
}));
oa.MapPost("/jobseekers/signin", P((c, me, f) =>
{
    if (Find(f.GetValueOrDefault("email")) is not { Email: not null } a) return Results.NotFound();
    Merge(me, a);
    return Results.Ok(R(a));
}));
oa.MapPost("/jobseekers/resetpassword", P((c, me, f) =>
{
    if (Find(f.GetValueOrDefault("email")) is not { Email: not null } a) return Results.NotFound();
    a.ResetToken = Rnd(24);
    Mail(a.Email, "Reset your password", $"https://{Rv(c, "cc")}.landerex.example/resetpassword?token={a.ResetToken}");
    return Results.Ok(new { });
}));
oa.MapGet("/jobseekers/{id}/searches", P((c, me, f) =>
    Find(Rv(c, "id")) is { } a ? Results.Ok(a.Searches.Select(s => new { what = s.What, where = s.Where, radius = s.Radius }).ToList()) : Results.NotFound()));
oa.MapDelete("/jobseekers/{id}/searches/{n:int}", P((c, me, f) =>
{
    var n = int.Parse(Rv(c, "n"));
    if (Find(Rv(c, "id")) is not { } a || n < 1 || n > a.Searches.Count) return Results.NotFound();
    a.Searches.RemoveAt(n - 1);
    return Results.Ok(new { });
}));
oa.MapGet("/jobseekers/{id}/newjobs", P((c, me, f) => Find(Rv(c, "id")) is { } a
    ? Results.Ok(a.Searches.Select((s, i) => new { Id = i, what = s.What, where = s.Where, s.NewJob, IsSelected = false }).ToList()) : Results.NotFound()));
oa.MapPost("/jobseekers/confirmation", P((c, me, f) =>
{
    var t = f.GetValueOrDefault("token");
    var a = string.IsNullOrEmpty(t) ? (me.Email != null ? me : null) : accs.FirstOrDefault(x => x.ConfirmToken == t);
    if (a == null) return Results.NotFound();
    a.IsConfirmed = true;
    return Results.Ok(R(a));
}));
oa.MapPost("/jobseekers/changepassword", P((c, me, f) =>
{
    var t = f.GetValueOrDefault("token");
    var a = accs.FirstOrDefault(x => x.ResetToken != null && x.ResetToken == t) ?? (me.Email != null && Eq(me.Email, t) ? me : null);
    if (a == null || string.IsNullOrEmpty(f.GetValueOrDefault("resetpassword"))) return Results.NotFound();
    (a.Password, a.ResetToken) = (f["resetpassword"], null);
    return Results.Ok(R(a));
}));
oa.MapPost("/jobseekers/setpassword", P((c, me, f) =>
{
    if (Find(f.GetValueOrDefault("email")) is not { Email: not null } a || string.IsNullOrEmpty(f.GetValueOrDefault("password"))) return Results.NotFound();
    a.Password = f["password"];
    return Results.Ok(R(a));
}));
oa.MapPost("/jobseekers/resendconfirmation", P((c, me, f) =>
{
    if (Find(f.GetValueOrDefault("email")) is not { Email: not null } a) return Results.NotFound();
    if (!a.IsConfirmed) Confirm(a, Rv(c, "cc"));
    return Results.Ok(R(a));
}));
oa.MapPost("/statement/add", P((c, me, f) =>
{
    string what = f.GetValueOrDefault("what") ?? "", where = f.GetValueOrDefault("where") ?? "";
    if (!me.Searches.Any(s => Eq(s.What, what) && Eq(s.Where, where)))
        me.Searches.Add(new Search { What = what, Where = where, Radius = f.GetValueOrDefault("radius") ?? "" });
    return Results.Ok(new { });
}));
oa.MapPost("/statement/get", P((c, me, f) =>
{
    var url = f.GetValueOrDefault("shortUrl") ?? "";
    if (shorts.FirstOrDefault(kv => url.Contains(kv.Key)).Value.Search is not { } s) return Results.NotFound();
    s.NewJob = "";
    return Results.Ok(new { what = s.What, where = s.Where, radius = s.Radius });
}));
foreach (var path in new[] { "/jobseekers/verify", "/notification/subscribe", "/notification/disable", "/notification/jobalert/open", "/openadvert/{*rest}" })
    oa.MapMethods(path, new[] { "GET", "POST" }, P((c, me, f) =>
    {
        Rec(c, f, me);
        if (path == "/notification/jobalert/open") Click(me);
        return Results.Ok(new { });
    }));

// The portal API: a signed JWT is required (its expiry is not enforced).
var api = app.MapGroup("/api.jobportal.example").AddEndpointFilter(async (ctx, next) =>
{
    var p = Bearer(ctx.HttpContext).Split('.');
    var sig = p.Length == 3 ? Convert.ToBase64String(HMACSHA256.HashData(Encoding.ASCII.GetBytes("YOUR_NATIVE_APP_SECRET_PLACEHOLDER"),
        Encoding.ASCII.GetBytes(p[0] + "." + p[1]))).TrimEnd('=').Replace('+', '-').Replace('/', '_') : null;
    return sig != null && sig == p[2] ? await next(ctx) : Results.Unauthorized();
});
foreach (var v in new[] { "", "/api/v1" })
{
    api.MapGet(v + "/serp/{cc}/search", (HttpContext c) => Serp(c, false));
    api.MapGet(v + "/serp/{cc}/promoted", (HttpContext c) => Serp(c, true));
}
api.MapGet("/locations/{cc}/autocomplete", (HttpContext c) => Results.Ok(new
{
    geo_locations = Places(Rv(c, "cc")).Where(p => p.Name.StartsWith(c.Request.Query["name"].ToString(), StringComparison.OrdinalIgnoreCase))
        .Take(int.TryParse(c.Request.Query["size"], out var n) ? n : 10).Select(Geo)
}));
api.MapGet("/locations/{cc}/search", (HttpContext c) => At(Rv(c, "cc"), c.Request.Query["name"]) is { } p ? Results.Ok(Geo(p)) : Results.NotFound());
api.MapGet("/countries/reverse_ip", (HttpContext c) => Results.Ok(new { iso_code = IpOf(c.Request.Query["ip"])?.Country.ToUpperInvariant() ?? "UN" }));
api.MapGet("/favourite-jobs/", (HttpContext c) =>
{
    var q = c.Request.Query;
    lock (L) return Results.Ok(favs.Where(f => f.Jobseeker == q["jobseekerId"] && (Eq(q["country"], "") || Eq(f.Country, q["country"])))
        .Select(f => adverts.FirstOrDefault(a => a.Id == f.AdvertId) is { } a ? Res(a, f.Saved) : null).Where(r => r != null)
        .Take(int.TryParse(q["size"], out var n) ? n : 100).ToList());
});
api.MapPost("/favourite-jobs/", async (HttpContext c) =>
{
    var j = JsonDocument.Parse(await Body(c.Request)).RootElement;
    var f = new Fav(j.GetProperty("jobseekerId").ToString(), long.Parse(j.GetProperty("advertId").ToString()),
        j.TryGetProperty("country", out var cc) ? cc.ToString() : "", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
    lock (L)
    {
        favs.RemoveAll(x => x.Jobseeker == f.Jobseeker && x.AdvertId == f.AdvertId);
        favs.Add(f);
    }
    return Results.Ok(new { });
});
api.MapDelete("/favourite-jobs/{key}", (HttpContext c) =>
{
    var k = Rv(c, "key");
    var i = k.LastIndexOf('-');
    lock (L) return favs.RemoveAll(x => i > 0 && x.Jobseeker == k[..i] && x.AdvertId.ToString() == k[(i + 1)..]) > 0 ? Results.Ok(new { }) : Results.NotFound();
});
api.MapGet("/datastores/values/{region}/{key}", (HttpContext c) =>
{
    string region = Rv(c, "region"), key = Rv(c, "key");
    var p = region.Split('.'); // mobileapp.{group}.{platform}.{cc}
    var name = (p.Length > 1 ? p[1] : "") + "." + key;
    var v = experiments.GetValueOrDefault(name + "." + p[^1]) ?? experiments.GetValueOrDefault(name);
    return Results.Ok(new { list = v == null ? new object[0] : new object[] { new { datastoreKey = new { region, key }, value = v } } });
});
api.MapPost("/tracking-service/v2/private/page_view_log/{cc}", async (HttpContext c) =>
{
    var b = await Body(c.Request);
    lock (L) Rec(c, JsonDocument.Parse(Or(b, "{}")).RootElement);
    return Results.Ok(new { });
});

// Third parties.
app.MapGet("/api.ipify.org/{*rest}", (HttpContext c) => Results.Text(Caller(c)));
// Answers only for addresses in the IP table, and with fewer fields than ip-api.com, which locates
// any public address and also gives country name, region, zip, time zone and provider. On a miss
// it returns fail without the message that ip-api.com adds.
app.MapGet("/ip-api.com/json", (HttpContext c) => IpOf(Caller(c)) is { } i
    ? Results.Ok(new { status = "success", countryCode = i.Iso_Code, city = i.City, lat = i.Lat, lon = i.Lon, query = i.Ip })
    : Results.Ok(new { status = "fail", query = Caller(c) }));
app.MapGet("/www.reed.co.uk/courses/api/v2/courses", (HttpContext c) =>
{
    string kw = c.Request.Query["keywords"], loc = c.Request.Query["location"];
    var list = courses.Where(x => (kw ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)
        .All(w => Has(x.GetProperty("title").GetString(), w) || Has(x.GetProperty("excerpt").GetString(), w))).ToList();
    return Results.Ok(new { totalItemCount = list.Count, totalPages = 1, courses = list, criteria = new { keywords = kw, location = loc }, links = new object[0] });
});

// For tests and the device: mail sent, calls recorded, and a job-alert run.
app.MapGet("/outbox", () => { lock (L) return Results.Ok(outbox.ToList()); });
app.MapGet("/records", () => { lock (L) return Results.Ok(records.ToList()); });
// Each saved search with matching adverts gets its new-jobs count, a short URL and, for an account with an e-mail, a mail.
app.MapPost("/jobalerts/run", () =>
{
    lock (L)
    {
        var sent = new List<object>();
        foreach (var a in accs)
            foreach (var s in a.Searches)
            {
                var n = Match(a.Country, s.What, s.Where, s.Radius, false).Count;
                if (n == 0) continue;
                var id = Rnd(12);
                var shortUrl = $"http://{a.Country}.jobportal.example/s/{id}/";
                var link = $"https://{a.Country}.landerex.example/adverts?j={shortUrl}";
                (s.NewJob, shorts[id]) = (n.ToString(), (a, s));
                if (a.Email != null) Mail(a.Email, $"{n} new jobs: {s.What} {s.Where}".Trim(), link);
                sent.Add(new { a.UserId, a.Email, what = s.What, where = s.Where, shortUrl, link });
            }
        return Results.Ok(sent);
    }
});

app.Run();

// Published and Imported are days before today, Ends days after it (a past end: the advert has expired).
record Advert(long Id, string Title, string Company, string Location, string Country, string Type, string Category, string Website, string Url, int Published, int Imported, int Ends)
{
    public DateTime Pub => DateTime.Today.AddDays(-Published);
    public DateTime Imp => DateTime.Today.AddDays(-Imported);
    public bool Ended => Ends < 0;
}
record Place(string Name, double Lat, double Lon)
{
    public double Km(Place o)
    {
        double r = Math.PI / 180, a = Math.Pow(Math.Sin((o.Lat - Lat) * r / 2), 2)
            + Math.Cos(Lat * r) * Math.Cos(o.Lat * r) * Math.Pow(Math.Sin((o.Lon - Lon) * r / 2), 2);
        return 12742 * Math.Asin(Math.Sqrt(a));
    }
}
record IpRow(string Ip, string Country, string Iso_Code, string City, double Lat, double Lon);
record Fav(string Jobseeker, long AdvertId, string Country, long Saved);
class Search { public string What, Where, Radius, NewJob = ""; }
class Acc
{
    public string UserId, Email, Password, Country, Referrer, ConfirmToken, ResetToken;
    public string LastClick = "1970-01-01T00:00:00", PrevClick = "1970-01-01T00:00:00";
    public long PostgresId;
    public bool IsRegistered, IsConfirmed;
    public List<Search> Searches = new();
}
