/*
 * Holds the settings for the secondary customer display: feature switches, picture timing, image
 * and message paths, layout sizes, and two rotating file lists for playback and adverts. Several
 * properties guard their field with a dedicated lock object, so they can be read and written from
 * different threads. The two lists are copied in and out under their lock, so callers never hold
 * the stored list. GetNextPlayFile and GetNextAdvert share each list's lock with its property, so
 * replacing a list and stepping through it never interleave. The string setters ignore blank input
 * and keep the previous value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ViceDisplay
{
    /// <summary>
    /// 副屏显示设置参数
    /// </summary>
    public class SettingParam
    {
        /// <summary>
        /// This lock object is used only by IsUseVice; each guarded property has its own lock, so
        /// reads of different flags never wait on each other.
        /// </summary>
        private object _isUseViceLock = new object();
        /// <summary>
        /// 是否启用副屏
        /// </summary>
        public bool IsUseVice
        {
            get
            {
                bool val = false;
                lock (_isUseViceLock)
                {
                    val = _isUseVice;
                }
                return val;
            }
            set
            {
                lock (_isUseViceLock)
                {
                    _isUseVice = value;
                }
            }
        }
        private bool _isUseVice;

        private object _isFullScreenPlayLock = new object();
        /// <summary>
        /// 是否全屏播放
        /// </summary>
        public bool IsFullScreenPlay
        {
            get
            {
                bool val = false;
                lock (_isFullScreenPlayLock)
                {
                    val = _isFullScreenPlay;
                }
                return val;
            }
            set
            {
                lock (_isFullScreenPlayLock)
                {
                    _isFullScreenPlay = value;
                }
            }
        }
        private bool _isFullScreenPlay = false;

        private object _isUseItemPicLock = new object();
        /// <summary>
        /// 销售商品时是否启用商品图片切换
        /// </summary>
        public bool IsUseItemPic
        {
            get
            {
                bool val = false;
                lock (_isUseItemPicLock)
                {
                    val = _isUseItemPic;
                }
                return val;
            }
            set
            {
                lock (_isUseItemPicLock)
                {
                    _isUseItemPic = value;
                }
            }
        }
        private bool _isUseItemPic = false;

        /// <summary>
        /// This is a plain field without a lock, like the layout and display values further down;
        /// it defaults to showing the list.
        /// </summary>
        private bool _isShowItemList = true;
        /// <summary>
        /// 销售商品时是否显示已销售商品的列表
        /// </summary>
        public bool IsShowItemList
        {
            get
            {
                return _isShowItemList;
            }
            set
            {
                _isShowItemList = value;
            }
        }

        /// <summary>
        /// The stored value stays a positive multiple of 0.5, starting at 1.5.
        /// </summary>
        private decimal _playPicSpeed = 1.5m;
        /// <summary>
        /// 图片切换速度
        /// </summary>
        public decimal PlayPicSpeed 
        {
            get 
            {
                return _playPicSpeed;
            }
            set
            {
                // Values of 0.5 or less are ignored and the previous speed is kept.
                if (value > 0.5m)
                {
                    try
                    {
                        // The value is split into half-steps, rounded to one decimal, then rounded
                        // up: 1.2 → 2.4 → 3 → 1.5; 0.7 → 1.4 → 2 → 1.0; 1.02 → 2.04 → 2.0 → 2 →
                        // 1.0, so a half-step fraction below 0.05 is dropped; 0.51 → 1.02 → 1.0 →
                        // 1 → 0.5.
                        int completeVal = (int)Math.Ceiling(Math.Round(value / 0.5m, 1));
                        if (completeVal > 0)
                        {
                            _playPicSpeed = completeVal * 0.5m;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The cast to int throws OverflowException for very large values; the
                        // speed then falls back to its default and the exception is passed to the
                        // error log.
                        _playPicSpeed = 1.5m;
                        LogWriter.WriteErrLog(ex);
                    }
                }
            }
        }

        object _bkgPicPathLock = new object();
        /// <summary>
        /// Defaults to vice_bkg.jpg in the application's startup folder, resolved when the instance
        /// is created.
        /// </summary>
        string _bkgPicPath = System.IO.Path.Combine(Application.StartupPath, "vice_bkg.jpg");
        /// <summary>
        /// 背景图片路径
        /// </summary>
        public string BkgPicPath
        {
            get 
            {
                string result = string.Empty;
                lock (_bkgPicPathLock)
                {
                    result = _bkgPicPath;
                }
                return result;
            }
            set 
            {
                // Null, empty or whitespace-only values are ignored, so the default path survives
                // a blank entry; accepted values are stored trimmed.
                if (value != null && !string.IsNullOrEmpty(value.Trim()))
                {
                    lock (_bkgPicPathLock)
                    {
                        _bkgPicPath = value.Trim();
                    }
                }
            }
        }
        /// <summary>
        /// 二维码图片路径
        /// </summary>
        string _qRCodePath = string.Empty;
        public string QRCodePath
        {
            get
            {
                return _qRCodePath;
            }
            set
            {
                // Uses the same blank-ignoring rule as BkgPicPath; the path starts as an empty
                // string.
                if (value != null && !string.IsNullOrEmpty(value.Trim()))
                {
                    _qRCodePath = value.Trim();
                }
            }
        }
        /// <summary>
        /// logo图片路径
        /// </summary>
        string _logoPath;
        /// <summary>
        /// Starts as null, unlike the other paths, and stays null until a non-blank value is
        /// assigned.
        /// </summary>
        public string LogoPath 
        {
            get 
            {
                return _logoPath;
            }
            set 
            {
                if (value != null && !string.IsNullOrEmpty(value.Trim()))
                {
                    _logoPath = value.Trim();
                }
            }
        }
        /// <summary>
        /// 商品销售区上部提醒信息
        /// </summary>
        string _welcomeMsg = "欢迎光临本店！";
        public string WelcomeMsg 
        {
            get 
            {
                return _welcomeMsg;
            }
            set 
            {
                // Blank input keeps the previous message, so the welcome text cannot be set to an
                // empty string.
                if (value != null && !string.IsNullOrEmpty(value.Trim()))
                {
                    _welcomeMsg = value.Trim();
                }
            }
        }

        /// <summary>
        /// 要播放的文件列表
        /// </summary>
        public List<string> PlayFileList
        {
            get
            {
                // Returns a fresh copy, so callers may change it without affecting the stored list
                // or GetNextPlayFile; an unset list yields an empty list, never null.
                List<string> result = new List<string>();
                lock (_playFileListLock)
                {
                    if (_playFileList != null && _playFileList.Count > 0)
                    {
                        foreach (string item in _playFileList)
                        {
                            result.Add(item);
                        }
                    }
                }
                return result;
            }
            set 
            {
                // The input is copied before the lock is taken, so later changes by the caller do
                // not reach the stored list, and null becomes an empty list. The rotation index is
                // not reset; GetNextPlayFile wraps it onto the new length.
                List<string> list = new List<string>();
                if (value != null && value.Count > 0)
                {
                    foreach (string item in value)
                    {
                        list.Add(item);
                    }
                }
                lock (_playFileListLock)
                {
                    _playFileList = list;
                }
            }
        }
        /// <summary>
        /// 播放文件列表
        /// </summary>
        List<string> _playFileList = null;
        object _playFileListLock = new object();

        /// <summary>
        /// 获取列表中的下一个播放文件名称
        /// </summary>
        /// <returns></returns>
        public string GetNextPlayFile()
        {
            string result = string.Empty;
            lock (_playFileListLock)
            {
                // An unset or empty list returns string.Empty and leaves the index unchanged.
                if (_playFileList != null && _playFileList.Count > 0)
                {
                    // Wrapping the index before reading keeps it in range even after the list is
                    // replaced by a shorter one: with 3 items and index 5, 5 % 3 = 2 gives the
                    // third item and the index becomes 3, which wraps to 0 on the next call.
                    _playFileIndex = _playFileIndex % _playFileList.Count;
                    result = _playFileList[_playFileIndex];
                    _playFileIndex++;
                }
            }
            return result;
        }
        /// <summary>
        /// 列表当前播放图片的索引
        /// </summary>
        int _playFileIndex = 0;

        /// <summary>
        /// 广告的文件列表
        /// </summary>
        public List<string> AdvertList
        {
            get
            {
                // Applies the same copy-out rule as PlayFileList, under the advert list's own
                // lock.
                List<string> result = new List<string>();
                lock (_advertListLock)
                {
                    if (_advertList != null && _advertList.Count > 0)
                    {
                        foreach (string item in _advertList)
                        {
                            result.Add(item);
                        }
                    }
                }
                return result;
            }
            set
            {
                // Copies the input in as PlayFileList does; the advert index keeps its value
                // across replacements.
                List<string> list = new List<string>();
                if (value != null && value.Count > 0)
                {
                    foreach (string item in value)
                    {
                        list.Add(item);
                    }
                }
                lock (_advertListLock)
                {
                    _advertList = list;
                }
            }
        }
        /// <summary>
        /// 广告文件列表
        /// </summary>
        List<string> _advertList = null;
        object _advertListLock = new object();

        /// <summary>
        /// 获取广告列表中的下一个文件名称
        /// </summary>
        /// <returns></returns>
        public string GetNextAdvert()
        {
            string result = string.Empty;
            lock (_advertListLock)
            {
                if (_advertList != null && _advertList.Count > 0)
                {
                    // Rotates through the adverts with its own index, independent of the play-file
                    // cursor: for 2 adverts, successive calls return items 0, 1, 0, 1.
                    _advertIndex = _advertIndex % _advertList.Count;
                    result = _advertList[_advertIndex];
                    _advertIndex++;
                }
            }
            return result;
        }
        /// <summary>
        /// 广告文件列表当前的索引
        /// </summary>
        int _advertIndex = 0;

        /// <summary>
        /// 是否显示重量信息
        /// </summary>
        bool _showWeightInfo = false;
        public bool ShowWeightInfo
        {
            get
            {
                return _showWeightInfo;
            }
            set
            {
                _showWeightInfo = value;
            }
        }

        /// <summary>
        /// 商品列表项的高度
        /// </summary>
        int _leftItemHeight = 50;
        /// <summary>
        /// The layout values are stored as given with no range check, so zero or negative sizes
        /// pass through.
        /// </summary>
        public int LeftItemHeight
        {
            get
            {
                return _leftItemHeight;
            }
            set
            {
                _leftItemHeight = value;
            }
        }

        /// <summary>
        /// 商品列表的宽度
        /// </summary>
        int _leftWidth = 248;
        public int LeftWidth
        {
            get
            {
                return _leftWidth;
            }
            set
            {
                _leftWidth = value;
            }
        }

        /// <summary>
        /// 商品列表项的字体大小
        /// </summary>
        int _leftItemFontSize = 10;
        public int LeftItemFontSize
        {
            get
            {
                return _leftItemFontSize;
            }
            set
            {
                _leftItemFontSize = value;
            }
        }

        /// <summary>
        /// 顶部重量信息区的高度
        /// </summary>
        int _topWeightInfoHeight = 80;
        public int TopWeightInfoHeight
        {
            get
            {
                return _topWeightInfoHeight;
            }
            set
            {
                _topWeightInfoHeight = value;
            }
        }

        /// <summary>
        /// true表示与主屏显示的图片内容一致，false则表示显示独立的图片
        /// </summary>
        bool _displayOnTheSameScreen = false;
        public bool DisplayOnTheSameScreen
        {
            get
            {
                return _displayOnTheSameScreen;
            }
            set
            {
                _displayOnTheSameScreen = value;
            }
        }
    }
}
