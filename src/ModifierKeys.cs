using System;

namespace DeepL.Utilities.Native;

/// <summary>
/// The modifier keys held together with a shortcut's key.
/// </summary>
[Flags]
public enum ModifierKeys
{
    None = 0,
    Alt = 1,
    Control = 2,
    Shift = 4,
    Windows = 8
}
