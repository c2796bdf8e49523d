using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using MeetGuard.Core;
using MeetGuard.Guard;
using MeetGuard.Stubs;
using Resources;
using Xunit;

namespace MeetGuard.Tests
{
    public class LicenseTests : IsolatedFolder
    {
        private const string Email = "user@example.org";
        /// <summary>
        /// A fixed clock makes every day count exact.
        /// </summary>
        private static readonly DateTime Now = new DateTime(2026, 11, 30, 12, 0, 0, DateTimeKind.Utc);

        private static string NewKey()
        {
            // Twenty characters normalise to five groups of four.
            return Guid.NewGuid().ToString("N").Substring(0, 20);
        }

        [Fact]
        public void RefusingServerGrantsNoTrialAndNoLicence()
        {
            using (var server = new LicenseServer())
            {
                var settings = new AppSettings { LicenseServerUrl = server.Url };

                // A refusal grants no trial, so the state stays never started.
                LicenseService.RefreshTrialFromServer(settings);
                Assert.Equal(LicenseCheckState.NoLicenseNeverStarted, LicenseService.GetAccessStatus(settings).State);
                Assert.False(LicenseService.HasAccess(settings));

                Assert.False(LicenseService.TryActivateLicense(settings, NewKey(), Email, out var message));
                // The server's plain-text body comes back as the message.
                Assert.Equal(LicenseServer.RefusalText, message);
                // A refused activation stores no key.
                Assert.Null(settings.LicenseKey);

                Assert.False(LicenseService.TryRegisterEmail(settings, Email, out message));
                Assert.NotNull(message);

                var key = LicenseService.NormalizeLicenseKey(NewKey());
                settings.LicenseKey = key;
                Assert.False(LicenseService.TryDeactivateLicense(settings, out message));
                Assert.NotNull(message);
                // A refused release keeps the stored key.
                Assert.Equal(key, settings.LicenseKey);
            }
        }

        [Fact]
        public void AccessStatusFollowsTrialAndLicence()
        {
            LicenseCheckState State(AppSettings settings) => LicenseService.GetAccessStatus(settings, Now).State;
            string Expiry(int daysAgo) => Now.AddDays(-daysAgo).ToString("o");

            Assert.Equal(LicenseCheckState.NoLicenseNeverStarted, State(new AppSettings()));

            var trial = LicenseService.GetAccessStatus(new AppSettings { TrialServerStartUtc = Now.AddDays(-2) }, Now);
            Assert.Equal(LicenseCheckState.NoLicenseTrialActive, trial.State);
            // Two days into the trial, five are left.
            Assert.Equal(5, trial.DaysLeft);
            Assert.False(trial.IsUrgent);
            // At 5.5 days in, about 1.5 left, the trial is urgent. At two days in it is not.
            Assert.True(LicenseService.GetAccessStatus(new AppSettings { TrialServerStartUtc = Now.AddDays(-5.5) }, Now).IsUrgent);
            Assert.Equal(LicenseCheckState.TrialExpired, State(new AppSettings { TrialServerStartUtc = Now.AddDays(-8) }));

            var perpetual = LicenseService.GetAccessStatus(new AppSettings { LicenseKey = NewKey() }, Now);
            Assert.Equal(LicenseCheckState.ValidLicense, perpetual.State);
            // Without an expiry date the licence never runs out, shown as int.MaxValue days.
            Assert.Equal(int.MaxValue, perpetual.DaysLeft);

            var inGrace = LicenseService.GetAccessStatus(new AppSettings { LicenseKey = NewKey(), LicenseExpireUtc = Expiry(10) }, Now);
            Assert.Equal(LicenseCheckState.ValidLicense, inGrace.State);
            Assert.Equal(0, inGrace.DaysLeft);
            // Expired ten days ago yet still valid: 0 days left and 20 grace days, so grace lasts
            // 30 days.
            Assert.Equal(20, inGrace.GraceDaysLeft);
            // At 31 days past expiry, beyond the grace, the plan locks.
            Assert.Equal(LicenseCheckState.ExpiredPlanLocked, State(new AppSettings { LicenseKey = NewKey(), LicenseExpireUtc = Expiry(31) }));
            // An invalid mark makes a key invalid even without an expiry.
            Assert.Equal(LicenseCheckState.InvalidLicense, State(new AppSettings { LicenseKey = NewKey(), LicenseInvalidUtc = Expiry(0) }));
        }

