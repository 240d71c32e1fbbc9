/*
 * Value type recording whether a shortcut is on. The default instance reports disabled.
 */
namespace DeepL.Models.OptionsHandling
{
    public struct ShortcutStatus
    {
        public ShortcutStatus(bool isEnabled) => IsEnabled = isEnabled;
        public bool IsEnabled { get; private set; }
    }
}
