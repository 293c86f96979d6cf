/*
 * Keeps build and test settings as JSON in a file relative to the working directory, loaded lazily
 * on first access. Save takes the current instance or a new one, lets the caller change it, and
 * writes it back. Clear drops the cached copy and deletes the file.
 */
using ElbeRio;
using ElbeRio.ProjSetting;
using System;
using System.IO;

namespace MelvoRix
{
    public class BuildTestSetting
    {
        private static BuildTestSetting _instance;

        static string path = "buildtestsetting.txt";
        public BuildStage buildStage;
        public ElbeRio.Platform platform;
        public ElbeRio.Platform marketType;
        public int buildCode;

        public static BuildTestSetting instance
        {
            get
            {
                // Returns null when no file exists. A missing file is checked again on every
                // access, but a loaded instance stays cached.
                if(_instance == null && File.Exists(path))
                {
                    string json = File.ReadAllText(path);
                    _instance = JsonSerialize.deserializeFromJson<BuildTestSetting>(json);
                    Logger.Log("## BuildTestSetting.txt " + json);
                }
                return _instance;
            }
        }
        public static void Clear() {
            _instance = null;
            if(File.Exists(path)) File.Delete(path);
        }
        public static void Save(Action<BuildTestSetting> action)
        {
            // A newly created object is not stored in _instance, so the next read reloads it from
            // the file just written.
            var setting = instance ?? new BuildTestSetting();
            action(setting);
            File.WriteAllText(path, JsonSerialize.serializeToJson(setting));
        }
    }
}
