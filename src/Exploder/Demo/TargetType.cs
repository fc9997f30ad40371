/*
 * Demo target kinds: destroyable, usable, default, or none, numbered 0–3.
 */
namespace Exploder.Demo {
	public enum TargetType {
		DestroyableObject = 0,
		UseObject = 1,
		Default = 2,
		None = 3,
	}
}
