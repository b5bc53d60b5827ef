// Google.Apis.Vision.v1 패키지 대체 (여기서는 NuGet 에서 받을 수 없음): Annotate 가 쓰는 멤버만
using System.Collections.Generic;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Vision.v1.Data;

namespace Google.Apis.Vision.v1
{
    /// <summary>
    /// Only the Images resource is exposed in this stub, while the library's VisionService also
    /// offers Files, Operations, Projects and Locations resources.
    /// </summary>
    public class VisionService : BaseClientService
    {
        public class Scope
        {
            public const string CloudPlatform = "https://www.googleapis.com/auth/cloud-platform";
        }

        public VisionService(BaseClientService.Initializer initializer) : base(initializer)
        {
            BaseUri = GetEffectiveUri(BaseUriOverride, "https://vision.googleapis.com/");
            Images = new ImagesResource(this);
        }

        public ImagesResource Images { get; }
        public override string Name => "vision";
        public override string BaseUri { get; }
        public override string BasePath => "";
        public override string BatchUri => BaseUri + "batch";
        public override string BatchPath => "batch";
        public override IList<string> Features => new string[0];
    }

    public class ImagesResource
    {
        private readonly VisionService m_Service;

        public ImagesResource(VisionService service)
        {
            m_Service = service;
        }

        public AnnotateRequest Annotate(BatchAnnotateImagesRequest body)
        {
            return new AnnotateRequest(m_Service, body);
        }

        // POST v1/images:annotate
        public class AnnotateRequest : ClientServiceRequest<BatchAnnotateImagesResponse>
        {
            private readonly BatchAnnotateImagesRequest m_Body;

            public AnnotateRequest(VisionService service, BatchAnnotateImagesRequest body) : base(service)
            {
                m_Body = body;
                InitParameters();
            }

            public override string MethodName => "annotate";
            public override string HttpMethod => "POST";
            public override string RestPath => "v1/images:annotate";
            protected override object GetBody() => m_Body;
        }
    }
}
