namespace DeepL.Models.DocumentTranslation.Pdf;

/// <summary>
/// The format a translated PDF document is delivered in.
/// </summary>
public enum PdfTranslateStrategy
{
    Pdf,
    Docx
}
