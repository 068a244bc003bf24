/*
 * Follows an entity's POLICY button through its policy list, a policy's details, its members and
 * their benefits, and a document upload. It also covers the header's notification, back, home and
 * log-out images. Output is cut between the echoed "> " steps to check the page each step printed.
 */
namespace Callevex.Tests;

public class PolicyTests
{
    [Fact]
    public async Task PolicyListOfAnEntityOpensEachPolicysCardAgainAfterBack()
    {
        await using var phone = await Phone.StartAsync();
        // POLICY #2 opens the second entity's list. After back, that same list must still open
        // HP-1002.
        var output = await phone.RunAsync(Phone.Login.Concat(new[] { "tap POLICY #2", "tap MP-2001", "back", "tap HP-1002" }).ToArray());
        var list = output[output.IndexOf("=== PolicyListPage ===")..output.IndexOf("> tap MP-2001")];
        Assert.Contains("Sunrise General Insurance\n", list);
        Assert.Contains("View Details\n", list);
        Assert.Contains("  image MotorRiskMotor.png [tap]\n  Private Car Motor Package [tap]\n  MP-2001 [tap]", list);
        Assert.Contains("  image hospitalNEW.png [tap]\n  Individual Health Care [tap]\n  HP-1002 [tap]", list);
        Assert.Contains("button UPDATE CLIENT DETAIL", list);
        var vehicle = output[output.IndexOf("> tap MP-2001")..output.IndexOf("> back")];
        Assert.Contains("Vehicle Details [tap]", vehicle);
        Assert.Contains("MH12AB1234 [tap]", vehicle);
        Assert.DoesNotContain("View Member Detail", vehicle);
        var health = Phone.Screen(output);
        Assert.StartsWith("=== PolicyDetails ===", health);
        Assert.Contains("View Member Detail [tap]", health);
        Assert.Contains("HP-1002 [tap]\n  Policy Period [tap]\n  01/01/2026 - 31/12/2026", health);
        Assert.Contains("button Upload doc", health);
    }

    [Fact]
    public async Task MemberDetailListsThePolicysMembersAndAMembersBenefits()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(Phone.Login.Concat(new[] { "tap POLICY", "tap HP-1001", "tap View Member Detail", "tap Mira Verma" }).ToArray());
        var members = output[output.IndexOf("=== MemberDetail ===")..output.IndexOf("> tap Mira Verma")];
        Assert.Contains("Members of HP-1001", members);
        Assert.Contains("Asha Verma [tap]", members);
        Assert.Contains("Karan Verma [tap]", members);
        Assert.Contains("Mira Verma [tap]\n  Relation [tap]\n  Daughter [tap]", members);
        Assert.Contains("Cover Name\nChild Care\nCover Limit\n200000\nBalance Limit\n188000\n", Phone.Screen(output));
    }

    [Fact]
    public async Task UploadSendsThePickedFileToThePolicyAndACancelledPickSendsNothing()
    {
        await using var phone = await Phone.StartAsync();
        // The picked file sits in the test's temporary folder beside Uploads, so disposing the
        // Phone deletes it along with the uploads.
        var document = Path.Combine(Path.GetDirectoryName(phone.Uploads)!, "claim-form.txt");
        File.WriteAllText(document, "claim form");
        // The empty step answers the file prompt with nothing, which cancels the pick; the second
        // pick gives the file's full path.
        var output = await phone.RunAsync(Phone.Login.Concat(new[] { "tap POLICY", "tap HP-1001", "tap Upload doc", "", "tap Upload doc", document }).ToArray());
        Assert.Contains("PICK FILE: a path, or an empty line to cancel\n> \n=== PolicyDetails ===", output);
        Assert.Contains("ALERT Callevex: Document uploaded.", output);
        Assert.Equal("claim form", File.ReadAllText(Path.Combine(phone.Uploads, "HP-1001", Path.GetFileName(document))));
        Assert.Single(Directory.GetFiles(Path.Combine(phone.Uploads, "HP-1001")));
    }

    [Fact]
    public async Task HeaderShowsNotificationsAndLogsOutOnlyOnYes()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(Phone.Login.Concat(new[]
        {
            "tap POLICY", "tap Notification_Bell.png", "tap powerOff.png", "No", "tap powerOff.png", "Yes", "tap LOGIN"
        }).ToArray());
        // The bell shows all of the client's notifications in one alert, one per line, and the app
        // stays on the page where it was tapped.
        Assert.Contains("ALERT Callevex: Policy HP-1001 renews on 31/03/2027.\nClaim on MP-2001 is under survey.\n=== PolicyListPage ===", output);
        Assert.Contains("> No\n=== PolicyListPage ===", output);
        // the logged-out client's password is gone: LOGIN alone does not log it in again
        Assert.Contains("> tap LOGIN\nALERT Callevex: Please enter Client Code and Password.", output);
        Assert.StartsWith("=== LoginPage ===", Phone.Screen(output));

        // A second run on the same server logs in a client that the test expects to have no
        // notifications.
        output = await phone.RunAsync("type Client Code = CL1003", "type Password = neha@123", "tap LOGIN", "tap Notification_Bell.png");
        Assert.Contains("ALERT Callevex: No new notifications", output);
    }

    [Fact]
    public async Task BackReturnsAPageAndHomeReturnsToTheEntities()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(Phone.Login.Concat(new[]
        {
            "tap POLICY", "tap HP-1001", "tap View Member Detail", "tap Back_Arrow.png", "tap View Member Detail", "tap Asha Verma", "tap Home"
        }).ToArray());
        // The back arrow on MemberDetail returns one page, to PolicyDetails. Home, tapped deeper,
        // goes straight to the entity list.
        Assert.Contains("> tap Back_Arrow.png\n=== PolicyDetails ===", output);
        Assert.StartsWith("=== CustomerHomePage ===", Phone.Screen(output));
    }
}
