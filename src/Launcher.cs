/*
 * Resolves per-region build configuration from one fixed project setting object and derives build
 * version file paths, package names, product names and stage lists from it. Lookups by enum or by
 * text both read the project's region table and throw when nothing matches, so callers get a
 * setting or an exception, never null. A lazily created instance holds the current setting, which
 * defaults to the THAI stage. JSON extension helpers serialize enums by name and turn
 * deserialization failures into logged default results instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ElbeRio.CloudStorage;
using ElbeRio;
using ElbeRio.ProjSetting;

public class BuildSetting
{
    /// <summary>
    /// Every static lookup below reads its regions from this one object, so it sets which project's
    /// regions are used.
    /// </summary>
    private static IProjectSetting CurrentProject = new LunaProjectSetting ();
    public static ICloudStorageSetting BuildAwsSetting => CurrentProject.BuildAwsSetting;
    public static string GetBuildVersionFile(BuildStage stage, BuildPlatform platform)
    {
        var setting = getSetting(stage);
        var buildCodeStage = setting.getBuildCodeStage();
        // The path combines the region's build code stage with the platform's string form.
        var fileName = $"BuildSetting/BUILDCODE_{buildCodeStage}_{platform}.txt";
        return fileName;
    }
    public static readonly BuildSetting instance = new BuildSetting();
    public static RegionSetting getSetting(BuildStage targetStage)
    {
        var regions = CurrentProject.GetRegions();
        // A stage with no region entry yields null here, which is turned into an exception.
        var setting = regions.Get(targetStage, null);
        if (setting == null)
            throw new Exception("BuildStage Error = " + targetStage.ToString());
        return setting;
    }
    public static RegionSetting getSetting(string targetStage)
    {
        var stageLower = targetStage.ToLower();

        var regions = CurrentProject.GetRegions();
        foreach (var setting in regions.Values)
        {
            // The stage name is compared ignoring case, and otherwise the lowercased input is
            // checked against the region's alias.
            if (string.Equals(setting.buildStage.ToString(), stageLower, StringComparison.CurrentCultureIgnoreCase))
                return setting;
            if (setting.alias.Contains(stageLower))
                return setting;
        }
        throw new Exception("BuildStage Error = " + targetStage);
    }
    public static string getPackageName(BuildStage targetStage, BuildPlatform buildPlatform)
    {
        var setting = getSetting(targetStage);
        // Only the Android, iOS and Standalone target groups have a package name; any other group
        // throws instead of returning the empty string.
        var platform = buildPlatform.buildTargetGroup;
        string packageName = "";
        switch (platform)
        {
            case SoulBuildTargetGroup.Android:
                packageName = setting.packageName_And;
                break;
            case SoulBuildTargetGroup.iOS:
                packageName = setting.packageName_Ios;
                break;  
            case SoulBuildTargetGroup.Standalone:
                packageName = setting.packageName_Standalone;
                break;
            default:
                throw new Exception("getPackageName failed");
        }
        return packageName;
    }
    public static string getProductName(BuildStage targetStage)
    {
        var setting = getSetting(targetStage);
        return setting.productName;
    }
    /// <summary>
    /// Reading this creates the current setting on first use, so it reports the runtime stage of
    /// the default THAI region.
    /// </summary>
    public static BuildStage runtimeStage => instance.currentSetting.runtimeStage;
    static BuildStage _defaultStage = BuildStage.THAI;

    RegionSetting _currentSetting = null;
    public RegionSetting currentSetting
    {
        get
        {
            if (_currentSetting == null)
            {
                _currentSetting = getSetting(_defaultStage);
            }
            return _currentSetting;
        }
    }

    public static List<RegionSetting> getSettingsByRuntimeStage(BuildStage buildStage)
    {
        // The stage's own setting always comes first, and getSetting throws if the stage has no
        // region.
        List<RegionSetting> settings = new();
        settings.Add(getSetting(buildStage));
        var regions = CurrentProject.GetRegions();
        foreach (var setting in regions.Values)
        {
            // A region whose runtime stage matches is added only if it is a different build stage,
            // so the first entry is not repeated. For stages A and B that both run as A, asking
            // for A gives A's setting followed by B's.
            if (buildStage == setting.runtimeStage && buildStage != setting.buildStage)
                settings.Add(setting);
        }

        return settings;
    }
    public static BuildStage GetDefaultStage()
    {
        return _defaultStage;
    }
    public static List<BuildStage> GetAllStages()
    {
        var list = CurrentProject.GetRegions().Values.Select(e => e.buildStage).ToList();
        return list;
    }
}
public static class JsonSerialize
{
    public static string serializeToJson(this object obj)
    {
        return serializeToJson(obj, false, false, false);
    }
    public static string serializeToJson(this object obj, bool beautify, bool ignoreNull = false, bool ignoreDefault = false)
    {
        var setting = new JsonSerializerSettings();
        setting.Formatting = beautify ? Formatting.Indented : Formatting.None;
        setting.NullValueHandling = ignoreNull ? NullValueHandling.Ignore : NullValueHandling.Include;
        // With ignoreDefault, members holding their type's default value are left out of the
        // output.
        setting.DefaultValueHandling = ignoreDefault ? DefaultValueHandling.Ignore | DefaultValueHandling.IgnoreAndPopulate : DefaultValueHandling.Include;
        // Enums are written as their names rather than numbers.
        setting.Converters = new List<JsonConverter>() { new Newtonsoft.Json.Converters.StringEnumConverter() };
        return Newtonsoft.Json.JsonConvert.SerializeObject(obj, setting);
    }
 
    public static T deserializeFromJson<T>(this string json, bool logException = true)
    {
        try
        {
            var setting = new JsonSerializerSettings();
            setting.Converters = new List<JsonConverter>() { new Newtonsoft.Json.Converters.StringEnumConverter() };
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, setting);
        }
        catch (Exception ex)
        {
            // On failure the caller gets default(T), such as null for reference types or 0 for
            // int, and logging can be turned off.
            if (logException)
            {
                Logger.Log(json);
                Logger.Log(ex.Message);
                Logger.Log(ex.StackTrace);
            }
            return default(T);
        }
    }
    public static object deserializeFromJson(this string json, Type type)
    {
        try
        {
            var setting = new JsonSerializerSettings();
            setting.Converters = new List<JsonConverter>() { new Newtonsoft.Json.Converters.StringEnumConverter() };
            // Replace makes collections and objects be built anew rather than filled into values
            // made by constructors.
            setting.ObjectCreationHandling = ObjectCreationHandling.Replace;
            return Newtonsoft.Json.JsonConvert.DeserializeObject(json, type, setting);
        }
        catch (Exception ex)
        {
            Logger.Log(json);
            Logger.Log(ex.Message);
            Logger.Log(ex.StackTrace);
            return null;
        }
    }
    public static List<T> deserializeListFromJson<T>(this string json)
    {
        try
        {
            // The JSON text null gives a null array, so ToList throws and the catch returns an
            // empty list.
            var list = Newtonsoft.Json.JsonConvert.DeserializeObject<T[]>(json);
            return list.ToList();
        }
        catch (Exception ex)
        {
            Logger.Log(json);
            Logger.Log(ex.Message);
            Logger.Log(ex.StackTrace);
            return new List<T>();
        }
    }


    public static string toSerializeKey(this object obj)
    {
        // Enum keys become their integer value as text, so a member with value 3 gives "3". A null
        // argument is not a string, so GetType is called on null and throws.
        if (obj is string)
            return obj as string;
        else if (obj.GetType().IsEnum)
            return Convert.ToInt32(obj).ToString();
        else
            return obj.ToString();
    }
}
