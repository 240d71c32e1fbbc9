namespace DeepL.Models.OptionsHandling;

/// <summary>
/// This interface is for adding and removing visited features modal pages.
/// </summary>
public interface IFeaturesModalPageConfigurationHandling
{
    /// <summary>
    /// Adds page number to visited features modal list.
    /// </summary>
    /// <param name="identifier">The page identifier to be added as visited.</param>
    void AddVisitedFeaturesModalPageIdentifer(int identifier);

    /// <summary>
    /// Removes page number from visited features modal list.
    /// </summary>
    /// <param name="identifier">The page identifier to be removed from visited.</param>
    void RemoveVisitedFeaturesModalPageIdentifier(int identifier);

    /// <summary>
    /// Determines whether the features modal page identifier is in the visited pages list.
    /// </summary>
    /// <param name="identifier">The page identifier to be checked.</param>
    /// <returns>true if the page identifier is in the visited pages list.</returns>
    bool IsFeaturesModalPageIdentifierVisited(int identifier);

    /// <summary>
    /// Clears the whole visited pages list.
    /// </summary>
    void ClearVisitedFeaturesModelPageIdentifiers();
}
