using System;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving dialog settings.
/// </summary>
public interface IDialogConfigurationHandling
{
    /// <summary>
    /// True if there was an extra application configuration call caused by shortcuts, false otherwise
    /// </summary>
    bool IsManualFirstStart { get; set; }

    /// <summary>
    /// True, if the onboarding screen should be shown on start, false otherwise.
    /// </summary>
    bool WantsToShowOnboarding { get; set; }

    /// <summary>
    /// Gets or sets whether the user shall be able to see the feature introduction dialog.
    /// </summary>
    FeatureIntroductionState FeatureIntroductionState { get; set; }

    /// <summary>
    /// True if the user explicitly choose to show the translation history opt-in screen.
    /// </summary>
    bool WantsToShowTranslationHistoryOptIn { get; set; }

    /// <summary>
    /// True, if the onboarding screen has been shown so far on start, false otherwise.
    /// </summary>
    bool HasOnboardingScreenBeenShownAtStart { get; set; }

    /// <summary>
    /// True if survey baloon has been shown already, false otherwise.
    /// </summary>
    bool HasDesktopSurveyBaloonBeenShown { get; set; }

    /// <summary>
    /// True if translation history privacy hint has been shown already, false otherwise.
    /// </summary>
    bool HasTranslationHistoryPrivacyHintBeenShown { get; set; }

    /// <summary>
    /// True if user checked 'Stay logged in' on last login; False otherwise.
    /// </summary>
    bool LastStayLoggedIn { get; set; }

    /// <summary>
    /// True if the image nudge has been shown, false otherwise.
    /// </summary>
    bool HasImageTranslationNudgeBeenShown { get; set; }

    /// <summary>
    /// Defines whether the walled state has been shown or hidden for the current window.
    /// </summary>
    LoginWallState WalledState { get; set; }

    /// <summary>
    /// In order to remember the last clicked item, it is defined as the index of the item clicked.
    /// </summary>
    int LastPreferencesPageIndex { get; set; }

    /// <summary>
    /// True if the assistant nudge has been shown, false otherwise
    /// </summary>
    bool HasAssistantNudgeBeenShown { get; set; }

    /// <summary>
    /// Timestamp of the last time the user pressed the close button in the text translator promotional banner
    /// </summary>
    DateTimeOffset TextTranslatorTabPromotionBannerCloseTimestamp { get; set; }

    /// <summary>
    /// Timestamp of the last time the user pressed the close button in the write tab promotional banner
    /// </summary>
    DateTimeOffset WriteTabPromotionBannerCloseTimestamp { get; set; }

    /// <summary>
    /// Timestamp of the last time the user pressed the close button in the image translator promotional banner
    /// </summary>
    DateTimeOffset ImageTranslatorTabPromotionBannerCloseTimestamp { get; set; }

    /// <summary>
    /// Timestamp of the last time the user pressed the close button in the Docx translator promotional banner
    /// </summary>
    DateTimeOffset DocumentTranslationTabPromotionBannerCloseTimestamp { get; set; }

    /// <summary>
    /// True if the quick access nudge has been shown for translate, false otherwise.
    /// </summary>
    public bool HasQuickTranslateNudgeBeenShown { get; set; }

    /// <summary>
    /// True if the quick access nudge has been shown for write, false otherwise.
    /// </summary>
    public bool HasQuickWriteNudgeBeenShown { get; set; }
}
