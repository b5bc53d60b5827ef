/*
 * Sends an array of strings to the Google Translate v2 API and returns the translated texts,
 * optionally translating that result again into a second language. The API key comes from the
 * constructor; Language_Translate, and optionally Language_DoubleTranslate and BaseUri, must be
 * set before awaiting TranslateText. Each call builds a fresh TranslateService from these
 * properties, converts languages with LanguageCode.TypeToString, and flattens each response with
 * ResponseToArr.
 */
using Google.Apis.Translate.v2;
using Google.Apis.Translate.v2.Data;
using Google.Apis.Util;
using Google.Apis.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace FenneLor.Translate
{
    public class Translate
    {
        public string APIKey { get; set; }
        public TypeLanguageCode Language_Original { get; set; }
        public TypeLanguageCode Language_Translate { get; set; }
        public TypeLanguageCode Language_DoubleTranslate { get; set; }
        public string BaseUri { get; set; } //서비스 주소 (null 이면 Google 주소)


        public Translate(string sApiKey)
        {
            APIKey = sApiKey;
            Language_Original = TypeLanguageCode.None;
            Language_Translate = TypeLanguageCode.None;
            // None here means TranslateText makes no second pass.
            Language_DoubleTranslate = TypeLanguageCode.None;
        }


        private TranslateService CreateService()
        {
            var service = new TranslateService(new BaseClientService.Initializer()
            {
                ApiKey = APIKey,
                BaseUri = BaseUri,
                ApplicationName = " "
            });
            return service;
        }

        public async Task<string[]> TranslateText(string[] sSrcText)
        {
            // Starting from an empty array means a call that fails before the first result returns
            // zero items instead of throwing.
            string[] sReturn = new string[0];
			TranslateService service = CreateService();

            try
            {
                // Only the target language is passed; a None target becomes an empty code string.
                TranslationsListResponse response = await service.Translations.List(sSrcText, LanguageCode.GetInstance().TypeToString(Language_Translate)).ExecuteAsync();
				sReturn = ResponseToArr(response);

                if (Language_DoubleTranslate != TypeLanguageCode.None)
                {
                    // The second pass translates the first pass's output: with Translate=en and
                    // DoubleTranslate=ko, the text goes to English, then to Korean, and only the
                    // Korean is returned.
                    response = await service.Translations.List(sReturn, LanguageCode.GetInstance().TypeToString(Language_DoubleTranslate)).ExecuteAsync();
                    sReturn = ResponseToArr(response);
                }
            }
            catch (Exception e)
            {
                // If the second request fails, sReturn still holds the first-pass result, so the
                // caller gets the single translation.
                Console.WriteLine("오류 :" + e.ToString());
            }
            
			return sReturn;
		}


        public string[] ResponseToArr(TranslationsListResponse response)
        {
            List<string> sReturn = new List<string>();
            foreach (Google.Apis.Translate.v2.Data.TranslationsResource translation in response.Translations)
            {
                sReturn.Add(translation.TranslatedText);
            }

            return sReturn.ToArray();
        }
    }
}
