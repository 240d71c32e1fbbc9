/*
 * Turns IUserProxyHandling settings into an address string and decides whether those settings are
 * complete enough to use. AreSettingsApplyable returns false at the first check that fails and
 * runs the URI parse only after the cheaper checks pass.
 */
namespace DeepL.Models.OptionsHandling
{
    public static class UserProxyHandlingExtension
    {
        public static string BuildProxyServerString(this IUserProxyHandling handling, bool includeScheme)
        {
            var scheme = includeScheme
                    ? handling.ProtocolScheme.ToProtocolSchemeString()
                    : string.Empty;
            return $"{scheme}{handling.Host}:{handling.Port}";
        }


        public static bool AreSettingsApplyable(this IUserProxyHandling handling)
        {
            if (!handling.UseProxy)
            {
                return false;
            }
            else if (string.IsNullOrWhiteSpace(handling.Host))
            {
                return false;
            }
            else if (handling.Port < System.Net.IPEndPoint.MinPort || handling.Port > System.Net.IPEndPoint.MaxPort)
            {
                return false;
            }
            else if (!System.Uri.TryCreate(handling.BuildProxyServerString(true), System.UriKind.RelativeOrAbsolute, out _))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Identifies the protocol scheme to use for proxy requests.
    /// </summary>
    public enum ProxyProtocolScheme
    {
        Http,
        Https
    }
}
