/*
 * Defines option migration events and an internal hub that stores them in a ReplaySubject with no
 * buffer limit. Because of this, a subscriber gets every event reported before it subscribed, then
 * every later one.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Utilities.Extensions;

namespace DeepL.Models.OptionsHandling
{
    public abstract class MigrationEvent { }

    public enum OptionMigrationReason
    {
        UnsupportedShortcutResetToDefault,
    }

    public class OptionMigrationEvent : MigrationEvent
    {
        public OptionMigrationEvent(OptionMigrationReason reason) => Reason = reason;
        public OptionMigrationReason Reason { get; }
    }

    internal class MigrationEvents : IMigrationEvents
    {
        readonly ReplaySubject<MigrationEvent> migrationEvents = new();

        public MigrationEvents(CompositeDisposable compositeDisposable) => migrationEvents.DisposeLaterBy(compositeDisposable);

        /// <summary>
        /// AsObservable hides the subject, so subscribers cannot push events or complete the
        /// stream; only ReportMigrationEvent feeds it.
        /// </summary>
        public System.IObservable<MigrationEvent> ObserveMigrationEvents => migrationEvents.AsObservable();
        public void ReportMigrationEvent(MigrationEvent migrationEvent) => migrationEvents.OnNext(migrationEvent);
    }
}
