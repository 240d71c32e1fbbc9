/*
 * Holds one saved document translation as an immutable object: every property is get-only and is
 * set once by the constructor. With nullable annotations on, the detected source language, target
 * file name and termbase id are the values that may be absent.
 */
#nullable enable
using System;
using DeepL.Models.DocumentTranslation.Formality;

namespace DeepL.Models.OptionsHandling
{
    /// <summary>
    /// Represents a Document Translation that is saved, so the user can return to it later.
    /// </summary>
    public sealed class SavedDocumentTranslation
    {
        public string FileName { get; }
        /// <summary>
        /// Null is allowed here, and a stored entry may have no detected source language.
        /// </summary>
        public string? DetectedSourceLanguage { get; }
        public string TargetLanguage { get; }
        public DateTimeOffset Timestamp { get; }
        public string? TargetFilename { get; }
        public DocTransFormality Formality { get; }
        public DocumentTranslation.DocumentStatus Status { get; }
        public string? TermbaseId { get; }

        /// <summary>
        /// The constructor does no validation; nullable annotations only produce compiler warnings,
        /// so a null file name or target language still gets stored.
        /// </summary>
        public SavedDocumentTranslation(
            string fileName,
            string? detectedSourceLanguage,
            string targetLanguage,
            DateTimeOffset timestamp,
            string? targetFilename,
            DocTransFormality formality,
            DocumentTranslation.DocumentStatus status,
            string? termbaseId)
        {
            FileName = fileName;
            DetectedSourceLanguage = detectedSourceLanguage;
            TargetLanguage = targetLanguage;
            Timestamp = timestamp;
            TargetFilename = targetFilename;
            Formality = formality;
            Status = status;
            TermbaseId = termbaseId;
        }
    }
}
