/*
 * Deactivation choices: never, once outside the camera, or after a timeout.
 */
namespace Exploder {
	public enum DeactivateOptions {
		Never = 0,
		OutsideOfCamera = 1,
		Timeout = 2,
	}
}
