/*
 * Checks URL building for the three bucket kinds. A non-empty base URL replaces the host built
 * from the bucket, and an empty or missing one falls back to it.
 */
using Amazon;
using ElbeRio.CloudStorage;
using Xunit;

public class CloudStorageTests
{
    [Fact]
    public void UrlsWithAndWithoutABaseUrl()
    {
        var ali = new AliCloudRegion { bucketName = "b", EndPoint = "oss.example" };
        Assert.Equal("https://b.oss.example/k", ali.GetUrl("k"));
        ali.cloudFrontBaseUrl = "https://cdn.example";
        Assert.Equal("https://cdn.example/k", ali.GetUrl("k"));

        var aws = new AwsRegion { bucketName = "b", region = "ap-northeast-2" };
        Assert.Equal("https://b.s3.ap-northeast-2.amazonaws.com/k", aws.GetUrl("k"));
        // The region string resolves to the AWS SDK's shared endpoint instance, hence Same.
        Assert.Same(RegionEndpoint.APNortheast2, aws.RegionEndpoint);
        aws.cloudFrontBaseUrl = "https://cdn.example";
        Assert.Equal("https://cdn.example/k", aws.GetUrl("k"));

        var gs = new GoogleStorageRegion { bucketName = "b" };
        Assert.Equal("https://storage.googleapis.com/b/k", gs.GetUrl("k"));
        gs.urlMapBaseUrl = "https://map.example";
        Assert.Equal("https://map.example/k", gs.GetUrl("k"));

        // Each kind reports its own short type tag.
        Assert.Equal(("ali", "aws", "gs"), (ali.type, aws.type, gs.type));
    }

    [Fact]
    public void EmptyBaseUrlsFallBackToTheBucket()
    {
        // An empty base URL counts as unset, the same as null.
        Assert.Equal("https://b.oss.example/k", new AliCloudRegion { bucketName = "b", EndPoint = "oss.example", cloudFrontBaseUrl = "" }.GetUrl("k"));
        Assert.Equal("https://storage.googleapis.com/b/k", new GoogleStorageRegion { bucketName = "b", urlMapBaseUrl = "" }.GetUrl("k"));
        Assert.Equal("https://b.s3.ap-northeast-2.amazonaws.com/k",
            new AwsRegion { bucketName = "b", region = "ap-northeast-2", cloudFrontBaseUrl = "" }.GetUrl("k"));
    }
}
