/// <summary>
/// Hands callers an IState through a single method that takes no arguments.
/// </summary>
internal interface IStateProvider {
    IState GetState();
}
