/// <summary>
/// Progress of one ad type's RTB request; Idle is the default value.
/// </summary>
public enum RequestState
{
    Idle,
    Requesting,
    Completed,
    Failed
}
