/*
 * Addressing settings for three cloud storage providers, each implementing ICloudStorageSetting
 * with a type tag, a bucket name and GetUrl. GetUrl turns an object key into a public URL. A
 * configured base URL (a CDN base, or a URL map base for Google Cloud Storage) takes priority.
 * Otherwise the URL is built on the provider's default host from the bucket name.
 */
using Amazon;
namespace ElbeRio.CloudStorage
{
    public class AliCloudRegion : ICloudStorageSetting
    {
        public string cloudFrontBaseUrl = null;

        public enum FERefreshMethod
        {
            None,
            Invalidate
        }

        public FERefreshMethod refreshMethod = FERefreshMethod.None;


        public string distibutionId = null;

        public string type => "ali";

        public string bucketName { get; set; }


        public string accessKey;

        public string secretKey;

        public string EndPoint;

        public string GetUrl(string key)
        {
            // The key is appended after exactly one slash, so a base URL ending in a slash or a
            // key starting with one produces a doubled slash.
            if (cloudFrontBaseUrl.IsNotEmpty())
                return cloudFrontBaseUrl + "/" + key;
            else
                return $"https://{bucketName}.{EndPoint}/{key}";
        }
    }
    public class AwsRegion : ICloudStorageSetting
    {
        public string region;

        public string cloudFrontBaseUrl = null;
        public enum FERefreshMethod
        {
            None,
            Invalidate,
            InvalidateTencent
        }
        public FERefreshMethod refreshMethod = FERefreshMethod.None;

        public string distibutionId = null;

        public string type => "aws";
        public string CustomEndPoint;

        public string accessKey;

        public string secretKey;


        public string bucketName { get; set; }

        /// <summary>
        /// Looked up again on every access from the region system name, for example "us-east-1",
        /// through the AWS SDK.
        /// </summary>
        public RegionEndpoint RegionEndpoint => RegionEndpoint.GetBySystemName(region);


        public string GetUrl(string key)
        {
            if (cloudFrontBaseUrl.IsNotEmpty())
                return cloudFrontBaseUrl + "/" + key;
            else
                return $"https://{bucketName}.s3.{region}.amazonaws.com/{key}";
        }
    }
    public class GoogleStorageRegion : ICloudStorageSetting
    {
        public string type => "gs";

        public string bucketName { get; set; }
        public string GetUrl(string path)
        {
            // A non-empty URL map base replaces the bucket name entirely, so the key is appended
            // straight after it.
            if (urlMapBaseUrl.IsNotEmpty())
            {
                return urlMapBaseUrl + "/" + path;
            }
            else
                return "https://storage.googleapis.com/" + bucketName + "/" + path;
        }

        public string credentialPath = "GoogleAuth/TW.json";
        public string projectId = "your-project-id";

        public string urlMapName;

        public string urlMapBaseUrl;
    }
}
