namespace Callevex.Tests;

public class ProviderTests
{
    [Fact]
    public async Task FooterItemsShowTheProvidersOfTheirType()
    {
        await using var phone = await Phone.StartAsync();
        // Each slice runs from one echoed tap to the next, so it holds only the page that tap
        // opened; Phone.Screen gives the last page.
        var output = await phone.RunAsync(Phone.Login.Concat(new[] { "tap PHARMACY", "tap DOCTORS", "tap EMERGENCY" }).ToArray());
        var pharmacy = output[output.IndexOf("> tap PHARMACY")..output.IndexOf("> tap DOCTORS")];
        Assert.Contains("Pharmacy Details\nimage powerOff.png [tap]\nWellCare Pharmacy\nrow 1\n  Pharmacy Name\n  WellCare Pharmacy\n  Address\n  18 Station Road\n", pharmacy);
        Assert.DoesNotContain("row 2", pharmacy);
        var doctors = output[output.IndexOf("> tap DOCTORS")..output.IndexOf("> tap EMERGENCY")];
        Assert.Contains("Doctor Details\nimage powerOff.png [tap]\nDr. Sameer Joshi\nrow 1\n  Doctor Name\n  Dr. Sameer Joshi\n", doctors);
        var hospitals = Phone.Screen(output);
        Assert.Contains("Hospital Details\nimage powerOff.png [tap]\nCity Care Hospital\nrow 1\n  Hospital Name\n  City Care Hospital\n", hospitals);
        Assert.Contains("row 2\n  Hospital Name\n  Lakeside Multispeciality\n", hospitals);
    }

    [Fact]
    public async Task GaragesShowTheirNetworkAndACardEach()
    {
        await using var phone = await Phone.StartAsync();
        var screen = Phone.Screen(await phone.RunAsync(Phone.Login.Concat(new[] { "tap GARAGES" }).ToArray()));
        Assert.StartsWith("=== MotorGaragePage ===", screen);
        // The line after the heading names the garage network, not a single garage; each garage
        // then gets a numbered card.
        Assert.Contains("Garage Details\nimage powerOff.png [tap]\nSunrise Network Garages\n", screen);
        Assert.Contains("row 1\n  Garage Name\n  Speedfix Motors\n", screen);
        Assert.Contains("row 2\n  Garage Name\n  AutoCare Body Shop\n", screen);
    }
}
