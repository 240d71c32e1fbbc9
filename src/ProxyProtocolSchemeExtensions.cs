using System;

namespace DeepL.Models.OptionsHandling
{
    public static class ProxyProtocolSchemeExtensions
    {
        public static string ToProtocolSchemeString(this ProxyProtocolScheme scheme)
        {
            switch (scheme)
            {
                case ProxyProtocolScheme.Http:
                    return "http://";
                case ProxyProtocolScheme.Https:
                    return "https://";
            }

			// Any value outside the two named members, such as an integer cast to the enum,
			// reaches this throw.
			throw new ArgumentException($"{nameof(ProxyProtocolScheme)} '{scheme}' is unknown");
        }
    }
}
