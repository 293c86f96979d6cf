/*
 * A storage bucket that turns an object key into a download URL.
 */
namespace ElbeRio.CloudStorage
{
    public interface ICloudStorageSetting
    {
        string type { get; }
        string bucketName { get; set; }
        string GetUrl(string key);
    }
}
