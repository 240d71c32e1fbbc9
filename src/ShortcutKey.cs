namespace DeepL.Utilities.Native;

/// <summary>
/// A keyboard shortcut: the modifier keys and the key pressed with them.
/// </summary>
public readonly record struct ShortcutKey(ModifierKeys Modifiers, Key Key);
