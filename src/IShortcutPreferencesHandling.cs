using System;
using System.Reactive;
using DeepL.Utilities.Native;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving shortcut preference settings.
/// </summary>
public interface IShortcutPreferencesHandling
{
    /// <summary>
    /// Exposes an observable that is triggered on every screen capture shortcut change
    /// </summary>
    IObservable<Unit> ObserveScreenCaptureChanges { get; }

    /// <summary>
    /// Exposes an observable that is triggered on every rewrite text shortcut change
    /// </summary>
    IObservable<Unit> ObserveRewriteTextChanges { get; }

    /// <summary>
    /// True if the selected screen capture shortcut is the default, false otherwise
    /// </summary>
    bool IsDefaultScreenCaptureShortcut { get; }

    /// <summary>
    /// The user defined screen capture shortcut
    /// </summary>
    ShortcutKey ScreenCaptureKey { get; set; }

    /// <summary>
    /// True if the screen capture shortcut is active, false otherwise
    /// </summary>
    bool IsScreenCaptureEnabled { get; set; }

    /// <summary>
    /// True if the selected rewrite text shortcut is the default, false otherwise
    /// </summary>
    bool IsDefaultRewriteShortcut { get; }

    /// <summary>
    /// The user defined rewrite text shortcut
    /// </summary>
    ShortcutKey RewriteTextKey { get; set; }

    /// <summary>
    /// True if the rewrite text shortcut is active, false otherwise
    /// </summary>
    bool IsRewriteTextEnabled { get; set; }

    /// <summary>
    /// Exposes an observable that is triggered on every change in custom shortcut key
    /// </summary>
    IObservable<Unit> ObserveCustomShortcutKeyChanges { get; }

    /// <summary>
    /// The user defined translation text shortcut
    /// </summary>
    ShortcutKey TranslateTextCustomKey { get; set; }

    /// <summary>
    /// True if the translation text shortcut is active, false otherwise
    /// </summary>
    bool IsCustomTranslateTextKeyEnabled { get; set; }
}
