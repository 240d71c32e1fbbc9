using System;
using System.Reactive.Disposables;

namespace DeepL.Utilities.Extensions;

/// <summary>
/// Extensions that tie the lifetime of a disposable to another owner.
/// </summary>
public static class DisposableExtensions
{
    /// <summary>
    /// Adds the disposable to the given composite disposable, which disposes it later, and returns it.
    /// </summary>
    public static T DisposeLaterBy<T>(this T disposable, CompositeDisposable compositeDisposable)
        where T : IDisposable
    {
        compositeDisposable.Add(disposable);
        return disposable;
    }
}
