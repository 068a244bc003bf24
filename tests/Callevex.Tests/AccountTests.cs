namespace Callevex.Tests;

public class AccountTests
{
    [Fact]
    public async Task KnownClientLogsInAndSeesItsEntities()
    {
        await using var phone = await Phone.StartAsync();
        var screen = Phone.Screen(await phone.RunAsync(Phone.Login));
        Assert.StartsWith("=== CustomerHomePage ===", screen);
        Assert.Contains("Harbor Health Insurance", screen);
        Assert.Contains("Sunrise General Insurance", screen);
    }

    [Fact]
    public async Task WrongPasswordShowsTheServersError()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync("type Client Code = CL1001", "type Password = wrong", "tap LOGIN");
        Assert.Contains("ALERT Callevex: Invalid Client Code or Password.", output);
        Assert.StartsWith("=== LoginPage ===", Phone.Screen(output));
    }

    [Fact]
    public async Task EmptyFieldAlertsAndSendsNothing()
    {
        var output = await Phone.RunAppAsync("http://127.0.0.1:9/", "type Client Code = CL1001", "tap LOGIN");
        Assert.Contains("ALERT Callevex: Please enter Client Code and Password.", output);
        Assert.DoesNotContain("cannot be reached", output);
    }

    [Fact]
    public async Task NoServerIsAnAlertNotACrash()
    {
        var output = await Phone.RunAppAsync("http://127.0.0.1:9/", Phone.Login);
        Assert.Contains("ALERT Callevex: The server cannot be reached. Please try again later.", output);
        Assert.StartsWith("=== LoginPage ===", Phone.Screen(output));
    }
}
