namespace MeetGuard.Guard
{
    /// <summary>
    /// Pauses media when a meeting is muted and resumes what it paused afterwards.
    /// </summary>
    public interface IMediaController
    {
        void PauseAndRemember();

        void ResumePaused();
    }
}
