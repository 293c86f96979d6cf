namespace Patcher
{
    /// <summary>
    /// Read from patcherConfig.json; the defaults let the launcher run without it. Paths are relative
    /// to the working folder.
    /// </summary>
    public class PatcherConfig
    {
        public string releaseStep = "LIVE";
        public string[] releaseStepList = { "LIVE", "QA" };
        public Resolution[] resolutions =
        {
            new() { width = 1920, height = 1080 },
            new() { width = 1600, height = 900 },
            new() { width = 1280, height = 720 },
        };
        public string launchSettingPath = "launchSetting.json";
        public string localVersionFilePath = "version.json";
        public string LauncherUpdateFolder = "LauncherUpdate";
        public string exePath = "Luna.exe";
        public string updaterPath = "LauncherUpdater.exe";
    }

    public class Resolution
    {
        public int width;
        public int height;
    }
}
