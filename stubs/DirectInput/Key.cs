// Stand-in for Managed DirectX (Microsoft.DirectX.DirectInput), which exists only on Windows.
// The numbers are DirectInput's keyboard scan codes, since Config.ini keeps them for the game;
// only the keys the stand-in's keyboard reports and the ones Form1 names are listed.
namespace Microsoft.DirectX.DirectInput
{
	public enum Key
	{
		Escape = 1, D1, D2, D3, D4, D5, D6, D7, D8, D9, D0,
		Q = 16, W, E, R, T, Y, U, I, O, P,
		Return = 28, LeftControl,
		A, S, D, F, G, H, J, K, L,
		LeftShift = 42,
		Z = 44, X, C, V, B, N, M,
		Space = 57,
		Unlabeled = 151,
		UpArrow = 200,
		LeftArrow = 203,
		RightArrow = 205,
		DownArrow = 208
	}
}
