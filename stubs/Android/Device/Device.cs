// Stand-in for what the phone holds: the accounts signed in for each service (facebook, google,
// linkedin) and the analytics calls the SDKs make, printed on the console and kept for tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Stubs.Android
{
    public record DeviceAccount(string Service, string Email, string FirstName, string LastName);

    public static class DeviceAccounts
    {
        static readonly ConcurrentDictionary<string, DeviceAccount> accounts = new ConcurrentDictionary<string, DeviceAccount>();

        // A null email removes the account.
        public static void Set(string service, string email, string firstName, string lastName)
        {
            if (email == null) accounts.TryRemove(service, out _);
            else accounts[service] = new DeviceAccount(service, email, firstName, lastName);
        }

        public static DeviceAccount Get(string service) => accounts.TryGetValue(service, out var a) ? a : null;
    }

    public static class Analytics
    {
        static readonly List<string> records = new List<string>();

        public static void Record(string service, string evt, string values)
        {
            var line = (service + " " + evt + " " + values).TrimEnd();
            lock (records) records.Add(line);
            Console.WriteLine("analytics: " + line);
        }

        public static IReadOnlyList<string> Records { get { lock (records) return records.ToArray(); } }

        public static void Clear() { lock (records) records.Clear(); }
    }
}
