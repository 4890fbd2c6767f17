/// <summary>
/// Declares one parameterless Refresh operation, returning nothing, for implementers to supply.
/// </summary>
internal interface IRefreshable {
    void Refresh();
}
