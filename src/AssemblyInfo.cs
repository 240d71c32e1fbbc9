using System.Runtime.CompilerServices;

// Expose internals to UnitTest assembly.
[assembly: InternalsVisibleTo("DeepL.UnitTest")]
