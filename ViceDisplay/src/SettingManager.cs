/*
 * Loads and saves the display settings, choosing the stores by product edition
 * (StartParam.ProductVer). Depending on the edition these are a local database with a server
 * database fallback, a local database alone, an XML settings file read through XmlFile, or older
 * INI entries read through IniFile. GetSetting and SaveSetting each send the work to one loader or
 * saver per edition group. Each loader builds a fresh SettingParam, fills only the fields whose
 * keys it finds, logs and swallows exceptions, and returns whatever it filled so far. One shared
 * SettingManager holds the current SettingParam behind a lock, and LoadSetting refreshes it only
 * when it is empty or the static IsSettingChanged flag is set.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace ViceDisplay
{
    /// <summary>
    /// Single shared instance reached through GetSettingManager. Its cached SettingParam is the
    /// object that LoadSetting fills and the Setting property hands out. The per-edition loaders
    /// and savers keep no state of their own, so calling them never touches the cache.
    /// </summary>
    public class SettingManager
    {
        /// <summary>
        /// Holds the only instance and stays null until GetSettingManager is first called.
        /// </summary>
        private static SettingManager _settingManager;

        /// <summary>
        /// Private, so instances come only from GetSettingManager.
        /// </summary>
        private SettingManager()
        {
        }

        /// <summary>
        /// Returns the shared instance and creates it on first use. Later calls return the same
        /// object, so the cached Setting is shared by every caller of this method.
        /// </summary>
        public static SettingManager GetSettingManager()
        {
            if (_settingManager == null)
            {
                _settingManager = new SettingManager();
            }
            return _settingManager;
        }

        /// <summary>
        /// Cached settings. This is null until LoadSetting gets a non-null result or a caller
        /// assigns Setting, and it is only read or written under _settingParamLock.
        /// </summary>
        private SettingParam _settingParam = null;

        /// <summary>
        /// Guards every read and write of _settingParam, including the direct store inside
        /// LoadSetting.
        /// </summary>
        private object _settingParamLock = new object();

        /// <summary>
        /// Reference to the cached SettingParam. Because SettingParam is a reference type, every
        /// caller gets the same object, and a change to its fields is seen by all holders.
        /// Assigning replaces the object for later readers but does not affect references already
        /// handed out.
        /// </summary>
        public SettingParam Setting
        {
            get
            {
                SettingParam setting = null;
                // Taking the lock makes the read see the latest assignment from another thread.
                // The value goes into a local so that the return happens after the lock is
                // released.
                lock (_settingParamLock)
                {
                    setting = _settingParam;
                }

                return setting;
            }
            set
            {
                lock (_settingParamLock)
                {
                    // Assigning null empties the cache, which makes the next LoadSetting call
                    // reload from the stores.
                    _settingParam = value;
                }
            }
        }


        /// <summary>
        /// 系統參數設定是否發生更改
        /// </summary>
        public static bool IsSettingChanged { get; set; }


        /// <summary>
        /// 讀取數據庫中系統參數設定
        /// </summary>
        public void LoadSetting()
        {
            // Reload only when nothing is cached yet or IsSettingChanged was raised. Example: with
            // a cached value and IsSettingChanged false, the call returns at once without touching
            // any database or file.
            if (this.Setting == null || IsSettingChanged)
            {
                // GetSetting returns null only for an edition with no loader. The loaders
                // themselves return an object even after an exception, possibly with only some
                // fields filled.
                SettingParam sParam = GetSetting();
                // A null result keeps the current cache. On an unmatched edition the cache
                // therefore stays null, and every later call tries the load again.
                if (sParam != null)
                {
                    lock (_settingParamLock)
                    {
                        _settingParam = sParam;
                    }
                }

                // The flag is cleared even when the load gave null, so one attempt consumes a
                // changed-settings signal. After that, only an empty cache causes another attempt.
                IsSettingChanged = false;
            }
        }

        /// <summary>
        /// Reads just the show_item_list entry from the XML settings file into a new SettingParam
        /// and leaves every other field at its default. Unlike GetSetting it ignores the edition,
        /// touches no database and does not update the cache. A read result other than 0, or an
        /// exception (which is logged), leaves IsShowItemList at its default as well.
        /// </summary>
        public SettingParam LoadVitalSettingFromXML()
        {
            SettingParam settingParam = new SettingParam();
            try
            {
                List<string> keys = new List<string>();
                keys.Add("show_item_list");

                Dictionary<string, List<string>> values;
                // A return value of 0 means the file was read. The other loaders in this class
                // treat 1 as a missing file.
                if (XmlFile.Read(keys, out values) == 0)
                {
                    List<string> value;
                    // A key may hold several values and the last one wins. Only the exact string
                    // "1" means true, so "true" or " 1" read as false.
                    if (values.TryGetValue("show_item_list", out value) && value != null && value.Count > 0)
                    {
                        settingParam.IsShowItemList = (value[value.Count - 1] == "1");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged instead of thrown, so the caller always gets a SettingParam
                // back.
                LogWriter.WriteErrLog(ex);
            }

            return settingParam;
        }

        /// <summary>
        /// Picks the loader by edition. Editions that
        /// match no branch get null rather than a default object, and LoadSetting relies on that
        /// null to keep its cached value.
        /// </summary>
        public SettingParam GetSetting()
        {
            SettingParam settingParam = null;
            // Branches are tested in order and each edition value matches at most one of them.
            // SaveSetting uses the same grouping, so whatever one saver writes is read back by the
            // loader of the same group.
            if (StartParam.ProductVer == ProductVerType.ZM9 || StartParam.ProductVer == ProductVerType.BALV3 ||  StartParam.ProductVer == ProductVerType.FSV9 || StartParam.ProductVer == ProductVerType.YYTV3 || StartParam.ProductVer == ProductVerType.BAKEV9)
            {
                // The database-backed editions share one loader. Any change to the keys or sources
                // here affects ZM9, BALV3, FSV9, YYTV3 and BAKEV9 together.
                settingParam = LoadZM9Setting();
            }
            else if (StartParam.ProductVer == ProductVerType.TDLS || StartParam.ProductVer == ProductVerType.TDCY)
            {
                // TDLS and TDCY use the TD database helper and a larger key set that includes the
                // layout sizes.
                settingParam = LoadTDSetting();
            }
            else if (StartParam.ProductVer == ProductVerType.HBPOSEV9)
            {
                // The loader always returns a new object, so setting a field on it here never
                // meets null. The forced flag replaces whatever double_module value the file held.
                settingParam = LoadHBPOSEV9Setting();

                //特殊处理 强制使用副屏
                settingParam.IsUseVice = true;
            }
            else if (StartParam.ProductVer == ProductVerType.EBEAUTY5)
            {
                // EBEAUTY5, ISSYYTPROV3, STOREV8/SXPOS8 and ESHOP5 each have their own loader, but
                // all four read the same XML keys. Only the EBEAUTY5 and STOREV8 loaders fall back
                // to INI entries when the XML file is missing.
                settingParam = LoadEBEAUTY5Setting();
            }
            else if (StartParam.ProductVer == ProductVerType.ISSYYTPROV3)
            {
                settingParam = LoadISSYYTPROV3Setting();
            }
            else if(StartParam.ProductVer == ProductVerType.STOREV8 || StartParam.ProductVer == ProductVerType.SXPOS8)
            {
                // SXPOS8 shares the STOREV8 loader, including its fallback that switches the
                // display on when the XML file is missing.
                settingParam = LoadSTOREV8Setting();
            }
            else if(StartParam.ProductVer == ProductVerType.ESHOP5)
            {
                settingParam = LoadESHOP5Setting();
            }

            // For a matched edition the result is never null, because every loader returns its new
            // object even after an exception.
            return settingParam;
        }

        /// <summary>
        /// Fills the three display flags from the local database, or from the server database when
        /// the local one returns no entries. It then fills media, images, text and speed from the
        /// XML file, and falls back to the INI device section for the two lists when that file is
        /// missing. Each source sets only the fields whose keys it finds, so anything absent keeps
        /// the SettingParam default.
        /// </summary>
        private SettingParam LoadZM9Setting()
        {
            SettingParam settingParam = new SettingParam();
            try
            {
                // DbHelper serves this edition group, while the TD loader uses TDDbHelper with the
                // same IDbHelper calls.
                IDbHelper dbHelper = new DbHelper();
                #region 從本地主機庫讀取
                Dictionary<string, string> keyValues;
                List<String> keys = new List<String>();
                keys.Add("device_double_module");
                keys.Add("device_display_item_pic");
                keys.Add("device_double_FullScreen");
                // The Count of the result is read directly. If this call returned null, that read
                // would throw and the catch below would log it, skipping every remaining source
                // including the XML file.
                keyValues = dbHelper.LoadParamFromLocalDb(keys);
                // The server fallback depends on the entry count, not on individual keys. If the
                // local database has even one of the three keys, the missing ones are not looked
                // up on the server. Example: the local database returns only device_double_module,
                // so IsUseItemPic and IsFullScreenPlay keep their defaults.
                if (keyValues.Count > 0)
                {
                    string value;
                    if (keyValues.TryGetValue("device_double_module", out value))
                    {
                        // Only the exact string "1" turns a flag on; any other stored value,
                        // including "true", turns it off.
                        settingParam.IsUseVice = (value == "1");
                    }
                    if (keyValues.TryGetValue("device_display_item_pic", out value))
                    {
                        settingParam.IsUseItemPic = (value == "1");
                    }
                    if (keyValues.TryGetValue("device_double_FullScreen", out value))
                    {
                        settingParam.IsFullScreenPlay = (value == "1");
                    }
                }
                #endregion
                else
                {
                    #region 從遠程庫讀取
                    // This queries the same three keys as the local call. A server that has none
                    // of them leaves all three flags at their defaults.
                    keyValues = dbHelper.LoadParamFromServerDb(keys);
                    if (keyValues.Count > 0)
                    {
                        string value;
                        if (keyValues.TryGetValue("device_double_module", out value))
                        {
                            settingParam.IsUseVice = (value == "1");
                        }
                        if (keyValues.TryGetValue("device_display_item_pic", out value))
                        {
                            settingParam.IsUseItemPic = (value == "1");
                        }
                        if (keyValues.TryGetValue("device_double_FullScreen", out value))
                        {
                            settingParam.IsFullScreenPlay = (value == "1");
                        }
                    }
                    #endregion
                }

                #region 從配置文件中讀取
                // These keys are read from the XML settings file no matter which database answered
                // above.
                List<string> keyList = new List<string>();
                keyList.Add("play");
                keyList.Add("advert");
                keyList.Add("bkgpic");
                keyList.Add("qr_code");
                keyList.Add("logo");
                keyList.Add("welcome");
                keyList.Add("show_item_list");
                keyList.Add("play_pic_speed");

                Dictionary<string, List<string>> keyValueList = null;
                // The call returns 0 when the file was read and 1 when it does not exist. Any
                // other value skips both branches below and leaves the file-backed fields at their
                // defaults.
                int result = XmlFile.Read(keyList, out keyValueList);
                if (result == 0)//成功
                {
                    List<string> settingValues;
                    // When a key maps to several values, the list keys (play, advert) keep all of
                    // them, while the single-value keys below use only the last.
                    if (keyValueList.TryGetValue("play", out settingValues))
                    {
                        // The play list goes through CheckPlayFileFormat. That drops entries
                        // SISString.CheckVideoOrPic rejects and gives an empty list instead of
                        // null.
                        settingParam.PlayFileList = CheckPlayFileFormat(settingValues);
                    }
                    if (keyValueList.TryGetValue("advert", out settingValues))
                    {
                        // The advert list is stored as the same list object that was read, without
                        // any filtering. If the file maps the key to null, AdvertList becomes
                        // null.
                        settingParam.AdvertList = settingValues;
                    }
                    if (keyValueList.TryGetValue("bkgpic", out settingValues))
                    {
                        // A path is taken only if the last value passes SISString.CheckPic;
                        // otherwise BkgPicPath keeps its default. The null and count checks come
                        // first, so an empty list never reaches the index.
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.BkgPicPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    // The QR code and the logo follow the same rule as the background: last value,
                    // and only if it passes the picture check.
                    if (keyValueList.TryGetValue("qr_code", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.QRCodePath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("logo", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.LogoPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("welcome", out settingValues))
                    {
                        // The welcome text gets no content check, so an empty string in the last
                        // slot is still stored.
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.WelcomeMsg = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("show_item_list", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsShowItemList = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("play_pic_speed", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            // The last stored value is converted by SISString.TryToDecimal, with
                            // 1.5 passed as the fallback argument.
                            settingParam.PlayPicSpeed = SISString.TryToDecimal(settingValues[settingValues.Count - 1], 1.5m);
                        }
                    }
                }
                else if (result == 1)//配置文件不存在
                {
                    #region 從配置文件中讀取(兼容低版本)
                    // In the older INI layout, each list lives in the device section as one string
                    // joined by '&'. The empty default means a missing entry skips this block and
                    // leaves PlayFileList unset.
                    string playList = IniFile.GetLocalSysParam("device", "player_list", "", StartParam.IniFilePath);
                    playList = playList.Trim();
                    if (!string.IsNullOrEmpty(playList))
                    {
                        // Example: "a.mp4 & &b.jpg" splits into "a.mp4 ", " " and "b.jpg". The
                        // blank piece is dropped, and each other piece is stored trimmed if
                        // SISString.CheckVideoOrPic accepts the untrimmed piece.
                        string[] playFileStrList = playList.Split('&');
                        List<String> playFileList = new List<string>();
                        foreach (string playFile in playFileStrList)
                        {
                            // The emptiness test uses the trimmed piece, so pieces made only of
                            // whitespace are skipped.
                            if (playFile.Trim() != null && !(playFile.Trim().Equals(string.Empty)))
                            {
                                if (SISString.CheckVideoOrPic(playFile))
                                {
                                    playFileList.Add(playFile.Trim());
                                }
                            }
                        }
                        settingParam.PlayFileList = playFileList;
                    }
                    #endregion
                    
                    #region 從配置文件中讀取(兼容低版本)
                    // Advert entries from the INI file are split and trimmed the same way, but
                    // unlike play entries they are not checked for a media type.
                    string adpList = IniFile.GetLocalSysParam("device", "adp_list", "", StartParam.IniFilePath);
                    adpList = adpList.Trim();
                    if (!string.IsNullOrEmpty(adpList))
                    {
                        string[] advertStrList = adpList.Split('&');
                        List<String> advertList = new List<string>();
                        foreach (string advert in advertStrList)
                        {
                            if (advert.Trim() != null && !(advert.Trim().Equals(string.Empty)))
                            {
                                advertList.Add(advert.Trim());
                            }
                        }
                        settingParam.AdvertList = advertList;
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception stops the remaining steps. Fields set before it stay, so the
                // returned object can be partly filled.
                LogWriter.WriteErrLog(ex);
            }

            // The object is returned even when a step failed. Only the logged exception shows that
            // the result may be incomplete.
            return settingParam;
        }

        /// <summary>
        /// Reads flags and integer layout sizes through TDDbHelper from the local database only,
        /// with no server fallback, then the same XML keys as the ZM9 loader. There is no INI
        /// fallback either: if the XML file is missing, media, images, text and speed keep their
        /// defaults.
        /// </summary>
        private SettingParam LoadTDSetting()
        {
            SettingParam settingParam = new SettingParam();
            try
            {
                IDbHelper dbHelper = new TDDbHelper();
                #region 從本地主機庫讀取
                Dictionary<string, string> keyValues;
                List<String> keys = new List<string>();
                keys.Add("device_double_module");
                keys.Add("device_display_item_pic");
                keys.Add("device_double_FullScreen");
                keys.Add("device_showWeightInfo");
                keys.Add("device_double_LeftItemFontSize");
                keys.Add("device_double_LeftItemHeight");
                keys.Add("device_double_LeftWidth");
                keys.Add("device_double_TopWeightInfoHeight");
                keys.Add("device_double_DisplayOnTheSameScreen");
                keyValues = dbHelper.LoadParamFromLocalDb(keys);
                // An empty result skips the whole database part and no other database is asked.
                if (keyValues.Count > 0)
                {
                    string value;
                    if (keyValues.TryGetValue("device_double_module", out value))
                    {
                        settingParam.IsUseVice = (value == "1");
                    }
                    if (keyValues.TryGetValue("device_showWeightInfo", out value))
                    {
                        settingParam.ShowWeightInfo = (value == "1");
                    }
                    if (keyValues.TryGetValue("device_display_item_pic", out value))
                    {
                        settingParam.IsUseItemPic = (value == "1");
                    }
                    if (keyValues.TryGetValue("device_double_FullScreen", out value))
                    {
                        settingParam.IsFullScreenPlay = (value == "1");
                    }
                    if (keyValues.TryGetValue("device_double_DisplayOnTheSameScreen", out value))
                    {
                        settingParam.DisplayOnTheSameScreen = (value == "1");
                    }
                    // One scratch variable serves all four sizes. int.TryParse sets it to 0 on
                    // failure, but because of the && a field is assigned only when parsing
                    // succeeds. Example: "24" sets LeftItemFontSize to 24, while "24px" leaves it
                    // at its default.
                    int size = 0;
                    if (keyValues.TryGetValue("device_double_LeftItemFontSize", out value) && int.TryParse(value, out size))
                    {
                        settingParam.LeftItemFontSize = size;
                    }
                    if (keyValues.TryGetValue("device_double_LeftItemHeight", out value) && int.TryParse(value, out size))
                    {
                        settingParam.LeftItemHeight = size;
                    }
                    if (keyValues.TryGetValue("device_double_LeftWidth", out value) && int.TryParse(value, out size))
                    {
                        settingParam.LeftWidth = size;
                    }
                    if (keyValues.TryGetValue("device_double_TopWeightInfoHeight", out value) && int.TryParse(value, out size))
                    {
                        settingParam.TopWeightInfoHeight = size;
                    }
                }
                #endregion

                #region 從配置文件中讀取
                List<string> keyList = new List<string>();
                keyList.Add("play");
                keyList.Add("advert");
                keyList.Add("bkgpic");
                keyList.Add("qr_code");
                keyList.Add("logo");
                keyList.Add("welcome");
                keyList.Add("show_item_list");
                keyList.Add("play_pic_speed");

                Dictionary<string, List<string>> keyValueList = null;
                // Only a result of 0 is handled here; a missing file and other read failures are
                // treated alike.
                int result = XmlFile.Read(keyList, out keyValueList);
                if (result == 0)//成功
                {
                    List<string> settingValues;
                    if (keyValueList.TryGetValue("play", out settingValues))
                    {
                        settingParam.PlayFileList = CheckPlayFileFormat(settingValues);
                    }
                    if (keyValueList.TryGetValue("advert", out settingValues))
                    {
                        settingParam.AdvertList = settingValues;
                    }
                    if (keyValueList.TryGetValue("bkgpic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.BkgPicPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("qr_code", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.QRCodePath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("logo", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.LogoPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("welcome", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.WelcomeMsg = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("show_item_list", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsShowItemList = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("play_pic_speed", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.PlayPicSpeed = SISString.TryToDecimal(settingValues[settingValues.Count - 1], 1.5m);
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The exception is logged only, and the partly filled object is still returned.
                LogWriter.WriteErrLog(ex);
            }

            return settingParam;
        }

        /// <summary>
        /// Reads everything from the XML file, including the three display flags; there is no
        /// database or INI source for this edition. The flags use the keys double_module,
        /// double_fullscreen and display_item_pic instead of the device_ database keys. GetSetting
        /// then forces IsUseVice to true, so the double_module value read here does not reach
        /// callers who go through it.
        /// </summary>
        private SettingParam LoadHBPOSEV9Setting()
        {
            SettingParam settingParam = new SettingParam();
            try
            {
                #region 從配置文件中讀取
                List<string> keyList = new List<string>();
                keyList.Add("double_module");
                keyList.Add("double_fullscreen");
                keyList.Add("display_item_pic");
                keyList.Add("play");
                keyList.Add("advert");
                keyList.Add("bkgpic");
                keyList.Add("qr_code");
                keyList.Add("logo");
                keyList.Add("welcome");
                keyList.Add("show_item_list");
                keyList.Add("play_pic_speed");

                Dictionary<string, List<string>> keyValueList = null;
                int result = XmlFile.Read(keyList, out keyValueList);
                // Any non-zero read result leaves the whole object at its defaults.
                if (result == 0)
                {
                    List<string> settingValues;
                    if (keyValueList.TryGetValue("play", out settingValues))
                    {
                        settingParam.PlayFileList = CheckPlayFileFormat(settingValues);
                    }
                    if (keyValueList.TryGetValue("advert", out settingValues))
                    {
                        settingParam.AdvertList = settingValues;
                    }
                    if (keyValueList.TryGetValue("bkgpic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.BkgPicPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("qr_code", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.QRCodePath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("logo", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.LogoPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("welcome", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.WelcomeMsg = settingValues[settingValues.Count - 1];
                        }
                    }

                    if (keyValueList.TryGetValue("double_module", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            // The same "1"-only rule as the database flags, applied to the last
                            // value for the key in the file.
                            settingParam.IsUseVice = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("double_fullscreen", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsFullScreenPlay = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("display_item_pic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseItemPic = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("show_item_list", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsShowItemList = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("play_pic_speed", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.PlayPicSpeed = SISString.TryToDecimal(settingValues[settingValues.Count - 1], 1.5m);
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
            }
            // The result is never null, so the forced flag in GetSetting can always be set on it.
            return settingParam;
        }

        /// <summary>
        /// Reads the same XML keys as the HBPOSEV9 loader. When the file does not exist, it falls
        /// back to the INI pos section for the display flag and the two lists, and strips markers
        /// from the lists before splitting them.
        /// </summary>
        private SettingParam LoadEBEAUTY5Setting()
        {
            SettingParam settingParam = new SettingParam();
            try
            {

                #region 從配置文件中讀取
                List<string> keyList = new List<string>();
                keyList.Add("double_module");
                keyList.Add("double_fullscreen");
                keyList.Add("display_item_pic");
                keyList.Add("play");
                keyList.Add("advert");
                keyList.Add("bkgpic");
                keyList.Add("qr_code");
                keyList.Add("logo");
                keyList.Add("welcome");
                keyList.Add("show_item_list");
                keyList.Add("play_pic_speed");

                Dictionary<string, List<string>> keyValueList = null;
                int result = XmlFile.Read(keyList, out keyValueList);
                if (result == 0)
                {
                    List<string> settingValues;
                    if (keyValueList.TryGetValue("play", out settingValues))
                    {
                        settingParam.PlayFileList = CheckPlayFileFormat(settingValues);
                    }
                    if (keyValueList.TryGetValue("advert", out settingValues))
                    {
                        settingParam.AdvertList = settingValues;
                    }
                    if (keyValueList.TryGetValue("bkgpic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.BkgPicPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("qr_code", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.QRCodePath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("logo", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.LogoPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("welcome", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.WelcomeMsg = settingValues[settingValues.Count - 1];
                        }
                    }

                    if (keyValueList.TryGetValue("double_module", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseVice = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("double_fullscreen", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsFullScreenPlay = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("display_item_pic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseItemPic = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("show_item_list", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsShowItemList = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("play_pic_speed", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.PlayPicSpeed = SISString.TryToDecimal(settingValues[settingValues.Count - 1], 1.5m);
                        }
                    }
                }
                else if (result == 1)//配置文件不存在
                {
                    // The value is trimmed before the compare, so " 1 " in the INI file counts as
                    // on. The other two flags have no INI source and keep their defaults.
                    settingParam.IsUseVice = (IniFile.GetLocalSysParam("pos", "double_module", "", StartParam.IniFilePath).Trim() == "1");

                    #region 從配置文件中讀取
                    string playList = IniFile.GetLocalSysParam("pos", "player_list", "", StartParam.IniFilePath);
                    playList = playList.Trim();
                    // Markers are removed only where an '&' directly follows them. Example:
                    // "a.mp4[bd]&b.jpg[hd]&c.png" becomes "a.mp4&b.jpg&c.png". A marker at the
                    // very end, with no '&' after it, stays in the last piece and then faces the
                    // media check.
                    playList = playList.Replace("[bd]&", "&");
                    playList = playList.Replace("[hd]&", "&");
                    // This is checked after the replacements. A list that held only whitespace is
                    // already empty because of the earlier Trim.
                    if (!string.IsNullOrEmpty(playList))
                    {
                        string[] playFileStrList = playList.Split('&');
                        List<String> playFileList = new List<string>();
                        foreach (string playFile in playFileStrList)
                        {
                            if (playFile.Trim() != null && !(playFile.Trim().Equals(string.Empty)))
                            {
                                if (SISString.CheckVideoOrPic(playFile))
                                {
                                    playFileList.Add(playFile.Trim());
                                }
                            }
                        }
                        settingParam.PlayFileList = playFileList;
                    }
                    #endregion

                    #region 從配置文件中讀取
                    string adpList = IniFile.GetLocalSysParam("pos", "adp_list", "", StartParam.IniFilePath);
                    adpList = adpList.Trim();
                    // The same marker stripping as the play list, so both lists split on a plain
                    // '&'.
                    adpList = adpList.Replace("[bd]&", "&");
                    adpList = adpList.Replace("[hd]&", "&");
                    if (!string.IsNullOrEmpty(adpList))
                    {
                        string[] advertStrList = adpList.Split('&');
                        List<String> advertList = new List<string>();
                        foreach (string advert in advertStrList)
                        {
                            if (advert.Trim() != null && !(advert.Trim().Equals(string.Empty)))
                            {
                                advertList.Add(advert.Trim());
                            }
                        }
                        settingParam.AdvertList = advertList;
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
            }
            return settingParam;
        }

        /// <summary>
        /// Reads the XML file only, with the same keys and rules as the HBPOSEV9 loader. Any
        /// non-zero read result leaves every field at its default, and no flag is forced
        /// afterwards.
        /// </summary>
        private SettingParam LoadESHOP5Setting()
        {
            SettingParam settingParam = new SettingParam();
            try
            {

                #region 從配置文件中讀取
                List<string> keyList = new List<string>();
                keyList.Add("double_module");
                keyList.Add("double_fullscreen");
                keyList.Add("display_item_pic");
                keyList.Add("play");
                keyList.Add("advert");
                keyList.Add("bkgpic");
                keyList.Add("qr_code");
                keyList.Add("logo");
                keyList.Add("welcome");
                keyList.Add("show_item_list");
                keyList.Add("play_pic_speed");

                Dictionary<string, List<string>> keyValueList = null;
                int result = XmlFile.Read(keyList, out keyValueList);
                if (result == 0)
                {
                    List<string> settingValues;
                    if (keyValueList.TryGetValue("play", out settingValues))
                    {
                        settingParam.PlayFileList = CheckPlayFileFormat(settingValues);
                    }
                    if (keyValueList.TryGetValue("advert", out settingValues))
                    {
                        settingParam.AdvertList = settingValues;
                    }
                    if (keyValueList.TryGetValue("bkgpic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.BkgPicPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("qr_code", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.QRCodePath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("logo", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.LogoPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("welcome", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.WelcomeMsg = settingValues[settingValues.Count - 1];
                        }
                    }

                    if (keyValueList.TryGetValue("double_module", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseVice = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("double_fullscreen", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsFullScreenPlay = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("display_item_pic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseItemPic = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("show_item_list", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsShowItemList = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("play_pic_speed", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.PlayPicSpeed = SISString.TryToDecimal(settingValues[settingValues.Count - 1], 1.5m);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
            }
            return settingParam;
        }

        /// <summary>
        /// Same XML-only reading as the ESHOP5 loader, with the same keys. A missing file leaves
        /// the display flag and everything else at its defaults.
        /// </summary>
        private SettingParam LoadISSYYTPROV3Setting()
        {
            SettingParam settingParam = new SettingParam();
            try
            {

                #region 從配置文件中讀取
                List<string> keyList = new List<string>();
                keyList.Add("double_module");
                keyList.Add("double_fullscreen");
                keyList.Add("display_item_pic");
                keyList.Add("play");
                keyList.Add("advert");
                keyList.Add("bkgpic");
                keyList.Add("qr_code");
                keyList.Add("logo");
                keyList.Add("welcome");
                keyList.Add("show_item_list");
                keyList.Add("play_pic_speed");

                Dictionary<string, List<string>> keyValueList = null;
                int result = XmlFile.Read(keyList, out keyValueList);
                if (result == 0)
                {
                    List<string> settingValues;
                    if (keyValueList.TryGetValue("play", out settingValues))
                    {
                        settingParam.PlayFileList = CheckPlayFileFormat(settingValues);
                    }
                    if (keyValueList.TryGetValue("advert", out settingValues))
                    {
                        settingParam.AdvertList = settingValues;
                    }
                    if (keyValueList.TryGetValue("bkgpic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.BkgPicPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("qr_code", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.QRCodePath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("logo", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.LogoPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("welcome", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.WelcomeMsg = settingValues[settingValues.Count - 1];
                        }
                    }

                    if (keyValueList.TryGetValue("double_module", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseVice = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("double_fullscreen", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsFullScreenPlay = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("display_item_pic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseItemPic = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("show_item_list", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsShowItemList = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("play_pic_speed", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.PlayPicSpeed = SISString.TryToDecimal(settingValues[settingValues.Count - 1], 1.5m);
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
            }
            return settingParam;
        }

        /// <summary>
        /// Tries the XML file first, with the shared key set. When the file is missing, it switches
        /// the display on and reads the two lists from the INI device section, the same section the
        /// ZM9 loader uses.
        /// </summary>
        private SettingParam LoadSTOREV8Setting()
        {
            SettingParam settingParam = new SettingParam();
            try
            {

                #region 從配置文件中讀取
                List<string> keyList = new List<string>();
                keyList.Add("double_module");
                keyList.Add("double_fullscreen");
                keyList.Add("display_item_pic");
                keyList.Add("play");
                keyList.Add("advert");
                keyList.Add("bkgpic");
                keyList.Add("qr_code");
                keyList.Add("logo");
                keyList.Add("welcome");
                keyList.Add("show_item_list");
                keyList.Add("play_pic_speed");

                Dictionary<string, List<string>> keyValueList = null;
                int result = XmlFile.Read(keyList, out keyValueList);
                if (result == 0)
                {
                    List<string> settingValues;
                    if (keyValueList.TryGetValue("play", out settingValues))
                    {
                        settingParam.PlayFileList = CheckPlayFileFormat(settingValues);
                    }
                    if (keyValueList.TryGetValue("advert", out settingValues))
                    {
                        settingParam.AdvertList = settingValues;
                    }
                    if (keyValueList.TryGetValue("bkgpic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.BkgPicPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("qr_code", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.QRCodePath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("logo", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0 && SISString.CheckPic(settingValues[settingValues.Count - 1]))
                        {
                            settingParam.LogoPath = settingValues[settingValues.Count - 1];
                        }
                    }
                    if (keyValueList.TryGetValue("welcome", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.WelcomeMsg = settingValues[settingValues.Count - 1];
                        }
                    }

                    if (keyValueList.TryGetValue("double_module", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseVice = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("double_fullscreen", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsFullScreenPlay = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }

                    if (keyValueList.TryGetValue("display_item_pic", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsUseItemPic = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("show_item_list", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.IsShowItemList = (settingValues[settingValues.Count - 1] == "1");
                        }
                    }
                    if (keyValueList.TryGetValue("play_pic_speed", out settingValues))
                    {
                        if (settingValues != null && settingValues.Count > 0)
                        {
                            settingParam.PlayPicSpeed = SISString.TryToDecimal(settingValues[settingValues.Count - 1], 1.5m);
                        }
                    }
                }
                else if (result == 1)
                {
                    // With no XML file there is no stored flag, so the display is switched on
                    // instead of being left at the SettingParam default.
                    settingParam.IsUseVice = true;

                    #region 從配置文件中讀取
                    // Same split, trim and media check as the ZM9 INI fallback, without the marker
                    // stripping done for EBEAUTY5.
                    string playList = IniFile.GetLocalSysParam("device", "player_list", "", StartParam.IniFilePath);
                    playList = playList.Trim();
                    if (!string.IsNullOrEmpty(playList))
                    {
                        string[] playFileStrList = playList.Split('&');
                        List<String> playFileList = new List<string>();
                        foreach (string playFile in playFileStrList)
                        {
                            if (playFile.Trim() != null && !(playFile.Trim().Equals(string.Empty)))
                            {
                                if (SISString.CheckVideoOrPic(playFile))
                                {
                                    playFileList.Add(playFile.Trim());
                                }
                            }
                        }
                        settingParam.PlayFileList = playFileList;
                    }
                    #endregion

                    #region 從配置文件中讀取
                    string adpList = IniFile.GetLocalSysParam("device", "adp_list", "", StartParam.IniFilePath);
                    adpList = adpList.Trim();
                    if (!string.IsNullOrEmpty(adpList))
                    {
                        string[] advertStrList = adpList.Split('&');
                        List<String> advertList = new List<string>();
                        foreach (string advert in advertStrList)
                        {
                            if (advert.Trim() != null && !(advert.Trim().Equals(string.Empty)))
                            {
                                advertList.Add(advert.Trim());
                            }
                        }
                        settingParam.AdvertList = advertList;
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                LogWriter.WriteErrLog(ex);
            }
            return settingParam;
        }

        /// <summary>
        /// Returns a new list with only the paths SISString.CheckVideoOrPic accepts, kept in order
        /// and untrimmed. A null input gives an empty list, so PlayFileList read from XML is never
        /// null when the play key is present. Example: ["a.mp4", "notes.txt"] gives ["a.mp4"] if
        /// the checker rejects the second entry.
        /// </summary>
        private List<string> CheckPlayFileFormat(List<string> paths)
        {
            List<string> reList = new List<string>();
            if (paths != null)
            {
                foreach (string filePath in paths)
                {
                    if (SISString.CheckVideoOrPic(filePath))
                    {
                        reList.Add(filePath);
                    }
                }
            }

            return reList;
        }

        /// <summary>
        /// Writes sParam to the stores of the running edition and returns a status code. It returns
        /// 1 when nothing was dispatched; otherwise it returns the saver's sum, where 0 means every
        /// write succeeded. The cached Setting is not touched here, so LoadSetting picks up saved
        /// values only when the cache is empty or IsSettingChanged is set.
        /// </summary>
        public int SaveSetting(SettingParam sParam)
        {
            // Starts at 1, so a null argument or an unmatched edition can be told apart from a
            // successful save.
            int result = 1;
            if (sParam != null)
            {
                // The edition grouping matches GetSetting, so each saver pairs with the loader
                // that reads its keys back.
                if (StartParam.ProductVer == ProductVerType.ZM9 || StartParam.ProductVer == ProductVerType.BALV3 ||  StartParam.ProductVer == ProductVerType.FSV9 || StartParam.ProductVer == ProductVerType.YYTV3 || StartParam.ProductVer == ProductVerType.BAKEV9)
                {
                    result = SaveZM9Setting(sParam);
                }
                else if (StartParam.ProductVer == ProductVerType.TDLS || StartParam.ProductVer == ProductVerType.TDCY)
                {
                    result = SaveTDSetting(sParam);
                }
                else if (StartParam.ProductVer == ProductVerType.HBPOSEV9)
                {
                    result = SaveHBPOSEV9Setting(sParam);
                }
                else if (StartParam.ProductVer == ProductVerType.EBEAUTY5)
                {
                    result = SaveEBEAUTY5Setting(sParam);
                }
                else if (StartParam.ProductVer == ProductVerType.ISSYYTPROV3)
                {
                    result = SaveISSYYTPROV3Setting(sParam);
                }
                else if(StartParam.ProductVer == ProductVerType.STOREV8 || StartParam.ProductVer == ProductVerType.SXPOS8)
                {
                    result = SaveSTOREV8Setting(sParam);
                }
                else if (StartParam.ProductVer == ProductVerType.ESHOP5)
                {
                    result = SaveESHOP5Setting(sParam);
                }
            }
            // Example: SXPOS8 with a failed XML write returns 4 from SaveSTOREV8Setting, while an
            // edition with no branch returns 1.
            return result;
        }

        /// <summary>
        /// Writes the three flags to the local database and then the server database. Unless both
        /// fail, it then writes the rest to the XML file, and after a successful file write it
        /// empties the INI player_list and adp_list entries. Failures add 2 for local, 3 for server
        /// and 4 for the file. Example: a failed server write plus a good file write gives 3;
        /// failed local and file writes give 6; two failed database writes give 5 and the file is
        /// not touched.
        /// </summary>
        private int SaveZM9Setting(SettingParam sParam)
        {
            int result = 0;
            #region 保存到本地主機庫
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Flags are stored as "1" or "0", the exact form the loader compares against.
            dic.Add("device_double_module", sParam.IsUseVice ? "1" : "0");
            dic.Add("device_display_item_pic", sParam.IsUseItemPic ? "1" : "0");
            dic.Add("device_double_FullScreen", sParam.IsFullScreenPlay ? "1" : "0");

            IDbHelper dbHelper = new DbHelper();
            if (!dbHelper.SaveParamToLocalDb(dic))
            {
                result += 2;
            }

            // The server write is attempted even when the local write failed.
            if (!dbHelper.SaveParamToServerDb(dic))
            {
                result += 3;
            }

            #endregion
            // A value below 4 means at least one database write succeeded (result 0, 2 or 3). Only
            // the sum 5, where both failed, skips the file.
            if (result < 4)
            {
                #region 將配置值保存到文件
                Dictionary<string, List<string>> dictionaryValue = new Dictionary<string, List<string>>();
                // The two lists go in as they are, even when null or empty, unlike the single
                // values below, which are left out when empty.
                dictionaryValue.Add("play", sParam.PlayFileList);
                dictionaryValue.Add("advert", sParam.AdvertList);
                string value = sParam.BkgPicPath;
                // A null or empty single value is left out of the dictionary instead of being
                // written as an empty entry.
                if(!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("bkgpic", vl);
                }
                value = sParam.QRCodePath;
                if(!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("qr_code", vl);
                }
                value = sParam.LogoPath;
                if(!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("logo", vl);
                }
                value = sParam.WelcomeMsg;
                if(!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("welcome", vl);
                }
                // show_item_list and play_pic_speed are always written. The speed uses
                // decimal.ToString, which follows the current culture, and the loader reads it
                // back with 1.5 as its fallback.
                List<string> vl1 = new List<string>();
                vl1.Add(sParam.IsShowItemList ? "1" : "0");
                dictionaryValue.Add("show_item_list", vl1);
                vl1 = new List<string>();
                vl1.Add(sParam.PlayPicSpeed.ToString());
                dictionaryValue.Add("play_pic_speed", vl1);

                // A non-zero return from XmlFile.Write counts as failure and adds 4. In that case
                // the INI entries are left as they were.
                if (XmlFile.Write(dictionaryValue) != 0)
                {
                    result += 4;
                }
                else
                {
                    try
                    {
                        // The lists now sit in the XML file, so the old INI list entries are
                        // emptied. Errors here are ignored and do not change the result.
                        IniFile.SetLocalSysParam("device", "player_list", "", StartParam.IniFilePath);
                        IniFile.SetLocalSysParam("device", "adp_list", "", StartParam.IniFilePath);
                    }
                    catch (Exception)
                    {//如果出錯 忽略掉吧
                    }
                }
                #endregion
            }
            // Possible results are 0, 2, 3, 4, 5, 6 and 7, each naming one combination of failed
            // writes.
            return result;
        }

        /// <summary>
        /// Writes nine flags and sizes to the local database only, with no server write, and writes
        /// the XML file only if that succeeded. The result is 0, 2 (database failed, file skipped)
        /// or 4 (file failed). Unlike the ZM9 saver, it leaves the INI entries alone.
        /// </summary>
        private int SaveTDSetting(SettingParam sParam)
        {
            int result = 0;
            #region 保存到本地主機庫
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("device_showWeightInfo", sParam.ShowWeightInfo ? "1" : "0");
            dic.Add("device_double_module", sParam.IsUseVice ? "1" : "0");
            dic.Add("device_display_item_pic", sParam.IsUseItemPic ? "1" : "0");
            dic.Add("device_double_FullScreen", sParam.IsFullScreenPlay ? "1" : "0");
            // Sizes are written with int.ToString, which the loader parses back with int.TryParse.
            dic.Add("device_double_LeftItemFontSize", sParam.LeftItemFontSize.ToString());
            dic.Add("device_double_LeftItemHeight", sParam.LeftItemHeight.ToString());
            dic.Add("device_double_LeftWidth", sParam.LeftWidth.ToString());
            dic.Add("device_double_TopWeightInfoHeight", sParam.TopWeightInfoHeight.ToString());
            dic.Add("device_double_DisplayOnTheSameScreen", sParam.DisplayOnTheSameScreen ? "1" : "0");
            IDbHelper dbHelper = new TDDbHelper();
            if (!dbHelper.SaveParamToLocalDb(dic))
            {
                result += 2;
            }
            #endregion
            // Any database failure makes result 2 and skips the file entirely, so a failed save
            // leaves both stores unchanged by this call.
            if (result < 2)
            {
                #region 將配置值保存到文件
                Dictionary<string, List<string>> dictionaryValue = new Dictionary<string, List<string>>();
                dictionaryValue.Add("play", sParam.PlayFileList);
                dictionaryValue.Add("advert", sParam.AdvertList);
                string value = sParam.BkgPicPath;
                if (!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("bkgpic", vl);
                }
                value = sParam.QRCodePath;
                if (!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("qr_code", vl);
                }
                value = sParam.LogoPath;
                if (!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("logo", vl);
                }
                value = sParam.WelcomeMsg;
                if (!string.IsNullOrEmpty(value))
                {
                    List<string> vl = new List<string>();
                    vl.Add(value);
                    dictionaryValue.Add("welcome", vl);
                }
                List<string> vl1 = new List<string>();
                vl1.Add(sParam.IsShowItemList ? "1" : "0");
                dictionaryValue.Add("show_item_list", vl1);
                vl1 = new List<string>();
                vl1.Add(sParam.PlayPicSpeed.ToString());
                dictionaryValue.Add("play_pic_speed", vl1);

                if (XmlFile.Write(dictionaryValue) != 0)
                {
                    result += 4;
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// Puts the three display flags and all other values into one dictionary and writes only
        /// the XML file, returning 0 or 4. The double_module value written here is replaced with
        /// true by GetSetting when loading.
        /// </summary>
        private int SaveHBPOSEV9Setting(SettingParam sParam)
        {
            int result = 0;
            Dictionary<string, List<string>> dictionaryValue = new Dictionary<string, List<string>>();
            // vl is pointed at a new list before each Add, so every key gets its own list object.
            List<string> vl = new List<string>();
            vl.Add(sParam.IsUseVice ? "1" : "0");
            dictionaryValue.Add("double_module", vl);
            vl = new List<string>();
            vl.Add(sParam.IsFullScreenPlay ? "1" : "0");
            dictionaryValue.Add("double_fullscreen", vl);
            vl = new List<string>();
            vl.Add(sParam.IsUseItemPic ? "1" : "0");
            dictionaryValue.Add("display_item_pic", vl);

            dictionaryValue.Add("play", sParam.PlayFileList);
            dictionaryValue.Add("advert", sParam.AdvertList);
            string value = sParam.BkgPicPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("bkgpic", vl);
            }
            value = sParam.QRCodePath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("qr_code", vl);
            }
            value = sParam.LogoPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("logo", vl);
            }
            value = sParam.WelcomeMsg;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("welcome", vl);
            }

            vl = new List<string>();
            vl.Add(sParam.IsShowItemList ? "1" : "0");
            dictionaryValue.Add("show_item_list", vl);
            vl = new List<string>();
            vl.Add(sParam.PlayPicSpeed.ToString());
            dictionaryValue.Add("play_pic_speed", vl);
            
            // There is no database or INI write for this edition, so the file write alone decides
            // the result.
            if (XmlFile.Write(dictionaryValue) != 0)
            {
                result += 4;
            }
            return result;
        }

        /// <summary>
        /// Builds the same dictionary and XML write as the HBPOSEV9 saver. After a successful write
        /// it resets the INI pos section, setting double_module to "0" and both lists to empty. The
        /// loader reads those INI entries only when the XML file is missing.
        /// </summary>
        private int SaveEBEAUTY5Setting(SettingParam sParam)
        {
            int result = 0;
            Dictionary<string, List<string>> dictionaryValue = new Dictionary<string, List<string>>();
            List<string> vl = new List<string>();
            vl.Add(sParam.IsUseVice ? "1" : "0");
            dictionaryValue.Add("double_module", vl);
            vl = new List<string>();
            vl.Add(sParam.IsFullScreenPlay ? "1" : "0");
            dictionaryValue.Add("double_fullscreen", vl);
            vl = new List<string>();
            vl.Add(sParam.IsUseItemPic ? "1" : "0");
            dictionaryValue.Add("display_item_pic", vl);

            dictionaryValue.Add("play", sParam.PlayFileList);
            dictionaryValue.Add("advert", sParam.AdvertList);
            string value = sParam.BkgPicPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("bkgpic", vl);
            }
            value = sParam.QRCodePath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("qr_code", vl);
            }
            value = sParam.LogoPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("logo", vl);
            }
            value = sParam.WelcomeMsg;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("welcome", vl);
            }

            vl = new List<string>();
            vl.Add(sParam.IsShowItemList ? "1" : "0");
            dictionaryValue.Add("show_item_list", vl);

            vl = new List<string>();
            vl.Add(sParam.PlayPicSpeed.ToString());
            dictionaryValue.Add("play_pic_speed", vl);

            if (XmlFile.Write(dictionaryValue) != 0)
            {
                result += 4;
            }
            else { 
                try
                {
                    // Once the XML file exists, the loader no longer reads these entries. Errors
                    // are swallowed, so the result stays 0.
                    IniFile.SetLocalSysParam("pos", "double_module", "0", StartParam.IniFilePath);
                    IniFile.SetLocalSysParam("pos", "player_list", "", StartParam.IniFilePath);
                    IniFile.SetLocalSysParam("pos", "adp_list", "", StartParam.IniFilePath);
                }
                catch (Exception)
                {//如果出錯 忽略掉吧
                }
            }
            return result;
        }

        /// <summary>
        /// Same as the HBPOSEV9 saver: XML only, result 0 or 4, and no INI reset.
        /// </summary>
        private int SaveESHOP5Setting(SettingParam sParam)
        {
            int result = 0;
            Dictionary<string, List<string>> dictionaryValue = new Dictionary<string, List<string>>();
            List<string> vl = new List<string>();
            vl.Add(sParam.IsUseVice ? "1" : "0");
            dictionaryValue.Add("double_module", vl);
            vl = new List<string>();
            vl.Add(sParam.IsFullScreenPlay ? "1" : "0");
            dictionaryValue.Add("double_fullscreen", vl);
            vl = new List<string>();
            vl.Add(sParam.IsUseItemPic ? "1" : "0");
            dictionaryValue.Add("display_item_pic", vl);

            dictionaryValue.Add("play", sParam.PlayFileList);
            dictionaryValue.Add("advert", sParam.AdvertList);
            string value = sParam.BkgPicPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("bkgpic", vl);
            }
            value = sParam.QRCodePath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("qr_code", vl);
            }
            value = sParam.LogoPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("logo", vl);
            }
            value = sParam.WelcomeMsg;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("welcome", vl);
            }

            vl = new List<string>();
            vl.Add(sParam.IsShowItemList ? "1" : "0");
            dictionaryValue.Add("show_item_list", vl);
            vl = new List<string>();
            vl.Add(sParam.PlayPicSpeed.ToString());
            dictionaryValue.Add("play_pic_speed", vl);

            if (XmlFile.Write(dictionaryValue) != 0)
            {
                result += 4;
            }
            return result;
        }

        /// <summary>
        /// Same XML-only write and 0-or-4 result as the ESHOP5 saver, with the same keys the
        /// ISSYYTPROV3 loader reads.
        /// </summary>
        private int SaveISSYYTPROV3Setting(SettingParam sParam)
        {
            int result = 0;
            Dictionary<string, List<string>> dictionaryValue = new Dictionary<string, List<string>>();
            List<string> vl = new List<string>();
            vl.Add(sParam.IsUseVice ? "1" : "0");
            dictionaryValue.Add("double_module", vl);
            vl = new List<string>();
            vl.Add(sParam.IsFullScreenPlay ? "1" : "0");
            dictionaryValue.Add("double_fullscreen", vl);
            vl = new List<string>();
            vl.Add(sParam.IsUseItemPic ? "1" : "0");
            dictionaryValue.Add("display_item_pic", vl);

            dictionaryValue.Add("play", sParam.PlayFileList);
            dictionaryValue.Add("advert", sParam.AdvertList);
            string value = sParam.BkgPicPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("bkgpic", vl);
            }
            value = sParam.QRCodePath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("qr_code", vl);
            }
            value = sParam.LogoPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("logo", vl);
            }
            value = sParam.WelcomeMsg;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("welcome", vl);
            }

            vl = new List<string>();
            vl.Add(sParam.IsShowItemList ? "1" : "0");
            dictionaryValue.Add("show_item_list", vl);
            vl = new List<string>();
            vl.Add(sParam.PlayPicSpeed.ToString());
            dictionaryValue.Add("play_pic_speed", vl);
            
            if (XmlFile.Write(dictionaryValue) != 0)
            {
                result += 4;
            }
            return result;
        }

        /// <summary>
        /// Same XML write as the other file-only savers. On success it empties the INI device
        /// player_list and adp_list entries, which are the ones the STOREV8 loader falls back to.
        /// </summary>
        private int SaveSTOREV8Setting(SettingParam sParam)
        {
            int result = 0;
            Dictionary<string, List<string>> dictionaryValue = new Dictionary<string, List<string>>();
            List<string> vl = new List<string>();
            vl.Add(sParam.IsUseVice ? "1" : "0");
            dictionaryValue.Add("double_module", vl);
            vl = new List<string>();
            vl.Add(sParam.IsFullScreenPlay ? "1" : "0");
            dictionaryValue.Add("double_fullscreen", vl);
            vl = new List<string>();
            vl.Add(sParam.IsUseItemPic ? "1" : "0");
            dictionaryValue.Add("display_item_pic", vl);

            dictionaryValue.Add("play", sParam.PlayFileList);
            dictionaryValue.Add("advert", sParam.AdvertList);
            string value = sParam.BkgPicPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("bkgpic", vl);
            }
            value = sParam.QRCodePath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("qr_code", vl);
            }
            value = sParam.LogoPath;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("logo", vl);
            }
            value = sParam.WelcomeMsg;
            if (!string.IsNullOrEmpty(value))
            {
                vl = new List<string>();
                vl.Add(value);
                dictionaryValue.Add("welcome", vl);
            }

            vl = new List<string>();
            vl.Add(sParam.IsShowItemList ? "1" : "0");
            dictionaryValue.Add("show_item_list", vl);

            vl = new List<string>();
            vl.Add(sParam.PlayPicSpeed.ToString());
            dictionaryValue.Add("play_pic_speed", vl);

            if (XmlFile.Write(dictionaryValue) != 0)
            {
                result += 4;
            }
            else
            {
                try
                {
                    // These are the same device-section keys the ZM9 saver clears. No display flag
                    // is reset here, because the loader switches the display on when the XML file
                    // is missing.
                    IniFile.SetLocalSysParam("device", "player_list", "", StartParam.IniFilePath);
                    IniFile.SetLocalSysParam("device", "adp_list", "", StartParam.IniFilePath);
                }
                catch (Exception)
                {//如果出錯 忽略掉吧
                }
            }
            return result;
        }
    }
}
