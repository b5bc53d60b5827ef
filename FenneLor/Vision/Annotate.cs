using Google.Apis.Vision.v1;
using Google.Apis.Vision.v1.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Util.Store;

namespace FenneLor.Vision
{
    public class Annotate
    {
        //속성
        private string m_ServiceAccountKeyPath = "";
        private GoogleCredential m_Credential = null;

        /// <summary>
        /// The setter opens the file and builds the credential right away. A missing or invalid key
        /// file throws here, and so from the constructor too.
        /// </summary>
        public string ServiceAccountKeyPath
        {
            get { return m_ServiceAccountKeyPath; }
            set
            {
                m_ServiceAccountKeyPath = value;
                using (var stream = new FileStream(m_ServiceAccountKeyPath, FileMode.Open, FileAccess.Read))
                {
                    var Scopes = new[] { VisionService.Scope.CloudPlatform }; //vision scope
                    GoogleCredential googleCredential = GoogleCredential.FromStream(stream); //api key(Json) 을 파일 Stream으로 넘겨서 credential을 생성
                    m_Credential = googleCredential.CreateScoped(Scopes);
                }
            }
        } //서비스 계정 키경로
        public TypeLanguageCode Language_Taget { get; set; } //검사 언어
        public TypeFeatur FeaturType { get; set; } //검사 종류
        public string Error { get; private set; }
        public string BaseUri { get; set; } //서비스 주소 (null 이면 Google 주소)

        public Annotate(string sServiceAccountKeyPath)
        {
            ServiceAccountKeyPath = sServiceAccountKeyPath;
        }

        /// <summary>
        /// 서비스 설정
        /// </summary>
        /// <returns></returns>
        private VisionService CreateService()
        {
            //Create the service.
            var service = new VisionService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = m_Credential,  //서비스 계정 키
                BaseUri = BaseUri,
                ApplicationName = "ocr",
                GZipEnabled = true //GZip 인코딩 사용
            });
            return service;
        }

        /// <summary>
        /// 요청 내용 생성
        /// </summary>
        /// <param name="byteFile">이미지 파일</param>
        /// <returns></returns>
        private AnnotateImageRequest CreateAnnotateImageRequest(Byte[] byteFile)
        {
            AnnotateImageRequest request = new AnnotateImageRequest();

            // Only one feature, with MaxResults 1, so one kind of result per image.
            request.Features = new List<Feature>()
            {
                new Feature()
                {
                    Type = FeaturType.ToString(),
                    MaxResults = 1,
                }
            };

            // TypeLanguageCode.None gives an empty hint string.
            request.ImageContext = new ImageContext()
            {
                LanguageHints = new List<string>(){ LanguageCode.GetInstance().TypeToString(Language_Taget) }
            };

            // The JSON content field takes the image bytes as base64 text.
            request.Image = new Image() { Content = Convert.ToBase64String(byteFile) }; //이미지 파일을 인코딩 하여 입력

            return request;
        }

        /// <summary>
        /// 이미지 내의 문자열을 읽어오기
        /// </summary>
        /// <param name="sImgPath">이미지경로</param>
        /// <returns></returns>
        public AnnotateImageResponse GetText(string sImgPath)
        {
            // Reset on each call so a message from an earlier image does not remain; "" means the
            // service reported no error.
            Error = "";

            VisionService service = CreateService();
            // TimeSpan(1, 1, 1) is 1 h 1 min 1 s, i.e. 3661 seconds. It has to be set before the
            // first request, since HttpClient rejects timeout changes after that.
            service.HttpClient.Timeout = new TimeSpan(1, 1, 1);//서비스 타임아웃 설정

            //파일 읽기
            Byte[] byteFile = File.ReadAllBytes(sImgPath);
            var request = new BatchAnnotateImagesRequest();

            //이미지 요청 정보 작성 (여러 이미지를 batch 처리 가능. 한 이미지에 대해 Feature 리스트를 지정해 한번의 API 호출로 여러 기능 사용 가능)
            request.Requests = new List<AnnotateImageRequest>();
            request.Requests.Add(CreateAnnotateImageRequest(byteFile));

            // 요청 작성
            ImagesResource.AnnotateRequest ar = service.Images.Annotate(request);
            // Synchronous call. Transport or HTTP failures throw here and never reach Error.
            BatchAnnotateImagesResponse batchResponse = ar.Execute();

            AnnotateImageResponse response = null;

            // Only one image was sent, so only the first response is read. With no responses, null
            // is returned.
            if (batchResponse.Responses.Any())
            {
                response = batchResponse.Responses[0];

                // On a reported error the response is still returned. Callers must check Error
                // before reading TextAnnotations.
                if (response.Error != null)
                {
                    if (response.Error.Message != null)
                    {
                        Error = response.Error.Message;
                    }
                }
            }

            return response;
        }
    }
}
