// Google.Apis.Vision.v1 패키지 대체 (여기서는 NuGet 에서 받을 수 없음): Vision REST API 의 JSON 이름
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Google.Apis.Vision.v1.Data
{
    public class BatchAnnotateImagesRequest
    {
        [JsonProperty("requests")] public IList<AnnotateImageRequest> Requests { get; set; }
    }

    public class AnnotateImageRequest
    {
        [JsonProperty("features")] public IList<Feature> Features { get; set; }
        [JsonProperty("imageContext")] public ImageContext ImageContext { get; set; }
        [JsonProperty("image")] public Image Image { get; set; }
    }

    public class Feature
    {
        [JsonProperty("type")] public string Type { get; set; }
        [JsonProperty("maxResults")] public int? MaxResults { get; set; }
    }

    public class ImageContext
    {
        [JsonProperty("languageHints")] public IList<string> LanguageHints { get; set; }
    }

    public class Image
    {
        [JsonProperty("content")] public string Content { get; set; }
    }

    public class BatchAnnotateImagesResponse
    {
        [JsonProperty("responses")] public IList<AnnotateImageResponse> Responses { get; set; }
    }

    /// <summary>
    /// Only error and textAnnotations are mapped here, so other response fields such as
    /// fullTextAnnotation are dropped, unlike the library class, which carries them.
    /// </summary>
    public class AnnotateImageResponse
    {
        [JsonProperty("error")] public Status Error { get; set; }
        [JsonProperty("textAnnotations")] public IList<EntityAnnotation> TextAnnotations { get; set; }
    }

    public class Status
    {
        [JsonProperty("message")] public string Message { get; set; }
    }

    public class EntityAnnotation
    {
        [JsonProperty("description")] public string Description { get; set; }
    }
}
