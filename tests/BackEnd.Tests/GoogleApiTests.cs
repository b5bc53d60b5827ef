using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using FenneLor;
using FenneLor.Vision;
using Xunit;

namespace BackEnd.Tests
{
    // stubs/google_api.py (Google 서버 대역) 를 테스트 전에 켜고 후에 끔
    public class GoogleApiFixture : IDisposable
    {
        /// <summary>
        /// Climbs five levels from the output folder, e.g.
        /// tests/BackEnd.Tests/bin/Debug/&lt;framework&gt;/ up to the repository root, so both the
        /// script and the test files are found from any working directory.
        /// </summary>
        public static readonly string sRoot = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));
        private readonly Process m_Process;

        public GoogleApiFixture()
        {
            m_Process = Process.Start(new ProcessStartInfo("python3", Path.Combine(sRoot, "stubs/google_api.py")));
            // Tries up to 100 times with 100 ms sleeps, about ten seconds of waiting; if the port
            // never opens, the constructor returns anyway and the tests fail at their first
            // request.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    // A successful connect means the server is listening; the connection is closed
                    // at once.
                    new TcpClient("127.0.0.1", 50080).Dispose();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            // Kill without a tree argument stops only the python3 process it started.
            m_Process.Kill();
        }
    }

    public class GoogleApiTests : IClassFixture<GoogleApiFixture>
    {
        /// <summary>
        /// Two inputs let the tests check that results keep the same order and count.
        /// </summary>
        private readonly string[] m_Texts = { "Hello world", "The cat is black" };

        private FenneLor.Translate.Translate CreateTranslate(TypeLanguageCode typeTranslate, TypeLanguageCode typeDoubleTranslate)
        {
            return new FenneLor.Translate.Translate("key")
            {
                BaseUri = "http://127.0.0.1:50080/language/translate/",
                Language_Translate = typeTranslate,
                Language_DoubleTranslate = typeDoubleTranslate
            };
        }

        // 번역, 재번역, 오류면 빈 배열
        [Fact]
        public async Task TranslateText()
        {
            Assert.Equal(new[] { "Hola Mundo", "El gato es negro" }, await CreateTranslate(TypeLanguageCode.es, TypeLanguageCode.None).TranslateText(m_Texts));
            // Spanish then English returns "Hello World" for "Hello world", showing the output is
            // the second translation, not the original text.
            Assert.Equal(new[] { "Hello World", "The cat is black" }, await CreateTranslate(TypeLanguageCode.es, TypeLanguageCode.en).TranslateText(m_Texts));
            // With None as the target, the request fails and TranslateText returns an empty array
            // instead of throwing.
            Assert.Empty(await CreateTranslate(TypeLanguageCode.None, TypeLanguageCode.None).TranslateText(m_Texts));
        }

        // 이미지의 글자 읽기, 이미지가 아니면 Error
        [Fact]
        public void GetText()
        {
            Annotate annotate = new Annotate(Path.Combine(GoogleApiFixture.sRoot, "stubs/service-account.json"))
            {
                BaseUri = "http://127.0.0.1:50080/",
                FeaturType = TypeFeatur.TEXT_DETECTION,
                Language_Taget = TypeLanguageCode.en
            };

            // Index 0 holds the whole detected text; Contains allows for the extra whitespace or
            // newlines around it.
            Assert.Contains("Hello World", annotate.GetText(Path.Combine(GoogleApiFixture.sRoot, "tests/BackEnd.Tests/hello.png")).TextAnnotations[0].Description);
            Assert.Equal("", annotate.Error);

            // A text file is not image data, so the return value is ignored and only Error is
            // checked for the server's message; Error was "" just before, after the successful
            // call.
            annotate.GetText(Path.Combine(GoogleApiFixture.sRoot, "README.md"));
            Assert.Equal("Bad image data.", annotate.Error);
        }
    }
}
