/// <summary>
/// Declares internal contracts for a runnable work item and a state source that can be polled, read
/// and reset.
/// </summary>
internal interface IWorkItem
{
    void Execute();
}

internal interface IStateSource
{
    bool IsReady();

    /// <summary>
    /// Returns object, so callers must cast the state to its concrete type.
    /// </summary>
    object GetState();

    void Reset();
}
