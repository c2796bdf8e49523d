/*
 * Runs the notification-area icon and its context menu for the normal application. A 1.5 second
 * WinForms timer keeps the engine's enabled state in line with the license and the user's setting,
 * and starts a license refresh at most every 15 minutes. It also scans windows on the thread pool,
 * handing the result back to the WPF dispatcher, which feeds the engine and refreshes the tooltip,
 * the menu and the balloon tips. Two integer flags, flipped with Interlocked, keep at most one
 * scan and one license refresh in flight. Balloons appear only when the engine state differs from
 * the last one seen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using MeetGuard.Core;
using MeetGuard.UI;
using Resources;
using WinForms = System.Windows.Forms;

namespace MeetGuard.Guard
{
    public sealed class TrayController : IDisposable
    {
        private readonly AppSettings _settings;
        private readonly MeetingMuteController _engine;
        private readonly NotifyIcon _notifyIcon;
        private readonly WinForms.Timer _statusTimer;
        private readonly ToolStripMenuItem _protectItem;
        private readonly ToolStripMenuItem _muteItem;
        /// <summary>
        /// Seeded from the engine at construction, so the initial state never triggers a balloon.
        /// </summary>
        private MuteControllerState _lastState;
        /// <summary>
        /// 1 while a window scan is queued or running; cleared only once its result has been
        /// applied on the UI thread or abandoned.
        /// </summary>
        private int _statusRefreshing;
        /// <summary>
        /// 1 while a background license refresh runs; cleared in its finally block.
        /// </summary>
        private int _licenseRefreshing;
        /// <summary>
        /// Starts at construction time, so the first timed refresh comes 15 minutes after the tray
        /// appears.
        /// </summary>
        private System.DateTime _lastLicenseCheckUtc = System.DateTime.UtcNow;
        /// <summary>
        /// At most one settings window is open; the field is cleared when it closes.
        /// </summary>
        private SettingsWindow _settingsWindow;
        private bool _disposed;

        public TrayController(AppSettings settings, MeetingMuteController engine, MuteController microphone)
        {
            _settings = settings;
            _engine = engine;
            _lastState = engine.State;
            _notifyIcon = new NotifyIcon
            {
                Icon = new Icon(Path.Combine(AppContext.BaseDirectory, StringTable.LazyString57(), StringTable.LazyString58())),
                Visible = true,
                Text = StringTable.LazyString14()
            };
            _notifyIcon.DoubleClick += (_, __) => OpenSettings();
            _protectItem = new ToolStripMenuItem(StringTable.LazyString59(), null, ToggleProtection) { Checked = settings.Enabled };
            _muteItem = new ToolStripMenuItem(StringTable.LazyString60(), null, ToggleMute);
            var menu = new ContextMenuStrip();
            menu.Items.Add(StringTable.LazyString61(), null, (_, __) => OpenSettings());
            menu.Items.Add(_muteItem);
            menu.Items.Add(_protectItem);
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(StringTable.LazyString62(), null, (_, __) => QuitApp());
            _notifyIcon.ContextMenuStrip = menu;

            // UpdateStatus runs once right away so the tooltip and menu are correct before the
            // first tick.
            _statusTimer = new WinForms.Timer { Interval = 1500 };
            _statusTimer.Tick += (_, __) => OnStatusTimer();
            _statusTimer.Start();
            UpdateStatus();
        }

        /// <summary>
        /// Runs on the UI thread via the WinForms timer. The three rules are: no license access
        /// disables the engine; access plus the setting on re-enables a disabled engine; and the
        /// setting off disables it.
        /// </summary>
        private void OnStatusTimer()
        {
            try
            {
                var active = LicenseService.HasAccess(_settings, null);
                if (!active && _engine.State != MuteControllerState.Disabled)
                {
                    _engine.SetEnabled(false);
                }
                if (active && _settings.Enabled && _engine.State == MuteControllerState.Disabled)
                {
                    _engine.SetEnabled(true);
                }
                if (!_settings.Enabled && _engine.State != MuteControllerState.Disabled)
                {
                    _engine.SetEnabled(false);
                }
                RefreshLicenseIfDue();

                // Exchange returns the old flag. If a scan is still in flight, this tick only
                // refreshes the status from the current engine state instead of starting another
                // scan.
                if (Interlocked.Exchange(ref _statusRefreshing, 1) != 0)
                {
                    UpdateStatus();
                    return;
                }
                Task.Run(RefreshAudioStatus);
            }
            catch (Exception ex)
            {
                ErrorLog.LogException(StringTable.LazyString63(), ex);
                // On failure the tooltip falls back to a fixed string.
                _notifyIcon.Text = StringTable.LazyString64();
            }
        }

        /// <summary>
        /// Rebuilds the tooltip, capped at 63 characters, and the mute item, which is enabled only
        /// while muted by the app, detecting a meeting, or unmuted by the user.
        /// </summary>
        private void UpdateStatus()
        {
            var license = LicenseService.GetAccessStatus(_settings, null);
            var text = StatusText(license);
            _notifyIcon.Text = Truncate(StringTable.LazyString65() + text, 63);
            _muteItem.Enabled = _engine.State == MuteControllerState.Muted_by_App || _engine.State == MuteControllerState.DetectingMeeting || _engine.State == MuteControllerState.UnmutedByUser;
            _muteItem.Text = _engine.State == MuteControllerState.UnmutedByUser ? StringTable.LazyString66() : StringTable.LazyString60();
            // Entering Muted_by_App shows the meeting name for 2.5 seconds. Entering UnmutedByUser
            // shows a notice. Moving from either of those to Disabled shows a 2 second notice.
            // Other transitions only record the new state.
            if (_lastState != _engine.State)
            {
                if (_engine.State == MuteControllerState.Muted_by_App)
                {
                    _notifyIcon.ShowBalloonTip(2500, StringTable.LazyString67(), StringTable.LazyString68() + MeetingName(_engine.CurrentMeeting) + StringTable.LazyString69(), ToolTipIcon.Info);
                }
                else if (_engine.State == MuteControllerState.UnmutedByUser)
                {
                    _notifyIcon.ShowBalloonTip(2500, StringTable.LazyString70(), StringTable.LazyString71(), ToolTipIcon.Info);
                }
                else if ((_lastState == MuteControllerState.Muted_by_App || _lastState == MuteControllerState.UnmutedByUser) && _engine.State == MuteControllerState.Disabled)
                {
                    _notifyIcon.ShowBalloonTip(2000, StringTable.LazyString72(), StringTable.LazyString73(), ToolTipIcon.Info);
                }
                _lastState = _engine.State;
            }
        }

        /// <summary>
        /// Order matters: license problems take precedence over every engine state, then the
        /// disabled setting, then the engine states. The trial's remaining days appear only when
        /// none of those apply.
        /// </summary>
        private string StatusText(AccessStatus license)
        {
            if (license.State == LicenseCheckState.TrialExpired)
            {
                return StringTable.LazyString74();
            }
            if (license.State == LicenseCheckState.NoLicenseNeverStarted)
            {
                return StringTable.LazyString75();
            }
            if (license.State == LicenseCheckState.InvalidLicense)
            {
                return StringTable.LazyString76();
            }
            if (license.State == LicenseCheckState.ExpiredPlanLocked)
            {
                return StringTable.LazyString77();
            }
            if (!_settings.Enabled)
            {
                return StringTable.LazyString78();
            }
            if (_engine.State == MuteControllerState.Error)
            {
                return StringTable.LazyString79();
            }
            if (_engine.State == MuteControllerState.UnmutedByUser)
            {
                return StringTable.LazyString80();
            }
            if (_engine.State == MuteControllerState.Muted_by_App)
            {
                return StringTable.LazyString81() + MeetingName(_engine.CurrentMeeting);
            }
            if (_engine.State == MuteControllerState.DetectingMeeting)
            {
                return StringTable.LazyString82();
            }
            if (license.State == LicenseCheckState.NoLicenseTrialActive)
            {
                return StringTable.LazyString83() + license.DaysLeft + StringTable.LazyString84();
            }
            return StringTable.LazyString85();
        }

        /// <summary>
        /// Runs on the thread pool. The finally clears the flag even after an exception, so the
        /// next due check can start a new refresh.
        /// </summary>
        private void RefreshLicenseInBackground()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_settings.LicenseKey))
                {
                    LicenseService.RefreshTrialFromServer(_settings);
                    return;
                }
                LicenseService.RefreshLicense(_settings);
            }
            catch (Exception ex)
            {
                ErrorLog.LogException(StringTable.LazyString92(), ex);
            }
            finally
            {
                Interlocked.Exchange(ref _licenseRefreshing, 0);
            }
        }

        /// <summary>
        /// The window scan runs off the UI thread. A scan exception is captured and passed to the
        /// UI thread to be logged rather than thrown here.
        /// </summary>
        private void RefreshAudioStatus()
        {
            List<WindowInfo> windows = null;
            Exception error = null;
            try
            {
                windows = WindowScanner.ScanMeetingWindows(_settings);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            var dispatcher = System.Windows.Application.Current == null ? null : System.Windows.Application.Current.Dispatcher;
            // With no application or dispatcher there is nowhere to apply the result, so the flag
            // is released and the scan is dropped.
            if (dispatcher == null)
            {
                Interlocked.Exchange(ref _statusRefreshing, 0);
                return;
            }
            try
            {
                dispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        if (error != null)
                        {
                            ErrorLog.LogException(StringTable.LazyString270(), error);
                        }
                        else
                        {
                            // The engine is only updated on the UI thread, through the dispatcher.
                            _engine.Update(windows);
                        }
                        UpdateStatus();
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.LogException(StringTable.LazyString271(), ex);
                        _notifyIcon.Text = Truncate(StringTable.LazyString64(), 63);
                    }
                    finally
                    {
                        Interlocked.Exchange(ref _statusRefreshing, 0);
                    }
                }));
            }
            catch (Exception ex)
            {
                ErrorLog.LogException(StringTable.LazyString91(), ex);
                // If queuing itself fails, the flag is released here, since the queued finally
                // will never run.
                Interlocked.Exchange(ref _statusRefreshing, 0);
            }
        }

        private void RefreshLicenseIfDue()
        {
            // The timestamp is updated before the flag check, so a tick that finds a refresh still
            // running waits a full 15 minutes more.
            if ((System.DateTime.UtcNow - _lastLicenseCheckUtc).TotalMinutes < 15)
            {
                return;
            }
            _lastLicenseCheckUtc = System.DateTime.UtcNow;
            // CompareExchange sets the flag from 0 to 1 only if no refresh is running.
            if (Interlocked.CompareExchange(ref _licenseRefreshing, 1, 0) != 0)
            {
                return;
            }
            Task.Run(RefreshLicenseInBackground);
        }

        /// <summary>
        /// Reuses the open window, restoring it if minimized, instead of creating a second one.
        /// </summary>
        private void OpenSettings()
        {
            if (_settingsWindow != null)
            {
                if (_settingsWindow.WindowState == System.Windows.WindowState.Minimized)
                {
                    _settingsWindow.WindowState = System.Windows.WindowState.Normal;
                }
                _settingsWindow.Activate();
                return;
            }
            _settingsWindow = new SettingsWindow(_settings, _engine, StringTable.LazyString51());
            _settingsWindow.Closed += (_, __) => _settingsWindow = null;
            _settingsWindow.Show();
        }

        /// <summary>
        /// Maps a detection result to its display name; any other value gets the default string.
        /// </summary>
        private static string MeetingName(MeetingDetectionResult meeting)
        {
            switch (meeting)
            {
                case MeetingDetectionResult.ZoomMeeting: return StringTable.LazyString39();
                case MeetingDetectionResult.TeamsMeeting: return StringTable.LazyString86();
                case MeetingDetectionResult.WebexMeeting: return StringTable.LazyString87();
                case MeetingDetectionResult.GoogleMeet: return StringTable.LazyString88();
                default: return StringTable.LazyString89();
            }
        }

        /// <summary>
        /// Strings up to maxLength are returned unchanged. A 70 character value with maxLength 63
        /// becomes its first 62 characters plus the string-table suffix. The value must not be
        /// null.
        /// </summary>
        private static string Truncate(string value, int maxLength)
        {
            if (value.Length <= maxLength)
            {
                return value;
            }
            return value.Substring(0, maxLength - 1) + StringTable.LazyString90();
        }

        /// <summary>
        /// A second call returns at once. The icon is hidden before disposal so it leaves the
        /// notification area.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            _statusTimer.Stop();
            _statusTimer.Dispose();
            _notifyIcon.Visible = false;
            _notifyIcon.Dispose();
        }

        /// <summary>
        /// The flipped setting is saved, but the engine is enabled only if the license also grants
        /// access. The menu check mark follows the setting, not the engine.
        /// </summary>
        private void ToggleProtection(object sender, EventArgs e)
        {
            _settings.Enabled = !_settings.Enabled;
            SettingsStore.Save(_settings);
            _engine.SetEnabled(_settings.Enabled && LicenseService.HasAccess(_settings, null));
            _protectItem.Checked = _settings.Enabled;
            UpdateStatus();
        }

        private void ToggleMute(object sender, EventArgs e)
        {
            // The status is refreshed immediately rather than waiting for the next tick.
            _engine.ToggleMute();
            UpdateStatus();
        }

        private void QuitApp()
        {
            // Restores the session before shutdown; OnExit calls RestoreSession again.
            _engine.RestoreSession();
            System.Windows.Application.Current.Shutdown();
        }
    }
}
