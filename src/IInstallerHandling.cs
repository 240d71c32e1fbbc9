using System;
using ZeroInstall.Model;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Manages the storage and retrieval of update version information.
/// It tracks which updates/patches are about to or have been applied to the installation.
/// </summary>
public interface IInstallerHandling
{
    /// <summary>
    /// Stores the applied and about to be applied version numbers for future cleanup.
    /// </summary>
    /// <param name="from">The current version before update.</param>
    /// <param name="to">The new version after update.</param>
    void SaveUpdatedVersion(ImplementationVersion from, ImplementationVersion to);

    /// <summary>
    /// Retrieves the previously saved version information and clears the stored values.
    /// This is typically used to clean up old patch files after a successful update.
    /// </summary>
    /// <returns>A tuple containing:
    /// - The version before update
    /// - The version after update</returns>
    /// <exception cref="ArgumentException">Thrown when either version string is invalid.</exception>
    (ImplementationVersion from, ImplementationVersion to) GetAndClearUpdatedVersions();
}
