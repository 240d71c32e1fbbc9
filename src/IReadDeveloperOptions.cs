using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reactive;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for reading developer settings.
/// </summary>
public interface IReadDeveloperOptions
{
    /// <summary>
    /// Exposes an observable that is triggered on every developer option change
    /// </summary>
    IObservable<Unit> ObserveChanges { get; }

    /// <summary>
    /// Optional query parameters to add to the URL pointing to the translator browser when showing the app.
    /// </summary>
    ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters { get; }

    /// <summary>
    /// Optional query parameters to add to the URL pointing to the write browser when showing the app.
    /// </summary>
    public ImmutableList<Tuple<string, string>> WriteUrlQueryParameters { get; }

    /// <summary>
    /// Optional query parameters to add to the URL pointing to the document translation browser when showing the app.
    /// </summary>
    public ImmutableList<Tuple<string, string>> DocTransUrlQueryParameters { get; }

    /// <summary>
    /// Whether grpc debug logging should be activated.
    /// </summary>
    bool GrpcDebugLogging { get; }

    /// <summary>
    /// Whether activity debug logging should be activated.
    /// </summary>
    public bool ActivityDebugLogging { get; }

    /// <summary>
    /// The route of the beta channel.
    /// </summary>
    string? BetaChannelRoute { get; }

    /// <summary>
    /// For development only: URL of the JIRA instance to use for bug reports.
    /// </summary>
    public string? JiraRoute { get; }

    /// <summary>
    /// The cookie value to apply for testing appliaction authentication state on start.
    /// </summary>
    public string? TestBrowserAuthentication { get; }

    /// <summary>
    /// The value to use for the X-Deepl-Options header
    /// </summary>
    public string? XDeepLOptions { get; }

    /// <summary>
    /// The minimum number of translation history items to display; 0 disables early-load
    /// </summary>
    public int TranslationHistoryMinItemCount { get; }

    /// <summary>
    /// The interval at which the session ID is updated.
    /// </summary>
    public TimeSpan SessionIdUpdateInterval { get; }

    /// <summary>
    /// The maximum character limit for Quick Translate that also triggeres Pro features.
    /// </summary>
    public int QuickTranslateProMaxCharacterCount { get; }

    /// <summary>
    /// The maximum character limit for Quick Write that also triggeres Pro features.
    /// </summary>
    public int QuickWriteProMaxCharacterCount { get; }

    /// <summary>
    /// True if the internal browser should be used for OIDC authentication, false otherwise.
    /// </summary>
    public bool UseInternalBrowserForOidc { get; }
    
    /// <summary>
    /// CEF error simulation for testing noMachine behavior.
    /// </summary>
    public bool SimulateCefError { get; }
    
    /// <summary>
    /// All currently pinned feature gates and their values.
    /// Gate ID is the dictionary key, pinned boolean value is the dictionary value.
    /// </summary>
    IReadOnlyDictionary<string, bool> FeatureGatePins { get; }
}
