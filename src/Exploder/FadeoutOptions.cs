/*
 * Fade-out choices: none, an alpha fade, or scaling the object down.
 */
namespace Exploder {
	public enum FadeoutOptions {
		None = 0,
		FadeoutAlpha = 1,
		ScaleDown = 2,
	}
}
