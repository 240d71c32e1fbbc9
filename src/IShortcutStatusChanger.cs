using System;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Handles changing a shortcut status
/// </summary>
public interface IShortcutStatusChanger
{
    /// <summary>
    /// Expoes an observable that is triggered on every shortcut status change
    /// </summary>
    IObservable<bool> ObserveChanges { get; }

    /// <summary>
    /// True if the shortcut status is active, false otherwise
    /// </summary>
    bool IsShortcutEnabled { get; set; }
}
