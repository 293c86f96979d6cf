/*
 * Version record with version text, build code and base build code, read from a file holding JSON
 * or a bare build code. None is a sentinel whose build code "0" is what IsNone tests.
 */
using System;
using System.IO;
using System.Linq;

namespace MelvoRix
{
    public class VersionInfo
    {
        public string version = "1.0.0";
        public string buildCode = "1";
        public string baseBuildCode = "1";

        public static VersionInfo Parse(string str)
        {
            // Text without a brace counts as the build code, so "42" gives version 1.0.0, build
            // 42, and ToString shows "1.0.0 (42)".
            if (!str.Contains("{"))
            {
                return new VersionInfo { version = "1.0.0", buildCode = str, baseBuildCode = "1" };
            }
            return JsonSerialize.deserializeFromJson<VersionInfo>(str);
        }
        public override string ToString() => version + " (" + buildCode + ")";
        public bool IsNone()
        {
            return buildCode == "0";
        }
        public static VersionInfo None = new VersionInfo() { version = "0.0.0", buildCode = "0" };
        public static VersionInfo ReadFile(string initVersionInfoPath)
        {
            // A missing file yields null, not the None sentinel.
            if (!File.Exists(initVersionInfoPath)) return null;
            string json = File.ReadAllText(initVersionInfoPath);
            return Parse(json);
        }
    }
}
