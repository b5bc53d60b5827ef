namespace FenneLor
{
    public enum TypeLanguageCode
    {
        /// <summary>
        /// None is first with value 0, so default(TypeLanguageCode) is None; inserting members
        /// shifts later values.
        /// </summary>
        None,
        zh_CN, //중국어 간체
        zh_TW, //중국어 번체
        cs,//체코어
        da,//덴마크어
        nl,//네덜란드어
        en,//영어
        fi, //핀란드어
        fr, //프랑스어
        de, //독일어
        el, //그리스어
        hu,//헝가리어
        it, //이탈리아어
        ja,//일본어
        ko,//한국어
        no,//노르웨이어
        pl,//폴란드어
        pt,//포르투갈어
        ru,//러시아어
        es,//스페인어
        sv,//스웨덴어
        tr//터키어
    }
}
