/// <summary>
/// Mech animation states, with 0 reserved for Unknown and 1–10 named.
/// </summary>
public enum MechAnimStates {
	Unknown = 0,
	Idle = 1,
	WalkForward = 2,
	WalkBackward = 3,
	JumpForward = 4,
	TurnRight = 5,
	TurnLeft = 6,
	EnterAttackMode = 7,
	AttackMode = 8,
	ExitAttackMode = 9,
	Death = 10,
}
