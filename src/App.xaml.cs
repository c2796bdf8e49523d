/*
 * Starts the application in one of several modes chosen from the command-line arguments: a
 * watchdog child that monitors another process, an automated self-test, a microphone round-trip
 * test, an off-screen settings screenshot export, or the normal tray application. Only the normal
 * mode claims the single-instance mutex, launches the watchdog copy of itself, and builds the
 * MuteController, MeetingMuteController and TrayController, which the static Settings and Engine
 * properties expose to the rest of the program. Every other mode ends by calling Shutdown, with
 * exit code 0 for success and 1 for failure. OnExit unwinds the normal mode in a fixed order and
 * releases the mutex last.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using MeetGuard.Core;
using MeetGuard.Guard;
using MeetGuard.UI;
using Resources;

namespace MeetGuard
{
    public partial class App : Application
    {
        /// <summary>
        /// Unused: ClaimSingleInstance takes its mutex name from the string table.
        /// </summary>
        private const string MutexName = "WELVIZA.MeetGuard.SingleInstance";
        /// <summary>
        /// Static so the named mutex stays owned for the life of the process; OnExit disposes it.
        /// </summary>
        private static Mutex _mutex;
        /// <summary>
        /// Created only in normal mode and null in every other mode, which OnExit checks before
        /// disposing.
        /// </summary>
        private MuteController _microphone;
        /// <summary>
        /// Loaded once in OnStartup, except in watchdog mode, and shared by reference with the
        /// engine, the tray and the background license refresh.
        /// </summary>
        public static AppSettings Settings { get; private set; }
        /// <summary>
        /// Null unless normal startup got past the single-instance check.
        /// </summary>
        public static MeetingMuteController Engine { get; private set; }
        /// <summary>
        /// Set only by the screenshot export path.
        /// </summary>
        internal static bool DemoMode { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            // Registered before anything else so exceptions thrown on the UI thread are logged and
            // shown. Setting Handled keeps the application running instead of terminating it.
            DispatcherUnhandledException += (_, args) =>
            {
                ErrorLog.LogException(StringTable.LazyString264(), args.Exception);
                MessageBox.Show(StringTable.LazyString265() + args.Exception.Message, StringTable.LazyString14(), MessageBoxButton.OK, MessageBoxImage.Error);
                args.Handled = true;
            };

            try
            {
                base.OnStartup(e);

                // Watchdog mode: the value is the id of the process to watch. A non-numeric id
                // exits with code 1 before any settings are loaded.
                var watchdogParent = ArgValue(e.Args, StringTable.LazyString0());
                if (!string.IsNullOrWhiteSpace(watchdogParent))
                {
                    if (!int.TryParse(watchdogParent, out var parentProcessId))
                    {
                        Shutdown(1);
                        return;
                    }

                    // The start time is read in UTC and passed along with the id. If that process
                    // has already exited, GetProcessById throws ArgumentException, so MinValue is
                    // passed instead and the gap is logged.
                    DateTime parentStart = DateTime.MinValue;
                    try
                    {
                        using (var parent = Process.GetProcessById(parentProcessId))
                        {
                            parentStart = parent.StartTime.ToUniversalTime();
                        }
                    }
                    catch (ArgumentException)
                    {
                        parentStart = DateTime.MinValue;
                        ErrorLog.LogMessage(StringTable.LazyString1());
                    }

                    // Shutdown(0) is reached only after MonitorOwner returns.
                    MuteRecovery.MonitorOwner(parentProcessId, parentStart);
                    Shutdown(0);
                    return;
                }

                // The export path suspends saving before Settings is loaded and the self-test switch
                // just after, so those runs leave the user's settings file untouched.
                var demoExportPath = ArgValue(e.Args, StringTable.LazyString2());
                if (!string.IsNullOrWhiteSpace(demoExportPath))
                {
                    SettingsStore.IsSaveSuspended = true;
                }
                Settings = SettingsStore.Load();

                // Runs whether the switch is bare or carries a value. The value, when present,
                // names a report file that receives one of two result strings, and the exit code
                // is 0 when every check passes and 1 otherwise.
                if (ArgValue(e.Args, StringTable.LazyString3()) != null || HasFlag(e.Args, StringTable.LazyString3()))
                {
                    SettingsStore.IsSaveSuspended = true;
                    var microphoneOk = SelfTest.RunSelfTests();
                    var reportPath = ArgValue(e.Args, StringTable.LazyString3());
                    if (!string.IsNullOrWhiteSpace(reportPath))
                    {
                        File.WriteAllText(reportPath, microphoneOk ? StringTable.LazyString5() : StringTable.LazyString4());
                    }
                    Shutdown(microphoneOk ? 0 : 1);
                    return;
                }

                if (HasFlag(e.Args, StringTable.LazyString6()))
                {
                    // RunMicrophoneSelfTest calls Shutdown itself, so this path returns without
                    // building the tray.
                    RunMicrophoneSelfTest(ArgValue(e.Args, StringTable.LazyString6()));
                    return;
                }

                // Screenshot export fakes a trial two days in, with server and local start equal.
                // The settings window gets no engine and is placed at Left -6000, so it renders
                // without appearing on a normal desktop. CaptureLater then saves the image and
                // exits.
                if (!string.IsNullOrWhiteSpace(demoExportPath))
                {
                    DemoMode = true;
                    Settings.TrialServerStartUtc = System.DateTime.UtcNow.AddDays(-2);
                    Settings.TrialStartUtc = Settings.TrialServerStartUtc;
                    Settings.TrialDaysUsed = 2;
                    var window = new SettingsWindow(Settings, null, ArgValue(e.Args, StringTable.LazyString7()) ?? StringTable.LazyString8())
                    {
                        WindowStartupLocation = WindowStartupLocation.Manual,
                        Left = -6000,
                        Top = 0
                    };
                    window.Show();
                    CaptureLater(window, demoExportPath);
                    return;
                }

                // Checked only after all special modes, so tests and exports can run alongside a
                // live instance. A second normal launch exits with code 0 after showing a message.
                if (!ClaimSingleInstance())
                {
                    Shutdown(0);
                    return;
                }

                // A failed recovery check is only logged; startup continues.
                if (!MuteRecovery.IsSafeToResume())
                {
                    ErrorLog.LogException(StringTable.LazyString9(), new IOException(StringTable.LazyString10()));
                }
                StartWatchdog();
                _microphone = new MuteController();
                Engine = new MeetingMuteController(_microphone, new MediaPauser(), () => DateTime.UtcNow, Settings);
                // Protection is active only when the setting is on and the license grants access.
                // TrayController re-evaluates both on every timer tick.
                Engine.SetEnabled(Settings.Enabled && LicenseService.HasAccess(Settings, null));
                var tray = new TrayController(Settings, Engine, _microphone);
                // Stored in application properties so OnExit can find and dispose it.
                Current.Properties[StringTable.LazyString11()] = tray;

                // License state is refreshed on the thread pool after the tray is up, so startup
                // does not wait for the server. Without a license key, the trial is refreshed
                // instead.
                Task.Run(() =>
                {
                    if (string.IsNullOrWhiteSpace(Settings.LicenseKey))
                    {
                        LicenseService.RefreshTrialFromServer(Settings);
                    }
                    else
                    {
                        LicenseService.RefreshLicense(Settings);
                    }
                });
            }
            catch (Exception ex)
            {
                // Any startup failure is logged, shown to the user, and ends the process with code
                // 1.
                ErrorLog.LogException(StringTable.LazyString12(), ex);
                MessageBox.Show(StringTable.LazyString13() + ex.Message, StringTable.LazyString14(), MessageBoxButton.OK, MessageBoxImage.Error);
                Shutdown(1);
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            try
            {
                // The engine's session is restored before the tray and microphone objects are
                // disposed.
                if (Engine != null)
                {
                    Engine.RestoreSession();
                }

                if (Current.Properties[StringTable.LazyString11()] is TrayController tray)
                {
                    tray.Dispose();
                }

                if (_microphone != null)
                {
                    _microphone.Dispose();
                    _microphone = null;
                }
            }
            catch (Exception ex)
            {
                // Cleanup failures are logged and set the exit code to 1. They do not prevent the
                // mutex from being released below.
                ErrorLog.LogException(StringTable.LazyString15(), ex);
                Environment.ExitCode = 1;
            }

            // Kept outside the try so the mutex is disposed even when cleanup above threw.
            if (_mutex != null)
            {
                _mutex.Dispose();
                _mutex = null;
            }
            base.OnExit(e);
        }

        /// <summary>
        /// Performs a round trip on the real default communications microphone. It mutes, confirms
        /// a recovery snapshot was stored, then unmutes. It mutes again through
        /// EnsureMicrophoneMuted and expects the same session id back. Finally it restores and
        /// checks that the mute state matches the starting state and that the snapshot is gone. ok
        /// is true only when all five checks hold.
        /// </summary>
        private void RunMicrophoneSelfTest(string reportPath)
        {
            var ok = false;
            string result;
            try
            {
                using (var microphone = new MuteController())
                {
                    var beforeMuted = microphone.IsMuted;
                    var defaultId = microphone.CurrentDeviceId;
                    // Expects MuteCurrentCommunicationsDevice to store a recovery snapshot, which snapshotSaved
                    // checks right after.
                    var session = microphone.MuteCurrentCommunicationsDevice();
                    var snapshotSaved = RecoveryStore.Load() != null;
                    var muted = microphone.IsMicrophoneMuted(session);
                    microphone.SetMicrophoneMuted(session, false);
                    var secondSession = microphone.EnsureMicrophoneMuted(session, true);
                    var restored = microphone.IsMicrophoneMuted(secondSession) && secondSession.SessionId == session.SessionId;
                    microphone.RestoreMicrophone(session);
                    var afterMuted = microphone.IsMuted == beforeMuted;
                    var snapshotAfter = RecoveryStore.Load();
                    ok = muted && restored && afterMuted && snapshotSaved && snapshotAfter == null;
                    // The report lists the device id followed by each check result, in the order
                    // the checks ran.
                    result = StringTable.LazyString16() + defaultId + StringTable.LazyString17() + beforeMuted + StringTable.LazyString18() + muted + StringTable.LazyString19() + restored + StringTable.LazyString20() + afterMuted + StringTable.LazyString21() + snapshotSaved + StringTable.LazyString22() + (snapshotAfter == null);
                    ErrorLog.LogMessage(StringTable.LazyString23() + result);
                }
            }
            catch (Exception ex)
            {
                // On an exception the report holds the exception text and ok stays false, so the
                // exit code is 1.
                result = ex.ToString();
                ErrorLog.LogException(StringTable.LazyString24(), ex);
            }
            // The report is written whether the test passed, failed or threw.
            if (!string.IsNullOrWhiteSpace(reportPath))
            {
                File.WriteAllText(reportPath, result);
            }
            Shutdown(ok ? 0 : 1);
        }

        /// <summary>
        /// Launches a hidden second copy of this executable with the current process id appended to
        /// an argument. The settings directory is passed through an environment variable. A failure
        /// to start is only logged, and the child process is neither awaited nor kept.
        /// </summary>
        private static void StartWatchdog()
        {
            try
            {
                var executable = Assembly.GetExecutingAssembly().Location;
                var psi = new ProcessStartInfo
                {
                    FileName = executable,
                    Arguments = StringTable.LazyString25() + Process.GetCurrentProcess().Id,
                    WorkingDirectory = AppContext.BaseDirectory,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                psi.EnvironmentVariables[StringTable.LazyString26()] = SettingsStore.SettingsDirectory;
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                ErrorLog.LogException(StringTable.LazyString27(), ex);
            }
        }

        private static bool ClaimSingleInstance()
        {
            // Requests initial ownership of a named system mutex, where createdNew false means
            // another process already created it. The Mutex object is stored in _mutex either way,
            // and OnExit disposes it.
            _mutex = new Mutex(true, StringTable.LazyString28(), out bool createdNew);
            if (createdNew)
            {
                return true;
            }
            MessageBox.Show(StringTable.LazyString29(), StringTable.LazyString14(), MessageBoxButton.OK, MessageBoxImage.Information);
            return false;
        }

        /// <summary>
        /// Waits 1.2 seconds on the dispatcher so the window can lay out and render, then saves it
        /// as a PNG at 2.2 times its size. For example, a 500 by 400 window gives a 1100 by 880
        /// bitmap at 211.2 DPI.
        /// </summary>
        private static void CaptureLater(Window window, string path)
        {
            var timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1200) };
            timer.Tick += (_, __) =>
            {
                // Stopped first so the capture runs exactly once.
                timer.Stop();
                try
                {
                    var bitmap = new System.Windows.Media.Imaging.RenderTargetBitmap((int)Math.Ceiling(window.ActualWidth * 2.2), (int)Math.Ceiling(window.ActualHeight * 2.2), 96 * 2.2, 96 * 2.2, System.Windows.Media.PixelFormats.Pbgra32);
                    bitmap.Render(window);
                    var encoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
                    encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmap));
                    using (var stream = File.Create(path))
                    {
                        encoder.Save(stream);
                    }
                }
                catch (Exception ex)
                {
                    // Rendering errors go to a sidecar file named from the path plus a suffix.
                    File.WriteAllText(path + StringTable.LazyString266(), ex.ToString());
                }
                if (window is SettingsWindow settingsWindow)
                {
                    File.WriteAllText(path + StringTable.LazyString267(), settingsWindow.DescribeState());
                }
                // The application exits with code 0 whether or not the capture succeeded.
                Current.Shutdown(0);
            };
            timer.Start();
        }

        /// <summary>
        /// Matches an argument equal to the name, or the name followed by the separator and a
        /// value, ignoring case. A null array or null item never matches.
        /// </summary>
        private static bool HasFlag(string[] args, string name)
        {
            if (args == null)
            {
                return false;
            }
            foreach (var item in args)
            {
                if (string.Equals(item, name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                if (item != null && item.StartsWith(name + StringTable.LazyString30(), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the text after the first argument that starts with the name and separator, with
        /// leading and trailing double quotes trimmed, or null when nothing matches. For the name
        /// and separator followed by "report.txt" in quotes, it returns report.txt. A bare switch
        /// without the separator yields null, which is why the self-test check also consults
        /// HasFlag.
        /// </summary>
        private static string ArgValue(string[] args, string name)
        {
            if (args == null)
            {
                return null;
            }
            var prefix = name + StringTable.LazyString30();
            foreach (var item in args)
            {
                if (item != null && item.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    return item.Substring(prefix.Length).Trim('"');
                }
            }
            return null;
        }
    }
}
