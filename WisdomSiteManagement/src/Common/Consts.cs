/*
 * Holds process-wide path settings for the application. The first three paths are fixed once the
 * class loads, and the data file path points at Resource\DataBase.json under the startup folder.
 * The remaining paths are read from that file through XmlFactory on first access and then cached
 * in static fields. An empty string means "not read yet", so a key that yields an empty value is
 * read again on every access.
 */
using System;
using WPF.SphinX.Utility.Xml;

namespace WisdomSiteManagement.Common
{
    class Consts
    {
        /// <summary>
        /// AppDomain's base directory normally ends with a path separator, so "Resource" and the
        /// file path below are appended with no separator of their own.
        /// </summary>
        public static string AppStartupPath = AppDomain.CurrentDomain.BaseDirectory;
        public static string AppResourcePath = $"{AppStartupPath}Resource";
        /// <summary>
        /// Component-relative resource path inside this assembly; the inspection state converter
        /// appends image file names such as "Reforming.png" to it.
        /// </summary>
        public static string AppImageLocationPath = "/WisdomSiteManagement;component/Resource/Images/";
        public static string AppDataBaseFilePath = $@"{AppStartupPath}Resource\DataBase.json";
        static string glimpseWorkPicturePath = string.Empty;
        public static string GlimpseWorkPicturePath
        {
            get
            {
                if (glimpseWorkPicturePath == string.Empty)
                {
                    // Read only once: the next call takes the cached value unless this key
                    // returned an empty string.
                    glimpseWorkPicturePath = XmlFactory.GetInstance(AppDataBaseFilePath).Get<string>("GlimpseWorksPicPath");
                }
                return glimpseWorkPicturePath;
            }
        }

        private static string violationPicturePath = string.Empty;

        public static string ViolationPicturePath
        {
            get
            {
                if (violationPicturePath == string.Empty)
                {
                    // Same lazy read as above, using the "ViolationPictPath" key.
                    violationPicturePath = XmlFactory.GetInstance(AppDataBaseFilePath).Get<string>("ViolationPictPath");
                }
                return violationPicturePath;
            }
        }

        private static string siteServerPath = string.Empty;

        /// <summary>
        /// Same lazy read-and-cache rule, using the "SiteServerPath" key: the site server's data
        /// address, ending with "/" so that each data set's name is appended directly.
        /// </summary>
        public static string SiteServerPath
        {
            get
            {
                if (siteServerPath == string.Empty)
                {
                    siteServerPath = XmlFactory.GetInstance(AppDataBaseFilePath).Get<string>("SiteServerPath");
                }
                return siteServerPath;
            }
        }

    }
}
