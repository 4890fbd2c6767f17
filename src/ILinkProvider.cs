/// <summary>
/// Declares a single factory method whose implementations hand out ILinkState objects to callers.
/// </summary>
internal interface ILinkProvider
{
	ILinkState CreateState();
}
