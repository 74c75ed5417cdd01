/*
 * Runs the stub API server and a stub device as separate `dotnet run` processes so that job tests
 * can drive them end to end. Server picks a free loopback port, starts the Api project on it and
 * polls until it answers. It then offers plain GET and POST helpers, OAuth token grants, a sign-up
 * flow and a reader for the server's outbox of mailed links. Phone starts the Device project
 * pointed at that server URL with its own data directory. It talks to the device over stdin and
 * stdout: one command line goes in, and answer lines are read until an empty line. Both end their
 * process on Dispose, so a Server has to outlive every Phone that uses it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Threading;
using Xunit;

// Each job test runs a server and phones; one at a time keeps their timing apart.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALLAREN.Tests.Jobs
{
    // The server replacement and the device, started as processes the way the README starts them.
    public sealed class Server : IDisposable
    {
        /// <summary>
        /// Read from the assembly's metadata attribute keyed "RepoRoot"; First throws if the
        /// attribute is absent, which fails the type's static initialisation.
        /// </summary>
        public static readonly string Root = typeof(Server).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "RepoRoot").Value;
        readonly Process _process;
        public readonly string Url;

        public Server()
        {
            // Port 0 makes the OS choose a free port; the listener is stopped at once and only the
            // number is kept for the server's --urls.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _process = Run("stubs/Api", "--urls " + Url, null);
            // Standard output is redirected, so reading it asynchronously keeps the pipe drained
            // and the server's writes from stalling.
            _process.BeginOutputReadLine();
            using (var http = new HttpClient())
                for (int i = 0; ; i++)
                {
                    // The filter catches failures for i = 0..99, sleeping 200 ms each time (about
                    // 20 s); at i = 100 it is false, so the exception escapes and the constructor
                    // throws.
                    try { http.GetStringAsync(Url + "/api.ipify.org/").Wait(); return; }
                    catch (AggregateException) when (i < 100) { Thread.Sleep(200); }
                }
        }

        public string Get(string path, string token = null)
        {
            using var http = new HttpClient();
            if (token != null) http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // GetStringAsync throws on a non-success status; .Result blocks and surfaces that as
            // an AggregateException.
            return http.GetStringAsync(Url + path).Result;
        }

        public const string Oauth = "/uk.jobportal.example/api/oauth";

        public string Post(string path, string token, params (string, string)[] form)
        {
            using var http = new HttpClient();
            // ToDictionary throws if the form repeats a field name; the response body is returned
            // whatever its status code.
            var request = new HttpRequestMessage(HttpMethod.Post, Url + path) { Content = new FormUrlEncodedContent(form.ToDictionary(f => f.Item1, f => f.Item2)) };
            if (token != null) request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return http.Send(request).Content.ReadAsStringAsync().Result;
        }

        public string Token(params (string, string)[] grant) =>
            JsonDocument.Parse(Post(Oauth + "/token", null, grant)).RootElement.GetProperty("access_token").GetString();

        public string UserToken(string email, string password = "secret1") =>
            Token(("grant_type", "password"), ("username", email), ("password", password));

        // The last link mailed to that address.
        public string Mail(string to) => JsonDocument.Parse(Get("/outbox")).RootElement.EnumerateArray()
            .Last(m => m.GetProperty("to").GetString() == to).GetProperty("link").GetString();

        // An e-mail account signed up on the server with saved searches ("what|where"), as another
        // phone would make it; returns the link mailed to it.
        public string SignUp(string email, string password, params string[] searches)
        {
            // A client token from the authorization_code grant with a fixed code authorises the
            // sign-up; the address goes in the path and the password in the form.
            Post($"{Oauth}/signup/{email}", Token(("grant_type", "authorization_code"), ("code", "test_code")), ("password", password));
            // Each search is split at '|' into what and where; a string without '|' throws. A
            // fresh password-grant token is fetched per search.
            foreach (var s in searches) Post(Oauth + "/statement/add", UserToken(email, password), ("what", s.Split('|')[0]), ("where", s.Split('|')[1]));
            return Mail(email);
        }

        internal static Process Run(string project, string args, IDictionary<string, string> env)
        {
            // --no-build means the stub projects must already be built; everything after "--" goes
            // to the app, not to dotnet.
            var info = new ProcessStartInfo("dotnet", $"run --no-build --project {Path.Combine(Root, project)} -- {args}")
            { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 };
            // Given variables override the inherited environment; null adds none.
            foreach (var kv in env ?? new Dictionary<string, string>()) info.Environment[kv.Key] = kv.Value;
            return Process.Start(info);
        }

        /// <summary>
        /// Kill(true) ends the whole process tree, including the app process started under `dotnet
        /// run`.
        /// </summary>
        public void Dispose() { _process.Kill(true); _process.Dispose(); }
    }

    /// <summary>
    /// A stub device bound to one Server, with its own data directory for saved state.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        readonly Process _process;
        public readonly string DataDir;

        public Phone(Server server, string dataDir = null, bool customTabs = true)
        {
            // Without dataDir, each phone gets a new temp directory and so starts as a first
            // launch; passing an earlier DataDir restarts with that saved state.
            DataDir = dataDir ?? Directory.CreateTempSubdirectory("vallaren-device").FullName;
            var env = new Dictionary<string, string> { ["VALLAREN_DEVICE_DIR"] = DataDir, ["VALLAREN_API"] = server.Url };
            if (!customTabs) env["VALLAREN_NO_CUSTOM_TABS"] = "1";
            _process = Server.Run("stubs/Device", "", env);
        }

        // Sends a command and returns its answer: the lines up to the empty line, analytics left out.
        public string Do(string command)
        {
            _process.StandardInput.WriteLine(command);
            var answer = new StringBuilder();
            string line;
            // The loop also stops on null at end of stream, so a device that has exited yields
            // whatever lines arrived; each kept line ends in Environment.NewLine.
            while (!string.IsNullOrEmpty(line = _process.StandardOutput.ReadLine()))
                if (!line.StartsWith("analytics: ")) answer.AppendLine(line);
            return answer.ToString();
        }

        public void Dispose()
        {
            // The device is asked to quit first and gets 10 s before its tree is killed.
            _process.StandardInput.WriteLine("quit");
            if (!_process.WaitForExit(10000)) _process.Kill(true);
            _process.Dispose();
        }
    }
}
