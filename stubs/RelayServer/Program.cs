// Starts the relay server stand-in: dotnet run --project stubs/RelayServer -- http://127.0.0.1:5080
// The hub answers at /relay.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;

namespace RelayServer
{
    public static class Program
    {
        public static WebApplication Build(string url)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls(url);
            builder.Services.AddSignalR().AddMessagePackProtocol();
            var app = builder.Build();
            app.MapHub<RelayHub>("/relay");
            return app;
        }

        public static async Task<int> Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: URL   e.g. http://127.0.0.1:5080");
                return 2;
            }
            await Build(args[0]).RunAsync();
            return 0;
        }
    }
}
