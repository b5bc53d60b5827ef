namespace FenneLor.Vision
{
    public enum TypeFeatur
    {
        /// <summary>
        /// None has value 0, so an unassigned TypeFeatur reads as None.
        /// </summary>
        None,
        TEXT_DETECTION, //문서와 자연 이미지에서 OCR 검출
        DOCUMENT_TEXT_DETECTION, //문서만 나타내기 쉽게.
    }
}
