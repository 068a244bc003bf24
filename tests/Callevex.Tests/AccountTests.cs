namespace Callevex.Tests;

public class AccountTests
{
    [Fact]
    public async Task KnownClientLogsInAndSeesItsEntities()
    {
        await using var phone = await Phone.StartAsync();
        var screen = Phone.Screen(await phone.RunAsync(Phone.Login));
        Assert.StartsWith("=== CustomerHomePage ===", screen);
        Assert.Contains("row 1\n  Harbor Health Insurance\n  button POLICY\n  button CLAIMS\n", screen);
        Assert.Contains("row 2\n  Sunrise General Insurance\n  button POLICY\n  button CLAIMS\n", screen);
        Assert.Contains("button GARAGES\n", screen);
        Assert.Contains("EMERGENCY [tap]", screen);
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
        // No server listens at this address, so any request would end in the unreachable alert.
        // Its absence shows the app caught the missing Password before sending anything.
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

public class SignUpTests
{
    private static readonly string[] SignUpRavi =
    {
        "type Client Code = CL1002", "type Name = Ravi Menon", "type Email = ravi@example.com", "type Mobile No = 9800000002",
        "type Password = ravi@123", "type Confirm Password = ravi@123", "tap SIGNUP"
    };

    [Fact]
    public async Task KnownClientSignsUpThenLogsInWithItsPassword()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(new[] { "tap SIGNUP" }.Concat(SignUpRavi)
            .Concat(new[] { "type Client Code = CL1002", "type Password = ravi@123", "tap LOGIN" }).ToArray());
        Assert.Contains("ALERT Callevex: Registration successful. Please login.", output);
        Assert.StartsWith("=== CustomerHomePage ===", Phone.Screen(output));
        Assert.Contains("Sunrise General Insurance", Phone.Screen(output));
    }

    [Fact]
    public async Task SignUpRefusesAnEmptyFieldUnequalPasswordsAndCodesItCannotRegister()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(new[] { "tap SIGNUP" }.Concat(SignUpRavi.SkipLast(1)).Concat(new[]
        {
            "type Name =", "tap SIGNUP",
            "type Name = Ravi Menon", "type Confirm Password = other", "tap SIGNUP",
            "type Confirm Password = ravi@123", "type Client Code = CL1001", "tap SIGNUP",
            "type Client Code = CL9999", "tap SIGNUP", "tap LOGIN"
        }).ToArray());
        Assert.Contains("ALERT Callevex: Please fill in every field.", output);
        Assert.Contains("ALERT Callevex: Password and Confirm Password do not match.", output);
        Assert.Contains("ALERT Callevex: This Client Code is already registered.", output);
        Assert.Contains("ALERT Callevex: This Client Code is not known to the insurer.", output);
        Assert.StartsWith("=== LoginPage ===", Phone.Screen(output));
        // the refused tries sent nothing: the code is still free to register
        Assert.Contains("Registration successful", await phone.RunAsync(new[] { "tap SIGNUP" }.Concat(SignUpRavi).ToArray()));
    }
}

public class PasswordTests
{
    [Fact]
    public async Task ForgottenPasswordIsMailedAndItsTemporarySetsANewOne()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync("tap Forgot Password", "type Client Code = CL1001", "tap SUBMIT",
            "type Client Code = CL1001", "type Password = {temporary}", "type New Password = new@123",
            "type Confirm Password = new@123", "tap SUBMIT", "type Client Code = CL1001", "type Password = new@123", "tap LOGIN");
        Assert.Matches("MAIL to asha.verma@example.com: your temporary password is [0-9A-F]{8}", phone.Mail.ToString());
        Assert.Contains("ALERT Callevex: A temporary password has been mailed to you.\n=== ReSetPasswordPage ===", output);
        Assert.Contains("ALERT Callevex: Password changed. Please login.", output);
        Assert.StartsWith("=== CustomerHomePage ===", Phone.Screen(output));
    }

    [Fact]
    public async Task ForgotPasswordNeedsARegisteredClientCode()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync("tap Forgot Password", "tap SUBMIT", "type Client Code = CL1002", "tap SUBMIT", "tap SIGNUP");
        Assert.Contains("ALERT Callevex: Please enter Client Code.", output);
        Assert.Contains("ALERT Callevex: This Client Code is not registered.", output);
        Assert.StartsWith("=== ResistrationPage ===", Phone.Screen(output));
        Assert.Empty(phone.Mail.ToString());
    }

    [Fact]
    public async Task CurrentPasswordSetsANewOneAndTheOldOneStopsWorking()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync("tap Forgot Password", "type Client Code = CL1001", "tap SUBMIT",
            "type Client Code = CL1001", "type Password = asha@123", "type New Password = new@123",
            "type Confirm Password = new@123", "tap SUBMIT", "type Client Code = CL1001", "type Password = asha@123", "tap LOGIN",
            "type Password = new@123", "tap LOGIN");
        Assert.Contains("ALERT Callevex: Password changed. Please login.", output);
        Assert.Contains("> tap LOGIN\nALERT Callevex: Invalid Client Code or Password.\n=== LoginPage ===", output);
        Assert.StartsWith("=== CustomerHomePage ===", Phone.Screen(output));
    }

    [Fact]
    public async Task ResetRefusesAnEmptyFieldUnequalPasswordsAndAWrongPassword()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync("tap Forgot Password", "type Client Code = CL1001", "tap SUBMIT",
            "type Client Code = CL1001", "type Password = wrong", "type New Password = new@123", "tap SUBMIT",
            "type Confirm Password = other", "tap SUBMIT",
            "type Confirm Password = new@123", "tap SUBMIT", "tap LOGIN");
        Assert.Contains("ALERT Callevex: Please fill in every field.", output);
        Assert.Contains("ALERT Callevex: New Password and Confirm Password do not match.", output);
        Assert.Contains("ALERT Callevex: Client Code or Password is wrong.", output);
        Assert.StartsWith("=== LoginPage ===", Phone.Screen(output));
    }
}

public class StartCheckTests
{
    [Fact]
    public async Task NewerVersionCodeRefusesLoginWithItsMessage()
    {
        // changeData edits the data before it is written to the server's data file, so /config
        // returns a ForceUpdate VersionCode of 2. The test expects the app to treat this as newer
        // than itself and refuse to log in.
        await using var phone = await Phone.StartAsync(data => data["Config"]!["BuildUpdate"]!["ForceUpdate"]!["VersionCode"] = 2);
        var output = await phone.RunAsync(Phone.Login);
        Assert.Contains("ALERT Callevex: A new version of Callevex is out. Please update the app to go on.", output);
        Assert.StartsWith("=== LoginPage ===", Phone.Screen(output));
    }

    [Fact]
    public async Task HostNameOfTheConfigTakesEveryLaterCall()
    {
        await using var phone = await Phone.StartAsync(data => data["Config"]!["AppConfig"]!["HostName"] = "http://127.0.0.1:9/");
        var output = await phone.RunAsync(Phone.Login);
        Assert.Contains("ALERT Callevex: The server cannot be reached. Please try again later.", output);
        Assert.StartsWith("=== LoginPage ===", Phone.Screen(output));
    }
}
