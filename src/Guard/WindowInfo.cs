/*
 * One window snapshot for MeetingDetector: process name, title and in-call flag.
 */
namespace MeetGuard.Guard
{
    public sealed class WindowInfo
    {
        public string ProcessName { get; set; }
        public string WindowTitle { get; set; }
        public bool IsInCall { get; set; }
    }
}
