/*
 * Supplies the build storage bucket and a region setting for each build stage.
 */
using System.Collections.Generic;
using ElbeRio.CloudStorage;

namespace ElbeRio.ProjSetting
{
    public interface IProjectSetting
    {
        ICloudStorageSetting BuildAwsSetting { get; }
        Dictionary<BuildStage, RegionSetting> GetRegions();
    }
}
