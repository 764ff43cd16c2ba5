/// <summary>
/// Two modes that say whether a global event needs a listener.
/// </summary>
public enum vp_GlobalEventMode
{
	DONT_REQUIRE_LISTENER,
	REQUIRE_LISTENER
}
