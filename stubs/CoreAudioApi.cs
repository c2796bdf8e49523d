// Stand-in for NAudio's Core Audio API (NAudio.CoreAudioApi), for builds off Windows only: Core
// Audio is a Windows device service, and off Windows NAudio's COM cannot start. It holds just the
// members MuteController calls, over one active capture endpoint, the default, unmuted at start,
// whose mute flag lives in this process's memory. Windows builds use the real package NAudio.Wasapi.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow
    {
        Render,
        Capture,
        All
    }

    public enum Role
    {
        Console,
        Multimedia,
        Communications
    }

    [Flags]
    public enum DeviceState
    {
        Active = 1,
        Disabled = 2,
        NotPresent = 4,
        Unplugged = 8,
        All = 15
    }

    public sealed class AudioEndpointVolume
    {
        private static bool _mute;

        public bool Mute
        {
            get { return _mute; }
            set { _mute = value; }
        }
    }

    public sealed class MMDevice : IDisposable
    {
        internal const string CaptureEndpointId = "{0.0.1.00000000}.{stand-in-capture}";

        public string ID { get { return CaptureEndpointId; } }

        public AudioEndpointVolume AudioEndpointVolume { get; } = new AudioEndpointVolume();

        public void Dispose()
        {
        }
    }

    public sealed class MMDeviceEnumerator : IDisposable
    {
        // E_NOTFOUND, as Core Audio reports a missing endpoint.
        private const int NotFound = unchecked((int)0x80070490);

        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            if (dataFlow == DataFlow.Render) throw new COMException("Element not found.", NotFound);
            return new MMDevice();
        }

        public IEnumerable<MMDevice> EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState stateMask)
        {
            if (dataFlow != DataFlow.Render && (stateMask & DeviceState.Active) != 0) yield return new MMDevice();
        }

        public MMDevice GetDevice(string id)
        {
            if (id != MMDevice.CaptureEndpointId) throw new COMException("Element not found.", NotFound);
            return new MMDevice();
        }

        public void Dispose()
        {
        }
    }
}
