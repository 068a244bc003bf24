/*
 * Follows an entity's CLAIMS button to its policy list and a policy's claims. It checks that a
 * motor policy and a health policy each get their own claim card, and that a policy without claims
 * says so.
 */
namespace Callevex.Tests;

public class ClaimTests
{
    [Fact]
    public async Task ClaimsOfAHealthAndOfAMotorPolicyShowTheirOwnCards()
    {
        await using var phone = await Phone.StartAsync();
        // #2 picks the second entity's CLAIMS button, and two backs return to the entity list.
        // Each slice between echoed steps holds the page one tap printed.
        var output = await phone.RunAsync(Phone.Login.Concat(new[] { "tap CLAIMS #2", "tap MP-2001", "back", "back", "tap CLAIMS", "tap HP-1001" }).ToArray());
        var list = output[output.IndexOf("=== PolicyListPage ===")..output.IndexOf("> tap MP-2001")];
        Assert.Contains("View Claims\n", list);
        Assert.DoesNotContain("UPDATE CLIENT DETAIL", list);
        var motor = output[output.IndexOf("> tap MP-2001")..output.IndexOf("> back")];
        Assert.Contains("Resistration No\n  MH12AB1234\n", motor);
        Assert.Contains("Status  \n  Survey Pending\n", motor);
        var health = Phone.Screen(output);
        Assert.StartsWith("=== HealthClaimPage ===", health);
        Assert.Contains("row 2\n  Claim Detail\n  Product Name\n  Family Health Shield\n  Claim Type Name\n  Reimbursement\n", health);
        Assert.DoesNotContain("Resistration No", health);
        Assert.DoesNotContain("No Claim found!", health);
    }

    [Fact]
    public async Task PolicyWithoutClaimsSaysSo()
    {
        await using var phone = await Phone.StartAsync();
        var screen = Phone.Screen(await phone.RunAsync(Phone.Login.Concat(new[] { "tap CLAIMS #2", "tap HP-1002" }).ToArray()));
        Assert.Contains("No Claim found!", screen);
        Assert.DoesNotContain("row 1", screen);
    }
}
