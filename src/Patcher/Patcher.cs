using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ElbeRio.ProjSetting;
using MelvoRix;

namespace Patcher
{
    /// <summary>
    /// Brings the working folder up to the latest build of a release step from the build storage,
    /// where each build's patch is "{releaseStep}/Patch/{runtimeStage}/{buildCode}.zip".
    /// </summary>
    public class Patcher
    {
        static readonly HttpClient http = new HttpClient();
        static readonly BuildPlatform standalone = new BuildPlatform { buildTargetGroup = SoulBuildTargetGroup.Standalone };

        public static bool AutoUpdate => Environment.GetCommandLineArgs().Contains("-autoUpdate");

        readonly IView _view;
        readonly string _releaseStep;
        readonly List<string> _versionsToDownload;
        bool _completed;

        public string message;
        public string error;
        /// <summary>
        /// A fraction from 0 to 1; null until the first download starts.
        /// </summary>
        public double? progress;

        public Patcher(PatcherConfig config, IView view, string releaseStep, List<string> versionsToDownload)
        {
            _view = view;
            _releaseStep = releaseStep;
            _versionsToDownload = versionsToDownload;
        }

        public bool IsCompleted() => _completed;

        public static VersionInfo GetCurrentVersion(PatcherConfig config)
        {
            return VersionInfo.ReadFile(config.localVersionFilePath) ?? VersionInfo.None;
        }

        /// <summary>
        /// Reads the launcher stage's Standalone build version file of the release step; None where
        /// it can't be read.
        /// </summary>
        public static async Task<VersionInfo> GetLatestVersion(string releaseStep)
        {
            var url = BuildSetting.BuildAwsSetting.GetUrl(releaseStep + "/" + BuildSetting.GetBuildVersionFile(BuildSetting.runtimeStage, standalone));
            try
            {
                return VersionInfo.Parse((await http.GetStringAsync(url)).Trim()) ?? VersionInfo.None;
            }
            catch (Exception ex)
            {
                Logger.Error($"GetLatestVersion {url} {ex.Message}");
                return VersionInfo.None;
            }
        }

        /// <summary>
        /// Every build code after the current one up to the latest, starting from the latest's base
        /// build where the current one is older than that base or unknown.
        /// </summary>
        public static List<string> CollectVersionsToDownload(VersionInfo current, VersionInfo latest, PatcherConfig config)
        {
            var versions = new List<string>();
            if (latest.IsNone() || current.buildCode == latest.buildCode)
                return versions;

            int baseBuildCode = int.Parse(latest.baseBuildCode);
            int latestBuildCode = int.Parse(latest.buildCode);
            int currentBuildCode = int.Parse(current.buildCode);
            int from = current.IsNone() || currentBuildCode < baseBuildCode ? baseBuildCode : currentBuildCode + 1;
            for (int code = from; code <= latestBuildCode; code++)
                versions.Add(code.ToString());
            return versions;
        }

        /// <summary>
        /// Downloads and extracts each build in order over the working folder. The first failure
        /// sets error and stops; OnCompleted follows the last build only.
        /// </summary>
        public async Task Run()
        {
            try
            {
                for (int i = 0; i < _versionsToDownload.Count; i++)
                {
                    var buildCode = _versionsToDownload[i];
                    message = $"Downloading build {buildCode} ({i + 1}/{_versionsToDownload.Count})";
                    progress = (double)i / _versionsToDownload.Count;
                    _view.Invalidate();

                    var url = BuildSetting.BuildAwsSetting.GetUrl(_releaseStep + "/Patch/" + BuildSetting.runtimeStage + "/" + buildCode + ".zip");
                    using var response = await http.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                    using var zip = await response.Content.ReadAsStreamAsync();
                    ZipFile.ExtractToDirectory(zip, Directory.GetCurrentDirectory(), true);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                _view.Invalidate();
                return;
            }

            message = "Patch completed";
            progress = 1;
            _completed = true;
            _view.OnCompleted();
        }
    }
}
