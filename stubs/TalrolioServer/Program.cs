// Stand-in for the Talrolio API server: a working replacement on 127.0.0.1, data in memory.
// dotnet run --project stubs/TalrolioServer -- --urls http://127.0.0.1:5080 --seed stubs/TalrolioServer/seed.json
using System;
using TalrolioServer;

string urls = "http://127.0.0.1:5080";
string seed = null;
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--urls") urls = args[++i];
    else if (args[i] == "--seed") seed = args[++i];
}

await using var host = await ServerHost.StartAsync(urls, seed);
Console.WriteLine($"Talrolio server: {host.ApiUrl}");
await host.WaitForShutdownAsync();
