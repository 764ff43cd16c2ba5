/// <summary>
/// Flag values are powers of two, so options can be combined bitwise.
/// </summary>
public enum vp_TargetEventOptions
{
	DontRequireReceiver	= 1,
	RequireReceiver		= 2,
	IncludeInactive		= 4
}
