/*
 * Declares the contracts of the options layer: a recorded pair of versions across an update, the
 * persisted sign-in input, a blacklist of processes, saved document translations, user
 * preferences, proxy settings, and migration events. Change notifications use IObservable<Unit>,
 * which signals only that something changed; subscribers re-read the properties to get the new
 * values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive;
using System.Threading.Tasks;
using DeepL.Models.DocTrans;
using DeepL.Models.DocumentTranslation;
using DeepL.Models.DocumentTranslation.Formality;
using DeepL.Models.DocumentTranslation.Pdf;
using DeepL.Utilities;
using DeepL.Utilities.Native;

namespace DeepL.Models.OptionsHandling
{
    public interface IAppConfigurationHandling
    {
        void SaveUpdatedVersion(Version from, Version to);
        (Version? from, Version? to) GetAndClearUpdatedVersions();
    }

    public interface IPersistedInput
    {
        string SsoIdentityProvider { get; set; }
    }

    public interface IPersistedInputHandling
    {
        string SsoIdentityProvider { get; }
        /// <summary>
        /// PersistedInput calls this from its setter and passes itself, so implementations read the
        /// current value back from the argument.
        /// </summary>
        void Persist(IPersistedInput persistedInput);
    }

    public interface IProcessBlacklistHandling
    {
        IReadOnlyList<ProcessInfo> ProcessBlacklist { get; }
        bool IsProcessBlacklisted(ProcessInfo processInfo);
        bool AddProcessToBlacklist(ProcessInfo processInfo);
        bool RemoveProcessToBlacklist(ProcessInfo processInfo);
        void ClearBlacklist();
    }

    public interface ISavedDocumentTranslationsHandling
    {
        Task<List<SavedDocumentTranslation>> LoadSavedDocumentsAsync();
        Task SaveDocumentsAsync(List<SavedDocumentTranslation> documents);
    }

    public interface IUserPreferencesHandling
    {
        /// <summary>
        /// QuickyWidth and QuickyHeight have only getters, so this method is the one way in this
        /// interface to change the size, and both dimensions change together.
        /// </summary>
        void SetQuickySize(double width, double height);
        /// <summary>
        /// The Unit payload carries no data; handlers must read CustomShortcutKey and
        /// IsCustomShortcutKeyEnabled themselves.
        /// </summary>
        IObservable<Unit> ObserveCustomShortcutKeyChanges { get; }
        IObservable<Unit> ObserveQuickyChanges { get; }
        IObservable<Unit> ObserveScreenCaptureChanges { get; }
        Key? CustomShortcutKey { get; set; }
        bool IsCustomShortcutKeyEnabled { get; set; }
        bool ExitFromMenuWithoutPrompt { get; set; }
        Key QuickyKey { get; set; }
        bool IsQuickyEnabled { get; set; }
        double QuickyWidth { get; }
        double QuickyHeight { get; }
        string QuickyLastTargetLanguage { get; set; }
        Key ScreenCaptureKey { get; set; }
        bool IsScreenCaptureEnabled { get; set; }
        CultureInfo[] ScreenCaptureLanguages { get; set; }
        DocTransSaveFolderStrategy DocTransSaveFolderStrategy { get; set; }
        string DocTransSaveFolder { get; set; }
        string DocTransLastSelectedFolder { get; set; }
        string DocTransLastTargetLanguage { get; set; }
        string[] RecentlyUsedDocTransTargetLanguages { get; set; }
        DocTransFormality DocTransLastFormality { get; set; }
        Guid? DocTransLastGlossary { get; set; }
        PdfTranslateStrategy PdfTranslateStrategy { get; set; }
    }

    public interface IUserProxyHandling
    {
        IObservable<Unit> ObserveChange { get; }
        bool UseProxy { get; set; }
        ProxyProtocolScheme ProtocolScheme { get; set; }
        string Host { get; set; }
        /// <summary>
        /// Port is a plain int with no range limit here; AreSettingsApplyable rejects values
        /// outside the valid IPEndPoint range.
        /// </summary>
        int Port { get; set; }
    }

    public interface IMigrationEventsObservation
    {
        /// <summary>
        /// The read side of migration events is kept apart from the write side in
        /// IMigrationEventsReporting, so a consumer can receive one without the other.
        /// </summary>
        IObservable<MigrationEvent> ObserveMigrationEvents { get; }
    }

    public interface IMigrationEventsReporting
    {
        void ReportMigrationEvent(MigrationEvent migrationEvent);
    }
}
