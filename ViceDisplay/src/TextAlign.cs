namespace ViceDisplay
{
    /// <summary>
    /// 文本在行中的位置：上半行、下半行或整行居中
    /// </summary>
    public enum TextAlign
    {
        /// <summary>
        /// Center is listed first, so it is the default value of a TextAlign field.
        /// </summary>
        Center,
        Top,
        Bottom
    }
}
