using System;
using System.Collections.Immutable;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for writing developer settings.
/// </summary>
public interface ISetDeveloperOptions
{
    /// <summary>
    /// Optional query parameters to add to the URL pointing to the translator browser when showing the app.
    /// </summary>
    ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters { set; }

    /// <summary>
    /// Optional query parameters to add to the URL pointing to the Write browser when showing the app.
    /// </summary>
    public ImmutableList<Tuple<string, string>> WriteUrlQueryParameters { set; }

    /// <summary>
    /// Optional query parameters to add to the URL pointing to the document translation browser when showing the app.
    /// </summary>
    public ImmutableList<Tuple<string, string>> DocTransUrlQueryParameters { set; }

    /// <summary>
    /// Whether grpc debug logging should be activated.
    /// </summary>
    bool GrpcDebugLogging { set; }

    /// <summary>
    /// Whether activity debug logging should be activated.
    /// </summary>
    public bool ActivityDebugLogging { set; }

    /// <summary>
    /// The route of the beta channel.
    /// </summary>
    string? BetaChannelRoute { set; }

    /// <summary>
    /// For development only: URL of the JIRA instance to use for bug reports.
    /// </summary>
    public string? JiraRoute { set; }

    /// <summary>
    /// The cookie value to apply for testing appliaction authentication state on start.
    /// </summary>
    public string? TestBrowserAuthentication { set; }

    /// <summary>
    /// The value to use for the X-Deepl-Options header
    /// </summary>
    public string? XDeepLOptions { set; }

    /// <summary>
    /// The minimum number of translation history items to display; 0 disables early-load
    /// </summary>
    public int TranslationHistoryMinItemCount { set; }

    /// <summary>
    /// The interval at which the session ID is updated.
    /// </summary>
    public TimeSpan SessionIdUpdateInterval { set; }
    
    /// <summary>
    /// The maximum character limit for Quick Translate that also triggeres Pro features.
    /// </summary>
    public int QuickTranslateProMaxCharacterCount { set; }

    /// <summary>
    /// The maximum character limit for Quick Write that also triggeres Pro features.
    /// </summary>
    public int QuickWriteProMaxCharacterCount { set; }

    /// <summary>
    /// True if the internal browser should be used for OIDC authentication, false otherwise.
    /// </summary>
    public bool UseInternalBrowserForOidc { set; }
    
    /// <summary>
    /// CEF error simulation for testing noMachine behavior.
    /// </summary>
    public bool SimulateCefError { set; }
}
