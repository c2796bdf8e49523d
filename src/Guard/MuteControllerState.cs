namespace MeetGuard.Guard
{
    /// <summary>
    /// States of MeetingMuteController; Disabled while protection is off.
    /// </summary>
    public enum MuteControllerState
    {
        WaitingMeeting,
        DetectingMeeting,
        Muted_by_App,
        UnmutedByUser,
        Error,
        Disabled
    }
}
