namespace DeepL.Models.DocTrans;

/// <summary>
/// Where translated documents are saved.
/// </summary>
public enum DocTransSaveFolderStrategy
{
    SourceFolder,
    CustomFolder
}