        [Fact]
        public void TrialDaysNeverGrow()
        {
            // The clock rolled back: the locally recorded days count.
            Assert.Equal(3, LicenseService.CalculateTrialDaysLeft(Now, 4, Now.AddDays(1)));
            // A start still in the future counts no days used, so the full trial is left.
            Assert.Equal(LicenseService.TrialDays, LicenseService.CalculateTrialDaysLeft(Now.AddDays(2), 0, Now));

            // A later start and fewer days used from the server keep what is recorded.
            var settings = new AppSettings { TrialStartUtc = Now.AddDays(-3), TrialDaysUsed = 3 };
            LicenseService.RecordTrialStart(settings, Now, 0, Now);
            Assert.Equal(Now.AddDays(-3), settings.TrialStartUtc);
            Assert.Equal(3, settings.TrialDaysUsed);
        }

        [Fact]
        public void LicenseKeysNormaliseToFiveGroups()
        {
            // Spaces, hyphens, underscores and dots are dropped, and letters are upper-cased.
            var key = LicenseService.NormalizeLicenseKey("abcd efgh-ijkl_mnop.qrst");

            Assert.Equal(key, LicenseService.NormalizeLicenseKey("ABCDEFGHIJKLMNOPQRST"));
            Assert.Equal("ABCDEFGHIJKLMNOPQRST", new string(key.Where(char.IsLetterOrDigit).ToArray()));
            // Five groups, split at the separator after the fourth character.
            Assert.Equal(5, key.Split(key[4]).Length);
            // Eight characters are too few, so the result is null.
            Assert.Null(LicenseService.NormalizeLicenseKey("abcd-efgh"));
        }

        [Fact]
        public void ResponsesAndFailuresAreClassified()
        {
            string Json(string field, object value) => new JavaScriptSerializer().Serialize(new Dictionary<string, object> { { field, value } });

            // With this body 403 is ClientError. ClassifyFailure below takes 403 as LicenseInvalid
            // with another body, so the body decides.
            var notJson = LicenseApi.ParseResponse(403, LicenseServer.RefusalText);
            Assert.False(notJson.IsSuccess);
            Assert.Equal(LicenseServer.RefusalText, notJson.Body);
            Assert.Equal(ApiErrorKind.ClientError, notJson.ErrorKind);

            // A 200 whose JSON holds this field is still a failure, with the field's value as
            // Body.
            var error = LicenseApi.ParseResponse(200, Json(StringTable.LazyString143(), "x"));
            Assert.False(error.IsSuccess);
            Assert.Equal("x", error.Body);

            // A false value in this field marks the licence invalid.
            var notValid = LicenseApi.ParseResponse(200, Json(StringTable.LazyString146(), false));
            Assert.False(notValid.IsSuccess);
            Assert.Equal(ApiErrorKind.LicenseInvalid, notValid.ErrorKind);

            // Status 0 is classified with the retryable codes.
            foreach (var status in new[] { 503, 408, 429, 0 })
            {
                Assert.Equal(ApiErrorKind.Transient, LicenseApi.ClassifyFailure(status, StringTable.LazyString46()));
            }
            Assert.Equal(ApiErrorKind.LicenseInvalid, LicenseApi.ClassifyFailure(403, StringTable.LazyString46()));
            // A 400 with unrecognised text is ClientError.
            Assert.Equal(ApiErrorKind.ClientError, LicenseApi.ClassifyFailure(400, "x"));
        }
    }
}
