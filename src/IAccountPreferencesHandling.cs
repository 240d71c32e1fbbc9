using System;
using System.Reactive;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving account preference settings.
/// </summary>
public interface IAccountPreferencesHandling
{
    /// <summary>
    /// Exposes an observable that is triggered on every account change
    /// </summary>
    IObservable<Unit> ObserveAccountChanges { get; }

    /// <summary>
    /// True if the inactive subscription window has already been shown, false otherwise
    /// </summary>
    bool HasInactiveSubscriptionWindowBeenShown { get; set; }

    /// <summary>
    /// The id of the last active glossary
    /// </summary>
    Guid ActiveGlossaryId { get; set; }
}
