/*
 * Checks that LanguageCode maps enum values to Google language code strings, turning zh_CN into
 * "zh-CN" and None into an empty string.
 */
using FenneLor;
using Xunit;

namespace BackEnd.Tests
{
    public class LanguageCodeTests
    {
        // enum 을 Google 언어 코드로, None 은 ""
        [Fact]
        public void TypeToString()
        {
            Assert.Equal("zh-CN", LanguageCode.GetInstance().TypeToString(TypeLanguageCode.zh_CN));
            Assert.Equal("ko", LanguageCode.GetInstance().TypeToString(TypeLanguageCode.ko));
            Assert.Equal("", LanguageCode.GetInstance().TypeToString(TypeLanguageCode.None));
        }
    }
}
