/*
 * Holds the helper-side command queue that remote clients fill. KeyBoardCMD is serializable, so it
 * crosses the remoting boundary as a copy, while KeyBoardObject derives from MarshalByRefObject,
 * so clients call its Send through a proxy. The queue and status are static, so every instance's
 * Send feeds the same first-in first-out queue that GetKeyBoardCmd drains.
 */
using System;
using System.Collections.Generic;

namespace MellaFen.Client.GlobalKeyBorad
{
    [Serializable]
    public class KeyBoardCMD
    {
        public int CMDType { get; set; }

        public string CMDValue { get; set; }
    }
    public class KeyBoardObject : MarshalByRefObject
    {
        private static object cmdQueueLock = new object();
        /// <summary>
        /// 10 is only the starting capacity; the queue grows as needed.
        /// </summary>
        private static Queue<KeyBoardCMD> cmdQueue = new Queue<KeyBoardCMD>(10);

        private static object _keyBoardFromStatusLock = new object();
        /// <summary>
        /// Starts at 1 and no shown code changes it, so GetKeyBoardFromStatus returns 1.
        /// </summary>
        private static int _keyBoardFromStatus = 1;
        /// <summary>
        /// A null cmd is not queued and gives false.
        /// </summary>
        public bool Send(KeyBoardCMD cmd)
        {
            var queued = false;
            if (cmd != null)
            {
                lock (cmdQueueLock)
                {
                    try
                    {
                        cmdQueue.Enqueue(cmd);
                        queued = true;
                    }
                    catch
                    {
                    }
                }
            }
            return queued;
        }

        /// <summary>
        /// Returns null when the queue is empty, so the consumer has to poll.
        /// </summary>
        public static KeyBoardCMD GetKeyBoardCmd()
        {
            KeyBoardCMD result = null;
            lock (cmdQueueLock)
            {
                try
                {
                    if (cmdQueue.Count > 0)
                    {
                        result = cmdQueue.Dequeue();
                    }
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        public int GetKeyBoardFromStatus()
        {
            var status = 1;
            lock (_keyBoardFromStatusLock)
            {
                status = _keyBoardFromStatus;
            }
            return status;
        }
    }
}
