/// <summary>
/// Names ten animation controls with fixed integer values 0 through 9.
/// </summary>
public enum AnimationControlTypes {
	Idle = 0,
	Walk = 1,
	WalkBackward = 2,
	JumpForward = 3,
	TurnRight = 4,
	TurnLeft = 5,
	EnterAttackMode = 6,
	AttackMode = 7,
	ExitAttackMode = 8,
	Death = 9,
}
