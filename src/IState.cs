/// <summary>
/// Groups a readiness check, an untyped value getter and a reset operation.
/// </summary>
internal interface IState {
    bool IsReady();
    object GetValue();
    void Reset();
}
