namespace MellaFen.Client.GlobalKeyBorad
{
    /// <summary>
    /// keybd_event 的 dwFlags 标志
    /// </summary>
    public enum KeyBoardEvent
    {
        /// <summary>
        /// 该标志被设置就代表键被释放
        /// </summary>
        KEYEVENTF_KEYUP = 0x0002
    }
}
