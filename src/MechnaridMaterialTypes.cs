/// <summary>
/// Five mech material choices numbered 0 to 4, SciFiOriginal first.
/// </summary>
public enum MechnaridMaterialTypes {
	SciFiOriginal = 0,
	DesertMaterial = 1,
	SnowCammoMaterial = 2,
	GreenCammoMaterial = 3,
	RedBlackMaterial = 4,
}
