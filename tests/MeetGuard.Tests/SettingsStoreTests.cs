using System.IO;
using MeetGuard.Core;
using MeetGuard.Guard;
using Xunit;

namespace MeetGuard.Tests
{
    public class SettingsStoreTests : IsolatedFolder
    {
        [Fact]
        public void SavedSettingsLoadBack()
        {
            Assert.True(SettingsStore.Save(new AppSettings { Enabled = false, KeepMutedDuringMeeting = true, TrialDaysUsed = 3 }));

            var loaded = SettingsStore.Load();

            Assert.False(loaded.Enabled);
            Assert.True(loaded.KeepMutedDuringMeeting);
            Assert.Equal(3, loaded.TrialDaysUsed);
        }

        [Fact]
        public void CorruptFileFallsBackToTheBackup()
        {
            // The second save keeps the first as the backup, so loading after the main file is
            // corrupted returns 1, not 2.
            SettingsStore.Save(new AppSettings { TrialDaysUsed = 1 });
            SettingsStore.Save(new AppSettings { TrialDaysUsed = 2 });
            File.WriteAllText(SettingsStore.SettingsFilePath, "{not json");

            Assert.Equal(1, SettingsStore.Load().TrialDaysUsed);
        }

        [Fact]
        public void SuspendedSavingWritesNothing()
        {
            // A suspended save still reports success but writes no file, so loading yields
            // defaults with Enabled true.
            SettingsStore.IsSaveSuspended = true;

            Assert.True(SettingsStore.Save(new AppSettings { Enabled = false }));
            Assert.False(File.Exists(SettingsStore.SettingsFilePath));
            Assert.True(SettingsStore.Load().Enabled);
        }
    }
}
