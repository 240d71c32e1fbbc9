// Stand-in for ImplementationVersion of the ZeroInstall.Model package, which no registry serves:
// written from its callers in src/, with only the members that they use.
using System;
using System.Linq;

namespace ZeroInstall.Model;

/// <summary>
/// A version made of one or more dot-separated whole numbers, compared by value.
/// </summary>
public sealed record ImplementationVersion
{
    readonly string value;

    /// <summary>
    /// Takes the version from its string form.
    /// </summary>
    /// <exception cref="ArgumentException">Thrown when the string is not a valid version.</exception>
    public ImplementationVersion(string value)
    {
        if (string.IsNullOrEmpty(value) || !value.Split('.').All(part => part.Length > 0 && part.All(char.IsAsciiDigit)))
        {
            throw new ArgumentException($"'{value}' is not a valid version", nameof(value));
        }

        this.value = value;
    }

    /// <inheritdoc />
    public override string ToString() => value;
}
