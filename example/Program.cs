using System;
using DeepL.Models.OptionsHandling;

// Usage: <settings file> [host port]. Given a host and port, stores an HTTPS proxy; then prints
// what is stored as a proxy server string and whether it can be applied.
using var options = new Options(args[0]);
if (args.Length >= 3)
{
    options.UseProxy = true;
    options.ProtocolScheme = ProxyProtocolScheme.Https;
    options.Host = args[1];
    options.Port = int.Parse(args[2]);
}

Console.WriteLine(options.BuildProxyServerString(true));
Console.WriteLine(options.AreSettingsApplyable());
