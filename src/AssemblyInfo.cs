using System.Runtime.CompilerServices;

// Expose internals to UnitTest assembly.
[assembly: InternalsVisibleTo("DeepL.UnitTest")]

namespace DeepL.Models.OptionsHandling;

class AssemblyInfo;
