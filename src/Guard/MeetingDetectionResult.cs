namespace MeetGuard.Guard
{
    /// <summary>
    /// The meeting the detector found in the current windows; None when there is none.
    /// </summary>
    public enum MeetingDetectionResult
    {
        None,
        ZoomMeeting,
        TeamsMeeting,
        WebexMeeting,
        GoogleMeet
    }
}
