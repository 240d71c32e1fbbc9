namespace DeepL.Utilities;

/// <summary>
/// Names a process; two infos with the same name are equal.
/// </summary>
public record ProcessInfo(string Name);
