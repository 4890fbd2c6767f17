/*
 * Suppresses warning CS0108, raised when a member hides an inherited member.
 */
#pragma warning disable 108

internal interface IHandleFactory
{
    IHandle CreateHandle();
}

internal interface IHandle
{
    bool IsValid();

    object GetState();

    void Release();
}

internal interface IFlushable
{
    void Flush();
}
