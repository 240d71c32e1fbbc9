namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Reports migration events and lets observers see them.
/// </summary>
public interface IMigrationEvents : IMigrationEventsObservation, IMigrationEventsReporting;
