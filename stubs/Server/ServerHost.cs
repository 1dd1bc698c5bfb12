// Stand-in for the app's backend (the service its AWWebClient talks to), which can't be had
// here: ASP.NET Core minimal-API endpoints on 127.0.0.1 for every route of the client, with the
// data in memory, read from seed.json on each start. It checks Basic credentials, keeps the
// sessions, searches jobs, stores applications, watch lists, survey answers, programme
// applications and feedback requests, and prints each one-time code on the console as the SMS
// gateway would send it.
//
//   dotnet run --project stubs/Server -- --urls http://127.0.0.1:5080
//
// Tests start it in-process with ServerHost.Start("http://127.0.0.1:0").
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace CyreNia.Server
{
    /// <summary>
    /// A running server: its address, the codes it has sent, and Dispose to stop it.
    /// </summary>
    public sealed class ServerHost : IDisposable
    {
        readonly WebApplication app;
        readonly Store store;

        ServerHost(WebApplication app, Store store)
        {
            this.app = app;
            this.store = store;
        }

        public static void Main(string[] args)
        {
            Build(args, Store.Load()).Run();
        }

        /// <summary>
        /// Starts a server on the address ("http://127.0.0.1:0" takes a free port) with the seed
        /// data read afresh.
        /// </summary>
        public static ServerHost Start(string url)
        {
            var store = Store.Load();
            var app = Build(new[] { "--urls", url }, store);
            app.StartAsync().GetAwaiter().GetResult();
            return new ServerHost(app, store);
        }

        /// <summary>
        /// The bound base address, ending in "/".
        /// </summary>
        public string BaseAddress
        {
            get { return app.Urls.First().TrimEnd('/') + "/"; }
        }

        /// <summary>
        /// The codes (and temporary passwords) sent so far, oldest first.
        /// </summary>
        public IList<PendingCode> SentCodes
        {
            get
            {
                lock (store)
                {
                    return store.Sent.ToList();
                }
            }
        }

        /// <summary>
        /// A copy of a seed account as the server now holds it, with what it has stored for the
        /// user.
        /// </summary>
        public Account Account(string userName)
        {
            lock (store)
            {
                return JsonConvert.DeserializeObject<Account>(JsonConvert.SerializeObject(store.FindAccount(userName)));
            }
        }

        /// <summary>
        /// Changes the account as the server holds it, as a request would.
        /// </summary>
        public void Change(string userName, Action<Account> change)
        {
            lock (store)
            {
                change(store.FindAccount(userName));
            }
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }

        static WebApplication Build(string[] args, Store store)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var app = builder.Build();
            Routes.Map(app, store);
            return app;
        }
    }
}
