namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Responsible for loading/saving window settings.
/// </summary>
public interface IWindowConfigurationHandling
{
    /// <summary>
    /// The last saved window state
    /// </summary>
    MainWindowState LastWindowState { get; }

    /// <summary>
    /// The last saved window position (left)
    /// </summary>
    double? WindowLeft { get; }

    /// <summary>
    /// The last saved window position (top)
    /// </summary>
    double? WindowTop { get; }

    /// <summary>
    /// The last saved window height
    /// </summary>
    double? WindowHeight { get; }

    /// <summary>
    /// The last saved window width
    /// </summary>
    double? WindowWidth { get; }

    /// <summary>
    /// Whether the window should be reset to the default state on start.
    /// </summary>
    bool SetDefaultWindowSize { get; set; }

    /// <summary>
    /// Saves the last window position, size and state.
    /// </summary>
    /// <param name="windowState">The window state.</param>
    /// <param name="left">Window corrdinate left.</param>
    /// <param name="top">Windoe corrdinate top.</param>
    /// <param name="width">Window width.</param>
    /// <param name="height">Window height.</param>
    void SetPosition(MainWindowState windowState, double? left, double? top, double? width, double? height);
}
