/// <summary>
/// Separate from ILinkState, so only types implementing this interface support flushing.
/// </summary>
internal interface IFlushable
{
	void Flush();
}
