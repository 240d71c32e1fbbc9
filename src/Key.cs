namespace DeepL.Utilities.Native;

/// <summary>
/// A key of the keyboard that a shortcut can use.
/// </summary>
public enum Key
{
    None,
    A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
}
