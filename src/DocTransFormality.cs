namespace DeepL.Models.DocumentTranslation.Formality;

/// <summary>
/// The formality a document is translated with.
/// </summary>
public enum DocTransFormality
{
    Default,
    Formal,
    Informal
}
