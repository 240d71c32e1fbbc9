namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Loads and saves configuration values for the Browser.
/// </summary>
public interface IBrowserConfigurationHandling
{
    /// <summary>
    /// Saves a key/value pair.
    /// </summary>
    void Save(string key, string value);

    /// <summary>
    /// Loads the value associated with given key.
    /// </summary>
    string Load(string key);

    /// <summary>
    /// Deletes the key/value pair associated with the given key.
    /// </summary>
    void Delete(string key);

    /// <summary>
    /// Determines whether there is a configuration value for the given key.
    /// </summary>
    bool Exists(string key);
}
