/*
 * Checks that the scheme extension maps Http and Https to prefixes ending in "://" and throws
 * ArgumentException for an unknown value.
 */
using System;
using DeepL.Models.OptionsHandling;
using Xunit;

namespace OptionsHandling.Tests;

public class ProxyProtocolSchemeExtensionsTests
{
    [Fact]
    public void ToProtocolSchemeString_GivesEachSchemeWithSeparator_AndRefusesUnknownValues()
    {
        Assert.Equal("http://", ProxyProtocolScheme.Http.ToProtocolSchemeString());
        Assert.Equal("https://", ProxyProtocolScheme.Https.ToProtocolSchemeString());
        // A plain integer cast to the enum reaches the extension's rejection path.
        Assert.Throws<ArgumentException>(() => ((ProxyProtocolScheme)2).ToProtocolSchemeString());
    }
}
