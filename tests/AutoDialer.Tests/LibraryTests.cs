using System;
using LorriNor.Library.CommonEntities;
using LorriNor.Library.PhoneNumbers;
using LorriNor.Library.ProviderManagement;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void ProviderManagerHandsOutOneLinePerCapacityUntilNoneIsFree()
    {
        ProviderManager manager = new ProviderManager();
        ProviderInfo info = new ProviderInfo("sip.example", "alice", new Credential("alice", "secret", "*"));
        manager.Update(new[] { new ProviderProfile(info, 2), null });

        ProviderInfo first = manager.GetProviderInfo();
        ProviderInfo second = manager.GetProviderInfo();
        Assert.NotNull(first);
        Assert.NotNull(second);
        Assert.NotSame(first, second);
        Assert.NotSame(info.Credential, first.Credential);
        Assert.Equal("secret", first.Credential.Password);
        Assert.Null(manager.GetProviderInfo());

        manager.ReleaseProviderInfo(first);
        Assert.Same(first, manager.GetProviderInfo());

        manager.Update(null);
        Assert.Null(manager.GetProviderInfo());
    }

    [Theory]
    [InlineData("(555) 123-4567", "", "5551234567")]
    [InlineData("1-800-FLOWERS", "9", "918003569377")]
    [InlineData("+44 20 7946.0958", null, "+442079460958")]
    [InlineData("*72#", "", "*72#")]
    public void NormalizePhoneNumberKeepsDialableCharacters(string number, string prefix, string expected)
    {
        Assert.Equal(expected, PhoneNumberUtils.NormalizePhoneNumber(number, prefix));
    }

    [Fact]
    public void NormalizePhoneNumberRefusesABlankNumber()
    {
        Assert.Throws<ArgumentException>(() => PhoneNumberUtils.NormalizePhoneNumber("   "));
        Assert.Throws<ArgumentNullException>(() => PhoneNumberUtils.NormalizePhoneNumber(null));
    }
}
