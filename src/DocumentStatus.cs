namespace DeepL.Models.DocumentTranslation;

/// <summary>
/// The state of a document translation.
/// </summary>
public enum DocumentStatus
{
    Pending,
    Translated,
    Failed
}
