/*
 * Decides whether the app may run on a trial or on a license key, and keeps that state in
 * AppSettings in step with a remote licensing service. GetAccessStatus sorts the settings into a
 * LicenseCheckState, and on the trial path it may raise and save TrialDaysUsed; HasAccess reduces
 * that state to yes or no. The Refresh methods skip the server while the last recorded check is
 * under CheckIntervalHours old, and the Try methods call it on demand and return a user message. A
 * machine fingerprint is cached for the process and sent with each request; it is built from a
 * registry value (or the machine name) and the system volume serial.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using MeetGuard.Core;
using Microsoft.Win32;

namespace MeetGuard.Guard
{
    /// <summary>
    /// Result of GetAccessStatus. DaysLeft and GraceDaysLeft are int.MaxValue for a license with no
    /// readable expiry, and Message holds the machine fingerprint whenever settings are present.
    /// </summary>
    public sealed class AccessStatus
    {
        public LicenseCheckState State { get; set; }
        public int DaysLeft { get; set; }
        public int GraceDaysLeft { get; set; }
        public string ExpiryText { get; set; }
        public string Message { get; set; }
        public bool IsUrgent { get; set; }
    }

    public static class LicenseService
    {
        public const int TrialDays = 7;
        /// <summary>
        /// Days after license expiry during which the license still counts as valid, before it
        /// becomes ExpiredPlanLocked.
        /// </summary>
        public const int GraceDays = 30;
        /// <summary>
        /// Minimum hours between server checks in RefreshTrialFromServer and RefreshLicense.
        /// </summary>
        public const int CheckIntervalHours = 24;

        /// <summary>
        /// Computed on the first GetMachineFingerprint call and reused for the rest of the process
        /// lifetime.
        /// </summary>
        private static string _localMachineFingerprint;

        /// <summary>
        /// Takes the larger of the locally recorded days used and the whole days elapsed since the
        /// server start, caps it at TrialDays, and returns the remainder. For example, a start 2.6
        /// days ago with 1 day recorded gives 2 used and 5 left; 10 recorded days gives 0 left.
        /// </summary>
        public static int CalculateTrialDaysLeft(DateTime serverStartUtc, int localTrialDaysUsed, DateTime serverNowUtc)
        {
            double elapsed = (serverNowUtc.ToUniversalTime() - serverStartUtc.ToUniversalTime()).TotalDays;
            // A start at or after now counts as zero elapsed days, and a negative local count is
            // raised to 0, so the result stays within 0..TrialDays.
            int elapsedDays = elapsed <= 0 ? 0 : (int)Math.Floor(elapsed);
            int effectiveUsed = Math.Max(Math.Max(0, localTrialDaysUsed), elapsedDays);
            if (effectiveUsed > TrialDays) effectiveUsed = TrialDays;
            return TrialDays - effectiveUsed;
        }

        /// <summary>
        /// A license key, when present, takes precedence over trial data. A null settings object is
        /// treated as an expired trial.
        /// </summary>
        public static AccessStatus GetAccessStatus(AppSettings settings, DateTime? nowUtc = null)
        {
            DateTime now = (nowUtc ?? DateTime.UtcNow).ToUniversalTime();
            AccessStatus result = new AccessStatus();
            if (settings == null)
            {
                result.State = LicenseCheckState.TrialExpired;
                return result;
            }

            if (!string.IsNullOrWhiteSpace(settings.LicenseKey))
            {
                result.Message = GetMachineFingerprint();
                // Once RefreshLicense has marked the key invalid, it stays invalid until a
                // successful refresh or activation clears the mark.
                if (!string.IsNullOrWhiteSpace(settings.LicenseInvalidUtc))
                {
                    result.State = LicenseCheckState.InvalidLicense;
                    return result;
                }

                // An expiry that is missing or unparsable gives DateTime.MinValue, which is
                // treated as a license without an end date.
                DateTime expireUtc = ParseUtcSetting(settings.LicenseExpireUtc);
                if (expireUtc == DateTime.MinValue)
                {
                    result.State = LicenseCheckState.ValidLicense;
                    result.DaysLeft = int.MaxValue;
                    result.GraceDaysLeft = int.MaxValue;
                    return result;
                }

                result.ExpiryText = expireUtc.ToLocalTime().ToString(Resources.StringTable.LazyString157(), CultureInfo.InvariantCulture);
                // The license stays usable until GraceDays after expiry; an expiry on day 0 locks
                // after day 30.
                DateTime lockUtc = expireUtc.AddDays(GraceDays);
                if (now > lockUtc)
                {
                    result.State = LicenseCheckState.ExpiredPlanLocked;
                    return result;
                }

                result.State = LicenseCheckState.ValidLicense;
                // Both counts round partial days up and are floored at zero. During grace,
                // DaysLeft is 0 while GraceDaysLeft still counts down: 3.2 days past expiry gives
                // 26.8, rounded up to 27.
                result.DaysLeft = Math.Max(0, (int)Math.Ceiling((expireUtc - now).TotalDays));
                result.GraceDaysLeft = Math.Max(0, (int)Math.Ceiling((lockUtc - now).TotalDays));
                // Urgent once 7 or fewer days remain before the lock, with TrialDays reused as the
                // threshold.
                result.IsUrgent = result.GraceDaysLeft <= TrialDays;
                return result;
            }

            result.Message = GetMachineFingerprint();
            // Without a server-confirmed start the trial has not begun, whatever TrialStartUtc
            // holds.
            if (!settings.TrialServerStartUtc.HasValue)
            {
                result.State = LicenseCheckState.NoLicenseNeverStarted;
                return result;
            }

            int daysLeft = CalculateTrialDaysLeft(settings.TrialServerStartUtc.Value.ToUniversalTime(), settings.TrialDaysUsed, now);
            int newTrialDaysUsed = TrialDays - daysLeft;
            // Saved days used only ever increase, so a clock set back cannot give back trial days.
            // This means that reading the status can write settings.
            if (newTrialDaysUsed > settings.TrialDaysUsed)
            {
                settings.TrialDaysUsed = newTrialDaysUsed;
                SettingsStore.Save(settings);
            }
            result.DaysLeft = daysLeft;
            result.State = daysLeft <= 0 ? LicenseCheckState.TrialExpired : LicenseCheckState.NoLicenseTrialActive;
            // A trial is urgent only in its last two days.
            result.IsUrgent = daysLeft > 0 && daysLeft <= 2;
            return result;
        }

        /// <summary>
        /// Grants access for a valid license (its grace period included) or an active trial.
        /// Through GetAccessStatus this may also save settings.
        /// </summary>
        public static bool HasAccess(AppSettings settings, DateTime? nowUtc = null)
        {
            LicenseCheckState state = GetAccessStatus(settings, nowUtc).State;
            return state == LicenseCheckState.ValidLicense || state == LicenseCheckState.NoLicenseTrialActive;
        }

        /// <summary>
        /// Merges server trial data into settings without saving. TrialStartUtc keeps the earliest
        /// start seen, and TrialDaysUsed becomes the largest of its current value, the clamped
        /// server count and the days elapsed since TrialStartUtc.
        /// </summary>
        public static void RecordTrialStart(AppSettings settings, DateTime serverStartUtc, int serverDaysUsed, DateTime serverNowUtc)
        {
            if (settings == null) return;
            DateTime serverStart = serverStartUtc.ToUniversalTime();
            settings.TrialServerStartUtc = serverStart;
            if (!settings.TrialStartUtc.HasValue || serverStart < settings.TrialStartUtc.Value.ToUniversalTime())
                settings.TrialStartUtc = serverStart;
            // The server's days used, clamped to 0..TrialDays.
            int serverUsed = Math.Min(TrialDays, Math.Max(0, serverDaysUsed));
            // For example, the server says 3 used, the local count is 2 and the start was 4.5 days
            // ago: elapsed days are 4, so clockUsed is 4 and TrialDaysUsed becomes 4.
            int clockUsed = TrialDays - CalculateTrialDaysLeft(settings.TrialStartUtc.Value, settings.TrialDaysUsed, serverNowUtc);
            settings.TrialDaysUsed = Math.Max(settings.TrialDaysUsed, Math.Max(serverUsed, clockUsed));
        }

        public static void RefreshTrialFromServer(AppSettings settings)
        {
            if (settings == null || !string.IsNullOrWhiteSpace(settings.LicenseKey)) return;
            DateTime lastCheck = ParseUtcSetting(settings.TrialLastCheckUtc);
            // The interval skip applies only once a server start is known, so a missing start
            // forces a server call every time.
            if (settings.TrialServerStartUtc.HasValue && lastCheck != DateTime.MinValue &&
                (DateTime.UtcNow - lastCheck).TotalHours < CheckIntervalHours) return;
            try
            {
                ApiResponse response = LicenseApi.StartTrial(settings, GetMachineFingerprint());
                DateTime trialStart;
                // The trial start comes back in PlanKey and is parsed as UTC. Any failure leaves
                // settings and the last-check time untouched, so the next call tries again.
                if (!response.IsSuccess || string.IsNullOrWhiteSpace(response.PlanKey) ||
                    !DateTime.TryParse(response.PlanKey, CultureInfo.InvariantCulture,
                        DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out trialStart)) return;
                RecordTrialStart(settings, trialStart, response.UsedDays, DateTime.UtcNow);
                // The check time is stamped only after a successful merge.
                settings.TrialLastCheckUtc = DateTime.UtcNow.ToString(Resources.StringTable.LazyString158(), CultureInfo.InvariantCulture);
                SettingsStore.Save(settings);
            }
            catch (Exception ex)
            {
                // Network and save errors are logged and swallowed, and the previous trial state
                // remains.
                ErrorLog.LogException(Resources.StringTable.LazyString159(), ex);
            }
        }

        /// <summary>
        /// Normalizes the key and asks the server to activate it for this machine. On success it
        /// stores the key, email, expiry and plan, clears any invalid mark and saves.
        /// </summary>
        public static bool TryActivateLicense(AppSettings settings, string key, string email, out string message)
        {
            message = null;
            if (settings == null) return false;
            string normalized = NormalizeLicenseKey(key);
            if (normalized == null)
            {
                message = Resources.StringTable.LazyString160();
                return false;
            }
            ApiResponse response = LicenseApi.ActivateLicense(settings, normalized, GetMachineFingerprint(), email);
            // A transport failure and a rejected activation give different messages. For a
            // rejection, a non-blank server body becomes the message.
            if (response.IsFailed)
            {
                message = Resources.StringTable.LazyString161();
                return false;
            }
            if (!response.IsSuccess || !response.IsTrialActive)
            {
                message = string.IsNullOrWhiteSpace(response.Body) ? Resources.StringTable.LazyString162() : response.Body;
                return false;
            }

            settings.LicenseKey = normalized;
            settings.LicenseEmail = email;
            // Token is stored as the expiry string that GetAccessStatus later parses, and Email is
            // stored as the plan key.
            settings.LicenseExpireUtc = response.Token;
            settings.LicensePlanKey = response.Email;
            settings.LicenseLastCheckUtc = DateTime.UtcNow.ToString(Resources.StringTable.LazyString158(), CultureInfo.InvariantCulture);
            settings.LicenseInvalidUtc = null;
            SettingsStore.Save(settings);
            message = Resources.StringTable.LazyString163();
            return true;
        }

        public static void RefreshLicense(AppSettings settings)
        {
            if (settings == null || string.IsNullOrWhiteSpace(settings.LicenseKey)) return;
            try
            {
                DateTime lastCheck = ParseUtcSetting(settings.LicenseLastCheckUtc);
                // The server is skipped within CheckIntervalHours of the last stamped check. A
                // missing or unparsable time forces a check.
                if (lastCheck != DateTime.MinValue && (DateTime.UtcNow - lastCheck).TotalHours < CheckIntervalHours) return;
                ApiResponse response = LicenseApi.ValidateLicense(settings, settings.LicenseKey, GetMachineFingerprint());
                if (response.IsFailed || !response.IsSuccess || !response.IsLicenseValid)
                {
                    // Only an explicit LicenseInvalid answer marks the license invalid. Transport
                    // failures and other errors leave settings unchanged, and because no check
                    // time is stamped, the next call tries again.
                    if (!response.IsFailed && response.ErrorKind == ApiErrorKind.LicenseInvalid)
                    {
                        settings.LicenseInvalidUtc = DateTime.UtcNow.ToString(Resources.StringTable.LazyString158(), CultureInfo.InvariantCulture);
                        settings.LicenseLastCheckUtc = settings.LicenseInvalidUtc;
                        SettingsStore.Save(settings);
                    }
                    return;
                }

                // A null Token keeps the previous expiry.
                settings.LicenseExpireUtc = response.Token ?? settings.LicenseExpireUtc;
                settings.LicenseInvalidUtc = null;
                settings.LicenseLastCheckUtc = DateTime.UtcNow.ToString(Resources.StringTable.LazyString158(), CultureInfo.InvariantCulture);
                SettingsStore.Save(settings);
            }
            catch (Exception ex) { ErrorLog.LogException(Resources.StringTable.LazyString164(), ex); }
        }

        /// <summary>
        /// After server confirmation, clears every license field and saves, which sends
        /// GetAccessStatus back to the trial path. On any failure the settings stay as they are.
        /// </summary>
        public static bool TryDeactivateLicense(AppSettings settings, out string message)
        {
            message = null;
            if (settings == null || string.IsNullOrWhiteSpace(settings.LicenseKey)) return false;
            ApiResponse response = LicenseApi.RefreshLicense(settings, settings.LicenseKey, GetMachineFingerprint());
            if (response.IsFailed || !response.IsSuccess || !response.IsTrialActive)
            {
                message = response.IsFailed ? Resources.StringTable.LazyString166() : Resources.StringTable.LazyString165();
                return false;
            }
            settings.LicenseKey = null;
            settings.LicenseEmail = null;
            settings.LicenseExpireUtc = null;
            settings.LicensePlanKey = null;
            settings.LicenseLastCheckUtc = null;
            settings.LicenseInvalidUtc = null;
            SettingsStore.Save(settings);
            message = Resources.StringTable.LazyString167();
            return true;
        }

        public static bool TryRegisterEmail(AppSettings settings, string email, out string message)
        {
            // The local check requires only a non-blank value containing '@'. The trimmed email is
            // then reported to the server, and nothing is saved.
            if (settings == null || string.IsNullOrWhiteSpace(email) || email.IndexOf('@') < 0)
            {
                message = Resources.StringTable.LazyString168();
                return false;
            }
            ApiResponse response = LicenseApi.ReportTrialUsage(settings, email.Trim());
            if (response.IsFailed || !response.IsSuccess || !response.IsTrialActive)
            {
                message = response.IsFailed ? Resources.StringTable.LazyString166() : Resources.StringTable.LazyString169();
                return false;
            }
            message = Resources.StringTable.LazyString170();
            return true;
        }

        /// <summary>
        /// Upper-cases the key and drops every character other than A–Z and 0–9. Exactly 20 must
        /// remain, and they are passed to a stored format as five groups of four:
        /// "abcd-efgh-ijkl-mnop-qrst" gives ABCD, EFGH, IJKL, MNOP and QRST.
        /// </summary>
        public static string NormalizeLicenseKey(string key)
        {
            if (string.IsNullOrWhiteSpace(key)) return null;
            StringBuilder clean = new StringBuilder(20);
            string upper = key.Trim().ToUpperInvariant();
            for (int i = 0; i < upper.Length; i++)
            {
                char c = upper[i];
                if ((c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')) clean.Append(c);
            }
            // Any other cleaned length, such as 19 or 21, returns null.
            if (clean.Length != 20) return null;
            string raw = clean.ToString();
            return string.Format(CultureInfo.InvariantCulture, Resources.StringTable.LazyString171(), raw.Substring(0, 4), raw.Substring(4, 4), raw.Substring(8, 4), raw.Substring(12, 4), raw.Substring(16, 4));
        }

        /// <summary>
        /// Hashes the combined identifiers with SHA-256 and formats the first 8 bytes with a stored
        /// format, putting a dash before bytes 2, 4 and 6, which gives four groups of two bytes.
        /// </summary>
        public static string GetMachineFingerprint()
        {
            if (!string.IsNullOrEmpty(_localMachineFingerprint)) return _localMachineFingerprint;
            // A null volume serial concatenates as empty, so a fingerprint is still produced, but
            // it differs from one that includes the serial.
            string material = Resources.StringTable.LazyString172() + MachineGuidSafe() + Resources.StringTable.LazyString173() + VolumeSerialSafe();
            byte[] hash;
            using (SHA256 sha = SHA256.Create()) hash = sha.ComputeHash(Encoding.UTF8.GetBytes(material));
            StringBuilder sb = new StringBuilder(19);
            for (int i = 0; i < 8; i++)
            {
                if (i > 0 && i % 2 == 0) sb.Append('-');
                sb.Append(hash[i].ToString(Resources.StringTable.LazyString174(), CultureInfo.InvariantCulture));
            }
            _localMachineFingerprint = sb.ToString();
            return _localMachineFingerprint;
        }

        /// <summary>
        /// Returns DateTime.MinValue for null, empty or unparsable values, which callers use as the
        /// "no value" marker. Strings without an offset are read as UTC.
        /// </summary>
        private static DateTime ParseUtcSetting(string value)
        {
            DateTime parsed;
            if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out parsed)) return DateTime.MinValue;
            return parsed;
        }

        /// <summary>
        /// Passes the System folder path as the root path. Returns null if the native call reports
        /// failure or throws; in the throwing case only the exception type is logged.
        /// </summary>
        private static string VolumeSerialSafe()
        {
            try
            {
                string systemDrive = Environment.GetFolderPath(Environment.SpecialFolder.System);
                uint serial;
                uint maxLen;
                uint flags;
                StringBuilder volume = new StringBuilder(64);
                StringBuilder fs = new StringBuilder(64);
                if (NativeMethods.GetVolumeInformation(systemDrive, volume, volume.Capacity, out serial, out maxLen, out flags, fs, fs.Capacity)) return serial.ToString(Resources.StringTable.LazyString175(), CultureInfo.InvariantCulture);
            }
            catch (Exception ex) { ErrorLog.LogMessage(Resources.StringTable.LazyString176() + ex.GetType().Name); return null; }
            return null;
        }

        /// <summary>
        /// Reads a value from the 64-bit view of the local machine registry and falls back to the
        /// machine name if the key or value is missing or the read throws.
        /// </summary>
        private static string MachineGuidSafe()
        {
            try
            {
                using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(Resources.StringTable.LazyString177()))
                {
                    object value = key == null ? null : key.GetValue(Resources.StringTable.LazyString178());
                    if (value != null) return value.ToString();
                }
            }
            catch (Exception ex) { ErrorLog.LogMessage(Resources.StringTable.LazyString179() + ex.GetType().Name); return Environment.MachineName; }
            return Environment.MachineName;
        }

        /// <summary>
        /// Each buffer size passed to the Win32 call is its StringBuilder's capacity.
        /// </summary>
        private static class NativeMethods
        {
            [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation", CharSet = CharSet.Unicode, SetLastError = false)]
            internal static extern bool GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer,
                int nVolumeNameSize, out uint lpVolumeSerialNumber, out uint lpMaximumComponentLength,
                out uint lpFileSystemFlags, StringBuilder lpFileSystemNameBuffer, int nFileSystemNameSize);
        }
    }
}
