/*
 * Maps TypeLanguageCode enum values to the language-tag strings the Google services expect,
 * through one shared instance. Callers get the instance with GetInstance and call TypeToString;
 * the class holds no other state.
 */
namespace FenneLor
{
    public class LanguageCode
    {
        //싱글톤
        private static volatile LanguageCode _uniqueInstance;
        private LanguageCode() { }

        /// <summary>
        /// Every call locks on the LanguageCode type object, creates the instance only on first
        /// use, and afterwards returns that same object.
        /// </summary>
        public static LanguageCode GetInstance()
        {
            //스레드에 안전하게
            lock (typeof(LanguageCode))
            {
                // The null check sits inside the lock so two threads arriving together cannot both
                // construct an instance.
                if (_uniqueInstance == null)
                {
                    _uniqueInstance = new LanguageCode();
                }
            }
            return _uniqueInstance;
        }

        /// <summary>
        /// TypeLanguageCode를 String 코드로 반환
        /// </summary>
        /// <param name="typeLanguageCode"></param>
        /// <returns></returns>
        public string TypeToString(TypeLanguageCode typeLanguageCode)
        {
            string sLanguageCode = "";
            switch (typeLanguageCode)
            {
                // Underscored enum names become hyphenated tags, so zh_CN gives "zh-CN"; every
                // other listed case returns the enum name unchanged.
                case TypeLanguageCode.zh_CN: sLanguageCode = "zh-CN"; break;
                case TypeLanguageCode.zh_TW: sLanguageCode = "zh-TW"; break;
                case TypeLanguageCode.cs: sLanguageCode = "cs"; break;
                case TypeLanguageCode.da: sLanguageCode = "da"; break;
                case TypeLanguageCode.nl: sLanguageCode = "nl"; break;
                case TypeLanguageCode.en: sLanguageCode = "en"; break;
                case TypeLanguageCode.fi: sLanguageCode = "fi"; break;
                case TypeLanguageCode.fr: sLanguageCode = "fr"; break;
                case TypeLanguageCode.de: sLanguageCode = "de"; break;
                case TypeLanguageCode.el: sLanguageCode = "el"; break;
                case TypeLanguageCode.hu: sLanguageCode = "hu"; break;
                case TypeLanguageCode.it: sLanguageCode = "it"; break;
                case TypeLanguageCode.ja: sLanguageCode = "ja"; break;
                case TypeLanguageCode.ko: sLanguageCode = "ko"; break;
                case TypeLanguageCode.no: sLanguageCode = "no"; break;
                case TypeLanguageCode.pl: sLanguageCode = "pl"; break;
                case TypeLanguageCode.pt: sLanguageCode = "pt"; break;
                case TypeLanguageCode.ru: sLanguageCode = "ru"; break;
                case TypeLanguageCode.es: sLanguageCode = "es"; break;
                case TypeLanguageCode.sv: sLanguageCode = "sv"; break;
                case TypeLanguageCode.tr: sLanguageCode = "tr"; break;
                // TypeLanguageCode.None and any value not listed fall through here, so the result
                // stays the empty string.
                default: break;
            }
            return sLanguageCode;
        }
    }
}
