using System.Text.Json.Nodes;
using Callevex.Host;
using Callevex.Server;
using Microsoft.AspNetCore.Builder;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Callevex.Tests;

/// <summary>
/// The insurer's API stand-in on a free loopback port, seeded from its data file, and the app run in
/// the phone stand-in on a list of steps.
/// </summary>
public sealed class Phone : IAsyncDisposable
{
    public static readonly string[] Login = { "type Client Code = CL1001", "type Password = asha@123", "tap LOGIN" };

    private readonly WebApplication server;
    private readonly DirectoryInfo folder;

    public StringWriter Mail { get; } = new();

    public string Uploads => Path.Combine(folder.FullName, "uploads");

    private Phone(Action<JsonNode> changeData)
    {
        var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;
        changeData?.Invoke(data);
        folder = Directory.CreateTempSubdirectory("callevex-");
        var dataFile = Path.Combine(folder.FullName, "data.json");
        File.WriteAllText(dataFile, data.ToJsonString());
        server = InsurerApi.Build(new[]
        {
            "--urls=http://127.0.0.1:0", "--data=" + dataFile, "--uploads=" + Uploads, "--Logging:LogLevel:Default=Warning"
        }, Mail);
    }

    public static async Task<Phone> StartAsync(Action<JsonNode> changeData = null)
    {
        var phone = new Phone(changeData);
        await phone.server.StartAsync();
        return phone;
    }

    /// <summary>
    /// Starts the app anew on this server and runs the steps; gives what the phone printed.
    /// </summary>
    public Task<string> RunAsync(params string[] steps)
    {
        return RunAppAsync(server.Urls.First() + "/", new Steps(steps, this));
    }

    public static Task<string> RunAppAsync(string apiUrl, params string[] steps)
    {
        return RunAppAsync(apiUrl, new Steps(steps, null));
    }

    private static async Task<string> RunAppAsync(string apiUrl, TextReader steps)
    {
        Environment.SetEnvironmentVariable("CALLEVEX_API_URL", apiUrl);
        var output = new StringWriter();
        await new PhoneHost(steps, output).RunAsync();
        return output.ToString();
    }

    /// <summary>
    /// The temporary password of the last mail the server sent.
    /// </summary>
    public string TemporaryPassword => Mail.ToString().TrimEnd().Split(' ')[^1];

    /// <summary>
    /// The last screen printed.
    /// </summary>
    public static string Screen(string output)
    {
        return output[output.LastIndexOf("=== ")..];
    }

    /// <summary>
    /// The steps, read one at a time; "{temporary}" in a step is the temporary password mailed so far.
    /// </summary>
    private class Steps : TextReader
    {
        private readonly Queue<string> steps;
        private readonly Phone phone;

        public Steps(string[] steps, Phone phone)
        {
            this.steps = new Queue<string>(steps);
            this.phone = phone;
        }

        public override string ReadLine()
        {
            return steps.TryDequeue(out var step) ? step.Replace("{temporary}", phone?.TemporaryPassword) : null;
        }
    }

    public async ValueTask DisposeAsync()
    {
        await server.DisposeAsync();
        folder.Delete(true);
    }
}
