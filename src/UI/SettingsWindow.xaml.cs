using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MeetGuard.Core;
using MeetGuard.Guard;
using Resources;

namespace MeetGuard.UI
{
    /// <summary>
    /// The switches, the protection status and the licence. engine is null in the settings-snapshot
    /// mode and the self-test, where mode is the state shown instead.
    /// </summary>
    public partial class SettingsWindow : Window
    {
        private readonly AppSettings _settings;
        private readonly MeetingMuteController _engine;
        private readonly string _mode;

        public SettingsWindow(AppSettings settings, MeetingMuteController engine, string mode)
        {
            InitializeComponent();
            _settings = settings;
            _engine = engine;
            _mode = mode;
            Title = StringTable.LazyString14();
            // The check boxes are bound two-way to the settings' switches.
            DataContext = settings;
            RefreshStatus();
        }

        /// <summary>
        /// What the window shows, one line each: the switches, the status line, the licence and the
        /// last message.
        /// </summary>
        public string DescribeState()
        {
            var lines = SwitchesPanel.Children.OfType<CheckBox>().Select(box => box.Content + "=" + box.IsChecked).ToList();
            lines.Add(StatusText.Text);
            lines.Add(LicenseText.Text);
            lines.Add(MessageText.Text);
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Types a lower-case key without separators into the key box and expects it back in five
        /// groups, and an empty box to give no key.
        /// </summary>
        public bool VerifyLicenseInput()
        {
            var entered = LicenseKeyBox.Text;
            var typed = Guid.NewGuid().ToString("N").Substring(0, 20);
            LicenseKeyBox.Text = typed;
            var key = EnteredLicenseKey();
            var keyOk = key != null && key == LicenseService.NormalizeLicenseKey(key) && new string(key.Where(char.IsLetterOrDigit).ToArray()) == typed.ToUpperInvariant();
            LicenseKeyBox.Text = string.Empty;
            var emptyOk = EnteredLicenseKey() == null;
            LicenseKeyBox.Text = entered;
            return keyOk && emptyOk;
        }

        private string EnteredLicenseKey()
        {
            return LicenseService.NormalizeLicenseKey(LicenseKeyBox.Text);
        }

        private void RefreshStatus()
        {
            StatusText.Text = _engine == null ? _mode : string.Join(" ", _engine.State, _engine.CurrentMeeting, _engine.LastError, _engine.LastMediaError);
            var status = LicenseService.GetAccessStatus(_settings);
            LicenseText.Text = string.Join(" ", status.State, status.DaysLeft, status.ExpiryText, status.GraceDaysLeft, status.Message);
            LicenseText.Foreground = status.IsUrgent ? Brushes.Red : SystemColors.ControlTextBrush;
        }

        private void SwitchEngine()
        {
            // As the tray's toggle: protection runs only while the setting and licence access
            // allow it.
            if (_engine != null) _engine.SetEnabled(_settings.Enabled && LicenseService.HasAccess(_settings));
        }

        private void ShowResult(string message)
        {
            MessageText.Text = message;
            RefreshStatus();
        }

        private void OnSwitchClick(object sender, RoutedEventArgs e)
        {
            SettingsStore.Save(_settings);
            if (sender == EnabledBox) SwitchEngine();
            RefreshStatus();
        }

        private void OnActivateClick(object sender, RoutedEventArgs e)
        {
            LicenseService.TryActivateLicense(_settings, EnteredLicenseKey(), EmailBox.Text, out string message);
            SwitchEngine();
            ShowResult(message);
        }

        private void OnReleaseClick(object sender, RoutedEventArgs e)
        {
            LicenseService.TryDeactivateLicense(_settings, out string message);
            SwitchEngine();
            ShowResult(message);
        }

        private void OnResendClick(object sender, RoutedEventArgs e)
        {
            LicenseService.TryRegisterEmail(_settings, EmailBox.Text, out string message);
            ShowResult(message);
        }
    }
}
