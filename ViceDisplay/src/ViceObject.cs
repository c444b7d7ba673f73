using System;
using System.Collections.Generic;

namespace ViceDisplay
{
    /// <summary>
    /// 一行销售明细
    /// </summary>
    [Serializable]
    public class ViceItem
    {
        public string Name { get; set; }

        /// <summary>
        /// 品名后缀（如“促”）
        /// </summary>
        public string Affix { get; set; }

        public decimal Price { get; set; }

        public decimal Qty { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// 商品图片
        /// </summary>
        public string PicPath { get; set; }
    }

    /// <summary>
    /// 主程序发来的消息：CMDType 1 本单明细与合计，2 称重信息（CMDValue），3 本单结束
    /// </summary>
    [Serializable]
    public class ViceCMD
    {
        public int CMDType { get; set; }

        public string CMDValue { get; set; }

        public List<ViceItem> Items { get; set; }

        public decimal TotalAmt { get; set; }
    }

    /// <summary>
    /// Marshalled by reference so the main program's calls run in the display's process; the
    /// queue is static, and the form drains it on its own thread.
    /// </summary>
    public class ViceObject : MarshalByRefObject
    {
        private static object cmdQueueLock = new object();
        private static Queue<ViceCMD> cmdQueue = new Queue<ViceCMD>(10);

        public bool Send(ViceCMD cmd)
        {
            if (cmd == null)
            {
                return false;
            }
            lock (cmdQueueLock)
            {
                cmdQueue.Enqueue(cmd);
            }
            return true;
        }

        public static ViceCMD GetViceCmd()
        {
            lock (cmdQueueLock)
            {
                return cmdQueue.Count > 0 ? cmdQueue.Dequeue() : null;
            }
        }
    }
}
