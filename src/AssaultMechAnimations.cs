/// <summary>
/// Names thirteen assault mech animations with fixed values 0 through 12.
/// </summary>
public enum AssaultMechAnimations {
	Idle = 0,
	Walk = 1,
	WalkBackward = 2,
	StrafeRight = 3,
	StrafeLeft = 4,
	TurnLeft = 5,
	TurnRight = 6,
	HitFromFront = 7,
	HitFromBack = 8,
	DieBackward = 9,
	DieForward = 10,
	Jump = 11,
	Attack = 12,
}
