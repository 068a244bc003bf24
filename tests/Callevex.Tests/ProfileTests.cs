namespace Callevex.Tests;

public class ProfileTests
{
    /// <summary>
    /// Logs in, then opens the first entity's policies and then the form.
    /// </summary>
    private static readonly string[] OpenProfile = Phone.Login.Concat(new[] { "tap POLICY", "tap UPDATE CLIENT DETAIL" }).ToArray();

    [Fact]
    public async Task ClientDetailsLoadAndAChangeIsSavedForTheNextVisit()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenProfile.Concat(new[] { "tap Mrs.", "type First Name = Asha R", "tap SUBMIT", "back", "tap UPDATE CLIENT DETAIL" }).ToArray());
        var loaded = output[output.IndexOf("=== ProfilePage ===")..output.IndexOf("> tap Mrs.")];
        Assert.Contains("checkbox [ ] Mr. [tap]\ncheckbox [x] Ms. [tap]\ncheckbox [ ] Mrs. [tap]\n", loaded);
        Assert.Contains("entry First Name = Asha\nentry Last Name = Verma\nentry Email = asha.verma@example.com\nentry Mobile No = 9800000001\nentry Address = 12 Lake Road, Pune\n", loaded);
        Assert.Contains("ALERT Callevex: Client details updated.", output);
        var reopened = Phone.Screen(output);
        Assert.Contains("checkbox [ ] Mr. [tap]\ncheckbox [ ] Ms. [tap]\ncheckbox [x] Mrs. [tap]\n", reopened);
        Assert.Contains("entry First Name = Asha R\n", reopened);
    }

    [Fact]
    public async Task TitlesExcludeEachOtherAndATapUnticksTheTickedOne()
    {
        await using var phone = await Phone.StartAsync();
        // The first tap moves the tick from Ms. to Mr.; the second unticks Mr., leaving no title
        // chosen.
        var output = await phone.RunAsync(OpenProfile.Concat(new[] { "tap Mr.", "tap Mr." }).ToArray());
        Assert.Contains("> tap Mr.\n=== ProfilePage ===\nimage Back_Arrow.png [tap]\nimage Notification_Bell.png [tap]\nimage powerOff.png [tap]\ncheckbox [x] Mr. [tap]\ncheckbox [ ] Ms. [tap]\ncheckbox [ ] Mrs. [tap]\n", output);
        Assert.Contains("checkbox [ ] Mr. [tap]\ncheckbox [ ] Ms. [tap]\ncheckbox [ ] Mrs. [tap]\n", Phone.Screen(output));
    }

    [Fact]
    public async Task EmptyFirstNameAlertsAndSavesNothing()
    {
        await using var phone = await Phone.StartAsync();
        // Last Name is changed too, so its old value on reopening shows the empty First Name
        // stopped the whole submit.
        var output = await phone.RunAsync(OpenProfile.Concat(new[] { "type Last Name = Rao", "type First Name =", "tap SUBMIT", "back", "tap UPDATE CLIENT DETAIL" }).ToArray());
        Assert.Contains("ALERT Callevex: Please enter First Name.", output);
        Assert.Contains("entry First Name = Asha\nentry Last Name = Verma\n", Phone.Screen(output));
    }
}
