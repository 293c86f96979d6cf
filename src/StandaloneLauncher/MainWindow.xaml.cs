/*
 * Runs a launcher window that compares the installed game version with the latest one for the
 * chosen release step, downloads the needed patches, and starts the game with saved screen
 * options. The constructor reads the patcher config and launch settings from JSON, fills the
 * controls, then starts PrepareToPatch, which fetches the latest version, works out what to
 * download and may auto-patch or auto-launch. A Patcher is created only when patching starts,
 * receives this window as its view, and reports back through Invalidate and OnCompleted. Panel
 * visibility is derived from the version fields and the patcher by the three Is… checks, and
 * screen-setting changes are written to disk at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json;
using Patcher;
using ElbeRio.ProjSetting;

namespace StandaloneLauncher
{
    public partial class MainWindow : IView
    {
        /// <summary>
        /// A relative path, so it is resolved against the process working directory.
        /// </summary>
        private const string PatcherConfigPath = "patcherConfig.json";
        private readonly PatcherConfig _config;
        private Patcher.Patcher _patcher;
        private readonly LaunchSetting _launchSetting;
        private List<string> _versionsToDownload;
        private MelvoRix.VersionInfo _currentVersion;
        /// <summary>
        /// Starts as None so the IsNone checks work before the first fetch finishes.
        /// </summary>
        private MelvoRix.VersionInfo _latestVersion = MelvoRix.VersionInfo.None;
        /// <summary>
        /// Guards ReleaseStep_OnSelectionChanged, which fires while InitUI selects the initial
        /// step.
        /// </summary>
        private bool _inited = false;

        public MainWindow()
        {
            // The config must be read first because ReadLaunchSetting takes its path from _config.
            _config = ReadConfig();
            _launchSetting = ReadLaunchSetting();

            InitializeComponent();
            InitUI();
            // Async void: it returns at its first await, so the window opens before the version
            // fetch ends.
            PrepareToPatch();
        }

        private void InitUI()
        {
            foreach (string step in _config.releaseStepList ?? new string[0])
                ReleaseStep.Items.Add(step);
            // IndexOf returns -1 for an unknown step, leaving nothing selected.
            ReleaseStep.SelectedIndex = ReleaseStep.Items.IndexOf(_config.releaseStep);

            // A selector with fewer than two choices is hidden.
            if (_config.releaseStepList == null || _config.releaseStepList.Length < 2)
                ReleaseStep.Visibility = Visibility.Collapsed;
          
            // One background per runtime stage; any other stage shows neither image.
            SetVisible(BgImage_TW, BuildSetting.instance.currentSetting.runtimeStage == BuildStage.TW);
            SetVisible(BgImage_THAI, BuildSetting.instance.currentSetting.runtimeStage == BuildStage.THAI);
            
            SetFullScreenMode(_launchSetting.fullscreen);

            foreach (Resolution e in _config.resolutions)
            {
                Resolutions.Items.Add(new ComboBoxItem
                {
                    Content = BuildResolutionText(e.width, e.height)
                });
            }

            // FindIndex gives -1 when the saved size is not in the config list, so no entry is
            // selected.
            Resolutions.SelectedIndex = Array.FindIndex(_config.resolutions,
                e => e.width == _launchSetting.width && e.height == _launchSetting.height);

            _inited = true;
        }

        private void SetVisible(Image img, bool b)
        {
            img.Visibility = b ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SetFullScreenMode(bool val)
        {
            FullScreenMode.Visibility = val ? Visibility.Visible : Visibility.Collapsed;
            WindowMode.Visibility = !val ? Visibility.Visible : Visibility.Collapsed;
        }

        private async void PrepareToPatch()
        {
            _currentVersion = Patcher.Patcher.GetCurrentVersion(_config);
            _latestVersion = await Patcher.Patcher.GetLatestVersion(_config.releaseStep);
            _versionsToDownload = Patcher.Patcher.CollectVersionsToDownload(_currentVersion, _latestVersion, _config);
            Invalidate();

            // With auto-update on, an up-to-date install launches the game right away, otherwise
            // patching starts if it is ready.
            if (Patcher.Patcher.AutoUpdate)
            {
                if (IsPatchCompleted())
                    StartButton_OnClick(null, null);
                else if (IsReadyToPatch())
                    StartPatch_OnClick(null, null);
            }
        }

        private PatcherConfig ReadConfig()
        {
            try
            {
                string json = File.ReadAllText(PatcherConfigPath);
                return JsonSerialize.deserializeFromJson<PatcherConfig>(json, true) ?? throw new JsonException(PatcherConfigPath);
            }
            catch (FileNotFoundException)
            {
                return new PatcherConfig();
            }
            catch (Exception)
            {
                var ret = new PatcherConfig();
                string json = JsonSerialize.serializeToJson(ret, true, false, false);
                File.WriteAllText(PatcherConfigPath, json);
                return ret;
            }
        }

        private LaunchSetting ReadLaunchSetting()
        {
            try
            {
                string json = File.ReadAllText(_config.launchSettingPath);
                return JsonSerialize.deserializeFromJson<LaunchSetting>(json, true) ?? throw new JsonException(_config.launchSettingPath);
            }
            catch
            {
                var ret = new LaunchSetting();
                string json = JsonSerialize.serializeToJson(ret, true, false, false);
                File.WriteAllText(_config.launchSettingPath, json);
                return ret;
            }
        }

        private void DoStartPatch()
        {
            // The window passes itself as the view, so the patcher can call Invalidate and
            // OnCompleted.
            _patcher = new Patcher.Patcher(_config, this, _config.releaseStep, _versionsToDownload);
            _patcher.Run();
        }

        public void Invalidate()
        {
            Prepare.Visibility = IsReadyToPatch() ? Visibility.Visible : Visibility.Collapsed;
            Patching.Visibility = IsPatching() ? Visibility.Visible : Visibility.Collapsed;
            PatchComplete.Visibility = IsPatchCompleted() ? Visibility.Visible : Visibility.Collapsed;
            CurrentVersion.Content = _currentVersion.ToString();
            LatestVersion.Content = _latestVersion.ToString();

            // Message, progress and the start button are only updated once a patcher exists.
            if (_patcher == null)
                return;

            Message.Content = _patcher.error ?? _patcher.message;
            // Progress is a fraction scaled to the bar; with Maximum 100, 0.25 gives 25, and no
            // value gives 0.
            Progress.Value = _patcher.progress.GetValueOrDefault() * Progress.Maximum;
            StartPatch.IsEnabled = !_latestVersion.IsNone();
        }

        public void OnCompleted()
        {
            // Making current equal latest turns IsPatchCompleted true, so the Close below does not
            // raise the patching prompt in OnClosing.
            _currentVersion = _latestVersion;
            File.WriteAllText(_config.localVersionFilePath, JsonSerialize.serializeToJson(_currentVersion, false, false, false));

            // ランチャー更新が存在する場合
            if (Directory.Exists(_config.LauncherUpdateFolder))
            {
                // The updater gets the launcher file name and update folder, and this window
                // closes so the launcher can be replaced.
                RunLauncherUpdater();
                base.Close();
            }
            else
            {
                Invalidate();
            }
        }

        private bool IsReadyToPatch()
        {
            // An unknown latest version keeps the prepare panel shown.
            if (_latestVersion.IsNone())
                return true;

            // Otherwise patching is ready only with versions to fetch, an incomplete install and
            // no patcher started yet.
            return _versionsToDownload.IsNotEmpty() && !IsPatchCompleted() && _patcher == null;
        }

        private bool IsPatching()
        {
            // Patching means a known target, a started patcher, an incomplete install and no error
            // text.
            return _latestVersion != null
                   && !_latestVersion.IsNone()
                   && _patcher != null
                   && !IsPatchCompleted()
                   && !_patcher.error.IsNotEmpty();
        }

        private bool IsPatchCompleted()
        {
            // False while the latest version is unknown; with build codes 120 and 120 the install
            // counts as complete without patching.
            return !_latestVersion.IsNone() && (_currentVersion.buildCode == _latestVersion.buildCode ||
                                                _patcher?.IsCompleted() == true);
        }

        private void StartButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                LaunchGame();
                base.Close();
            }
            catch (Exception ex)
            {
                // On failure the error goes to the console and the window stays open.
                Console.WriteLine("An error occurred: " + ex.Message);
            }
        }

        private void LaunchGame()
        {
            // With fullscreen on and 1920x1080 this passes -screen-fullscreen 1 -screen-width 1920
            // -screen-height 1080.
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                FileName = _config.exePath,
                ArgumentList =
                {
                    "-screen-fullscreen", _launchSetting.fullscreen ? "1" : "0",
                    "-screen-width", _launchSetting.width.ToString(),
                    "-screen-height", _launchSetting.height.ToString()
                }
            };
            Process.Start(processStartInfo);
        }

        private void RunLauncherUpdater()
        {
            // Only the file name of the entry assembly is passed, not its full path.
            string scriptPath = Path.GetFileName(Assembly.GetEntryAssembly()!.Location);

            // launcherUpdater.exe -launcherPath LauncherUpdater.exe -updateFolder UpdaterFolder
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                FileName = _config.updaterPath,
                ArgumentList =
                {
                    "-launcherPath", scriptPath,
                    "-updateFolder", _config.LauncherUpdateFolder,
                }
            };

            Process.Start(processStartInfo);
        }

        private void StartPatch_OnClick(object sender, RoutedEventArgs e)
        {
            DoStartPatch();
            Invalidate();
        }

        private void ClearPatchInfo()
        {
            // Emptying the list before refetching keeps the panels from showing the old step's
            // download set.
            _versionsToDownload?.Clear();
            Invalidate();
        }

        private void Resolutions_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem selectedItem = (ComboBoxItem)Resolutions.SelectedItem;
            // Relies on the WxH text built by BuildResolutionText, so "1280x720" gives width 1280
            // and height 720.
            string[] split = selectedItem.Content.ToString().Split('x');
            _launchSetting.width = int.Parse(split[0]);
            _launchSetting.height = int.Parse(split[1]);
            SaveLaunchSetting();
        }

        private string BuildResolutionText(int w, int h)
        {
            return $"{w}x{h}";
        }

        private void FullScreenMode_OnClick(object sender, RoutedEventArgs e)
        {
            // This button is shown in fullscreen mode, so clicking it switches to window mode;
            // WindowMode_OnClick does the reverse.
            _launchSetting.fullscreen = false;
            SetFullScreenMode(false);
            SaveLaunchSetting();
        }

        private void WindowMode_OnClick(object sender, RoutedEventArgs e)
        {
            _launchSetting.fullscreen = true;
            SetFullScreenMode(true);
            SaveLaunchSetting();
        }

        private void SaveLaunchSetting()
        {
            string json = JsonSerialize.serializeToJson(_launchSetting, true, false, false);
            File.WriteAllText(_config.launchSettingPath, json);
        }

        private void ReleaseStep_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The step is only changed in memory; the config file is not rewritten.
            _config.releaseStep = (string)ReleaseStep.SelectedItem;

            if (!_inited)
                return;

            // A new step means a new latest version, so the download set is cleared and the fetch
            // repeated.
            ClearPatchInfo();
            PrepareToPatch();
        }

        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                // WPF's DragMove needs the left button held, hence the check; it lets the window
                // be moved by dragging anywhere on it.
                DragMove();
            }
        }

        private void Close_OnClick(object sender, RoutedEventArgs e)
        {
            base.Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Every close path, including Close_OnClick and the launches, passes through here, so
            // only an active patch asks for confirmation.
            if (IsPatching())
            {
                MessageBoxResult result =
                    MessageBox.Show("Are you sure you want to exit? Patching is in progress.", Title, MessageBoxButton.YesNo);

                if (result != MessageBoxResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            base.OnClosing(e);
        }

        private void Minimize_OnClick(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
    }
}
