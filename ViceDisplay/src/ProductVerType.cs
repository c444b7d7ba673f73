namespace ViceDisplay
{
    /// <summary>
    /// 产品版本（0 为 ZM9，与 ZM9 系列同组）
    /// </summary>
    public enum ProductVerType
    {
        ZM9 = 0,
        BALV3,
        FSV9,
        YYTV3,
        BAKEV9,
        TDLS,
        TDCY,
        HBPOSEV9,
        EBEAUTY5,
        ISSYYTPROV3,
        STOREV8,
        SXPOS8,
        ESHOP5
    }
}
