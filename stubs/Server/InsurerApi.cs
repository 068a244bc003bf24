// Stand-in for the insurer's API: a small web service on 127.0.0.1:5080 (--urls changes it), its state in
// memory, seeded from data.json (--data changes it). It answers in the reply envelopes of src/Model; an
// uploaded document is saved under the folder --uploads names. It is not part of the app.
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace Callevex.Server;

public static class InsurerApi
{
    public static void Main(string[] args)
    {
        Build(args, Console.Out).Run();
    }

    /// <summary>
    /// The service, not yet started; a temporary password is "mailed" by writing it to mail.
    /// </summary>
    public static WebApplication Build(string[] args, TextWriter mail)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (builder.Configuration["urls"] == null)
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);
        var app = builder.Build();
        var data = JsonNode.Parse(File.ReadAllText(app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;
        var uploads = app.Configuration["uploads"] ?? "uploads";

        JsonNode? Client(JsonObject body) =>
            data["Clients"]!.AsArray().FirstOrDefault(client => (string)client!["User_Nm"]! == (string?)body["User_Nm"]);

        app.MapGet("/config", () => Results.Json(data["Config"]));

        app.MapPost("/account/login", (JsonObject body) =>
        {
            lock (data)
            {
                var client = Client(body);
                if (client?["Password"] == null || (string)client["Password"]! != (string?)body["Password"])
                    return Error("Invalid Client Code or Password.");
                var entities = client["Entities"]!.AsArray().Select(entity => new { Entity_Nm = (string)entity! });
                return Reply(new { EntityCredentialObj = entities.ToList() });
            }
        });

        app.MapPost("/account/register", (JsonObject body) =>
        {
            lock (data)
            {
                var client = Client(body);
                if (client == null)
                    return Error("This Client Code is not known to the insurer.");
                if (client["Password"] != null)
                    return Error("This Client Code is already registered.");
                client["Password"] = (string?)body["Password"];
                client["ClientDetailObj"]!["First_Nm"] = (string?)body["First_Nm"];
                client["ClientDetailObj"]!["Email1"] = (string?)body["Email_Id"];
                client["ClientDetailObj"]!["Mobile1"] = (string?)body["Mobile_No"];
                return Reply(new { });
            }
        });

        app.MapPost("/account/forgot", (JsonObject body) =>
        {
            lock (data)
            {
                var client = Client(body);
                if (client?["Password"] == null)
                    return Error("This Client Code is not registered.");
                var temporary = Convert.ToHexString(RandomNumberGenerator.GetBytes(4));
                client["TempPassword"] = temporary;
                mail.WriteLine($"MAIL to {client["ClientDetailObj"]!["Email1"]}: your temporary password is {temporary}");
                return Reply(new { });
            }
        });

        app.MapPost("/account/reset", (JsonObject body) =>
        {
            lock (data)
            {
                var client = Client(body);
                var password = (string?)body["Password"];
                if (client?["Password"] == null || (password != (string)client["Password"]! && password != (string?)client["TempPassword"]))
                    return Error("Client Code or Password is wrong.");
                client["Password"] = (string?)body["New_Password"];
                client.AsObject().Remove("TempPassword");
                return Reply(new { });
            }
        });

        app.MapPost("/client", (JsonObject body) =>
        {
            lock (data)
            {
                var client = Client(body);
                return client == null ? Error("Client not found.") : Reply(new { ClientDetailObj = client["ClientDetailObj"]!.DeepClone() });
            }
        });

        app.MapPost("/client/save", (JsonObject body) =>
        {
            lock (data)
            {
                var client = Client(body);
                if (client == null)
                    return Error("Client not found.");
                client["ClientDetailObj"] = body["ClientDetailObj"]!.DeepClone();
                return Reply(new { });
            }
        });

        app.MapPost("/notifications", (JsonObject body) =>
        {
            lock (data)
            {
                var client = Client(body);
                return client == null ? Error("Client not found.") : Reply(new { Notifications = client["Notifications"]!.DeepClone() });
            }
        });

        app.MapPost("/policies", (JsonObject body) =>
        {
            lock (data)
            {
                var policies = data["Policies"]!.AsArray().Where(policy =>
                    (string)policy!["User_Nm"]! == (string?)body["User_Nm"] && (string)policy["Entity_Nm"]! == (string?)body["Entity_Nm"]);
                return Reply(new { HealthPoliciesObj = policies.Select(policy => policy!.DeepClone()).ToList() });
            }
        });

        app.MapPost("/claims", (JsonObject body) =>
        {
            lock (data)
            {
                var policyId = (int?)body["Policy_Id"];
                if (!data["Policies"]!.AsArray().Any(policy => (int)policy!["Policy_Id"]! == policyId))
                    return Error("Policy not found.");
                var claims = data["Claims"]!.AsArray().Where(claim => (int)claim!["Policy_Id"]! == policyId);
                return Reply(new { HealthClaimsObj = claims.Select(claim => claim!.DeepClone()).ToList() });
            }
        });

        app.MapPost("/providers", (JsonObject body) =>
        {
            lock (data)
            {
                var providers = data["Providers"]!.AsArray().Where(provider => (string)provider!["Provider_Type"]! == (string?)body["Provider_Type"]);
                return Reply(new { BulkCapitionProviderObj = providers.Select(provider => provider!.DeepClone()).ToList() });
            }
        });

        app.MapPost("/upload", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            var policyNo = (string?)form["Policy_No"];
            var file = form.Files["file"];
            lock (data)
            {
                if (file == null || !data["Policies"]!.AsArray().Any(policy => (string)policy!["Policy_No"]! == policyNo))
                    return Error("Policy not found.");
            }
            var folder = Directory.CreateDirectory(Path.Combine(uploads, policyNo!));
            await using var saved = File.Create(Path.Combine(folder.FullName, Path.GetFileName(file.FileName)));
            await file.CopyToAsync(saved);
            return Reply(new { });
        });

        return app;
    }

    private static IResult Reply(object response)
    {
        return Results.Json(new { ErrorObj = Array.Empty<object>(), ResponseObj = response });
    }

    private static IResult Error(string message)
    {
        return Results.Json(new { ErrorObj = new[] { new { ErrorCode = "ERR", ErrorMessage = message } }, ResponseObj = (object?)null });
    }
}
