using System;
using System.Collections.Immutable;
using System.Globalization;
using DeepL.Models.DocTrans;
using DeepL.Models.Theming;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving instance preference settings.
/// </summary>
public interface IInstancePreferencesHandling
{
    /// <summary>
    /// Preferred languages for screen capture.
    /// </summary>
    CultureInfo[] ScreenCaptureLanguages { get; set; }

    /// <summary>
    /// Determines the strategy of file saving
    /// </summary>
    DocTransSaveFolderStrategy DocTransSaveFolderStrategy { get; set; }

    /// <summary>
    /// Custom docx save Folder
    /// </summary>
    string DocTransSaveFolder { get; set; }

    /// <summary>
    /// Last selected folder in the open file dialog
    /// </summary>
    string DocTransLastSelectedFolder { get; set; }

    #region Theming
    /// <summary>
    /// The theme the user has selected to be applied to the application.
    /// </summary>
    UiTheme UserUiTheme { get; set; }
    #endregion Theming

    #region Suggested Target Languages
    /// <summary>
    /// Exposes an observable that is triggered on every change in target language suggestion change.
    /// </summary>
    IObservable<CultureInfo[]> ObserveSuggestedTargetLanguagesForComprehensionChanges { get; }

    /// <summary>
    /// The suggested target languages for comprehension.
    /// </summary>
    CultureInfo[] SuggestedTargetLanguagesForComprehension { get; set; }
    #endregion

    #region Shortcut Action

    /// <summary>
    /// Determines whether to shortcut should open the mini deepl or just the app.
    /// </summary>
    bool UseMiniDeepLOnShortcut { get; set; }

    /// <summary>
    /// True if we should ignore empty shortcut and activate maindeepl
    /// </summary>
    bool ShouldIgnoreEmptyShortcut { get; set; }

    /// <summary>
    /// True if the shortcut should open the app, false if open the mini window instead
    /// </summary>
    public bool UseAppOnShortcut { get; set; }

    #endregion

    #region Image Translation

    /// <summary>
    /// The source language of the last visit to the image translation page 
    /// </summary>
    string ImageTranslationLastSourceLanguage { get; set; }

    #endregion

    #region Image Translation

    /// <summary>
    /// The target language of the last visit to the image translation page 
    /// </summary>
    string ImageTranslationLastTargetLanguage { get; set; }

    #endregion

    #region Assistant

    /// <summary>
    /// True if the assistant is enabled, false otherwise
    /// </summary>
    public bool UseAssistant { get; set; }

    /// <summary>
    /// Exposes an observable that is triggered on every change in the assistant use.
    /// </summary>
    public IObservable<bool> ObserveAssistantChanges { get; }

    #endregion

    #region Ui Language

    /// <summary>
    /// The selected UI language
    /// </summary>
    CultureInfo SelectedUiLanguage { get; set; }

    #endregion
}
