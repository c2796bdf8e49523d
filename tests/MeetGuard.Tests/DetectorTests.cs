using MeetGuard.Core;
using MeetGuard.Guard;
using Resources;
using Xunit;

namespace MeetGuard.Tests
{
    public class DetectorTests
    {
        private static MeetingDetectionResult Detect(string process, string title, bool inCall = false, AppSettings settings = null)
        {
            return MeetingDetector.DetectMeeting(new[] { new WindowInfo { ProcessName = process, WindowTitle = title, IsInCall = inCall } }, settings);
        }

        [Fact]
        public void EachMeetingAppIsRecognised()
        {
            Assert.Equal(MeetingDetectionResult.ZoomMeeting, Detect(StringTable.LazyString39(), StringTable.LazyString40()));
            Assert.Equal(MeetingDetectionResult.TeamsMeeting, Detect(StringTable.LazyString195(), StringTable.LazyString197()));
            // Webex is found by its in-call flag, with no window title.
            Assert.Equal(MeetingDetectionResult.WebexMeeting, Detect(StringTable.LazyString199(), string.Empty, inCall: true));
            Assert.Equal(MeetingDetectionResult.GoogleMeet, Detect(StringTable.LazyString32(), StringTable.LazyString33()));
        }

        [Fact]
        public void SwitchedOffDetectorAndNearMissesFindNoMeeting()
        {
            // DetectZoom switched off hides a Zoom window that otherwise matches.
            Assert.Equal(MeetingDetectionResult.None, Detect(StringTable.LazyString39(), StringTable.LazyString40(), settings: new AppSettings { DetectZoom = false }));
            // The same Webex process without the in-call flag is no meeting.
            Assert.Equal(MeetingDetectionResult.None, Detect(StringTable.LazyString199(), string.Empty, inCall: false));
            Assert.Equal(MeetingDetectionResult.None, Detect(StringTable.LazyString32(), StringTable.LazyString35()));
            Assert.Equal(MeetingDetectionResult.None, Detect(StringTable.LazyString32(), StringTable.LazyString37()));
        }

        [Fact]
        public void ProcessFilterMatchesIdSuffixesButOnlyExactNames()
        {
            // The first argument matches by suffix: a prefix still matches, while an added suffix
            // does not.
            Assert.True(ProcessFilter.IsMeetingButton("x" + StringTable.LazyString213(), null));
            // The second argument matches only as a whole; any prefix breaks it.
            Assert.True(ProcessFilter.IsMeetingButton(null, StringTable.LazyString226()));
            Assert.False(ProcessFilter.IsMeetingButton(null, "x" + StringTable.LazyString226()));
            Assert.False(ProcessFilter.IsMeetingButton(StringTable.LazyString213() + "x", null));
        }
    }
}
