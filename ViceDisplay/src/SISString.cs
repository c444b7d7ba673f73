/*
 * Converts loosely typed values, such as database fields that may hold DBNull, into trimmed
 * strings or decimals with a fallback. It also tests file paths for picture or video extensions
 * and supplies file-dialog filter strings for the same extensions. Every member is static and
 * keeps no state, so calls need no order.
 */
using System;
using System.Text.RegularExpressions;

namespace ViceDisplay
{
    public static class SISString
    {
        public static string TryToString(object obj, string defaultValue)
        {
            // Null and DBNull both return defaultValue unchanged, so a null default stays null;
            // any other object is converted and trimmed, e.g. "  A01 " becomes "A01".
            string result = defaultValue;
            if (obj != null && obj != DBNull.Value)
            {
                result = obj.ToString().Trim();
            }
            return result;
        }

        public static decimal TryToDecimal(object obj, decimal defaultValue)
        {
            decimal result = defaultValue;
            if (obj != null && obj != DBNull.Value)
            {
                // decimal.TryParse writes zero into result when it fails, so the default has to be
                // put back below; parsing uses the current culture, e.g. " 12.50 " gives 12.50 and
                // "abc" gives defaultValue.
                if (!decimal.TryParse(obj.ToString().Trim(), out result))
                {
                    result = defaultValue;
                }
            }
            return result;
        }

        public static bool CheckPic(string path)
        {
            bool result = false;
            if (path != null && !string.IsNullOrEmpty(path.Trim()))
            {
                //检查是否是图片
                Regex regex = new System.Text.RegularExpressions.Regex("\\.(jpg|jpeg|png|bmp)$");
                // The path is lowercased and trimmed before matching, and the pattern is anchored
                // at the end, so "AD.JPG " matches but "ad.jpg.bak" does not.
                if (regex.IsMatch(path.ToLower().Trim()))
                {
                    result = true;
                }
            }
            return result;
        }

        public static bool CheckVideo(string path)
        {
            bool result = false;
            if (path != null && !string.IsNullOrEmpty(path.Trim()))
            {
                //检查是否是多媒体
                Regex regex = new System.Text.RegularExpressions.Regex("\\.(mp4|avi|wmv)$");
                if (regex.IsMatch(path.ToLower().Trim()))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 检查是否是视频或图片
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool CheckVideoOrPic(string path)
        {
            bool result = false;
            if (path != null && !string.IsNullOrEmpty(path.Trim()))
            {
                // Tests the union of the picture and video extensions checked by CheckPic and
                // CheckVideo.
                Regex regex = new System.Text.RegularExpressions.Regex("\\.(mp4|avi|wmv|jpg|jpeg|png|bmp)$");
                if (regex.IsMatch(path.ToLower().Trim()))
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 图片文件选择时的Filter属性
        /// </summary>
        public static string PicFormat
        {
            get
            {
                return "图片(*.JPG;*.PNG;*.JPEG;*.BMP)|*.JPG;*.PNG;*.JPEG;*.BMP";
            }
        }
        /// <summary>
        /// 视频文件选择时的Filter属性
        /// </summary>
        public static string VideoFormat
        {
            get
            {
                return "视频(*.WMV;*.MP4;*.AVI)|*.WMV;*.MP4;*.AVI";
            }
        }
        /// <summary>
        /// 图片和视频文件选择时的Filter属性
        /// </summary>
        public static string VideoAndPicFormat
        {
            get
            {
                // A dialog filter is made of label|pattern pairs joined by |; this one offers
                // three choices: the combined set first, so a dialog with the default filter index
                // opens on it, then pictures only, then videos only.
                return "图片和视频(*.WMV;*.MP4;*.AVI;*.JPG;*.PNG;*.JPEG;*.BMP)|*.WMV;*.MP4;*.AVI;*.JPG;*.PNG;*.JPEG;*.BMP|图片(*.JPG;*.PNG;*.JPEG;*.BMP)|*.JPG;*.PNG;*.JPEG;*.BMP|视频(*.WMV;*.MP4;*.AVI)|*.WMV;*.MP4;*.AVI";
            }
        }
    }
}
