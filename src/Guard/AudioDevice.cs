/*
 * An audio device's identifier and whether it is the default one.
 */
namespace MeetGuard.Guard
{
    public sealed class AudioDevice
    {
        public string Id { get; set; }

        public bool IsDefault { get; set; }
    }
}
