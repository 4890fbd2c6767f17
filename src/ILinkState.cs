/// <summary>
/// Exposes a readiness check, a value returned as object so callers must cast, and a reset.
/// </summary>
internal interface ILinkState
{
	bool IsReady();

	object GetValue();

	void Reset();
}
