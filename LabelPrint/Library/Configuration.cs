/*
 * Static access to application settings, paths and shared drawing resources. Most settings read
 * and write named values through the library's Registry class with an empty first argument, and
 * any failed read falls back to a default: empty string, 0, false, or true for IncludeMedia. The
 * library folder and the cache folder both sit under the common application data folder.
 * CheckForCacheImage maps a source image to a resized cache file for one of the CacheSizes, and
 * creates that file on first request.
 */
using System;
using System.Drawing;
using System.IO;

namespace Aldevia.LabelPrint.Library
{
    public class Configuration
    {
        /// <summary>
        /// Built from the bitmap resource on the first read of BoxBackgroundRegion, then reused for
        /// every later read.
        /// </summary>
        static Region _boxBackgroundRegion = null;
        public static Region BoxBackgroundRegion
        {
            get
            {
                if (_boxBackgroundRegion == null)
                {
                    _boxBackgroundRegion = Aldevia.LabelPrint.Library.Image.GetRegion(Resources.bitmapBoxBackground);
                }
                return _boxBackgroundRegion;
            }
        }

        /// <summary>
        /// Set or get the desired default printer.
        /// </summary>
        public static string DefaultPrinter
        {
            get
            {
                try { return Aldevia.LabelPrint.Library.Registry.GetStringValue("", "DefaultPrinter"); }
                catch { return string.Empty; }
            }
            set
            {
                Aldevia.LabelPrint.Library.Registry.SetStringValue("", "DefaultPrinter", value);
            }
        }

        /// <summary>
        /// Set or get the desired bleed offset.
        /// </summary>
        public static decimal BleedArea
        {
            get
            {
                // Any exception from the read or from taking .Value yields 0.
                try { return Aldevia.LabelPrint.Library.Registry.GetDecimalValue("", "BleedArea").Value; }
                catch { return 0; }
            }
            set
            {
                Aldevia.LabelPrint.Library.Registry.SetDecimalValue("", "BleedArea", value);
            }
        }

        /// <summary>
        /// Set or get the desired border offset.
        /// </summary>
        public static decimal BorderOffset
        {
            get
            {
                try { return Aldevia.LabelPrint.Library.Registry.GetDecimalValue("", "BorderOffset").Value; }
                catch { return 0; }
            }
            set
            {
                Aldevia.LabelPrint.Library.Registry.SetDecimalValue("", "BorderOffset", value);
            }
        }

        /// <summary>
        /// Set or get the desired save image path.
        /// </summary>
        public static string SaveImagePath
        {
            get
            {
                try { return Aldevia.LabelPrint.Library.Registry.GetStringValue("", "SaveImagePath"); }
                catch { return string.Empty; }
            }
            set
            {
                Aldevia.LabelPrint.Library.Registry.SetStringValue("", "SaveImagePath", value);
            }
        }

        /// <summary>
        /// Set or get the desired save location.
        /// </summary>
        public static string SaveLocation
        {
            get
            {
                try { return Aldevia.LabelPrint.Library.Registry.GetStringValue("", "SaveLocation"); }
                catch { return string.Empty; }
            }
            set
            {
                Aldevia.LabelPrint.Library.Registry.SetStringValue("", "SaveLocation", value);
            }
        }

        /// <summary>
        /// Set or get whether to show the printer border
        /// </summary>
        public static bool ShowPrinterBorder
        {
            get
            {
                try { return Aldevia.LabelPrint.Library.Registry.GetBooleanValue("", "ShowPrinterBorder").Value; }
                catch { return false; }
            }
            set
            {
                Aldevia.LabelPrint.Library.Registry.SetBooleanValue("", "ShowPrinterBorder", value);
            }
        }

        /// <summary>
        /// Reads the key "Include Media Type " plus MediaType, so "Square" reads "Include Media
        /// Type Square". A failed read returns true, so the media type is included.
        /// </summary>
        public static bool IncludeMedia(string MediaType)
        {
            try
            {
                return Aldevia.LabelPrint.Library.Registry.GetBooleanValue("", "Include Media Type " + MediaType).Value;
            }
            catch
            {
                return true;
            }
        }

        public static string FileDatabaseLocation
        {
            get
            {
                try
                {
                    // A missing or empty setting is first written as
                    // CommonApplicationData\<stringLicenseCo>\Library and then read back. Reading
                    // this property can therefore change the stored setting.
                    if ((Aldevia.LabelPrint.Library.Registry.GetStringValue("", "FileDatabaseLocation") ?? "") == "")
                    {
                        Aldevia.LabelPrint.Library.Registry.SetStringValue("", "FileDatabaseLocation", System.IO.Path.Combine( System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), Resources.stringLicenseCo, "Library"));
                    }
                    return Aldevia.LabelPrint.Library.Registry.GetStringValue("", "FileDatabaseLocation");
                }
                catch
                {
                    return "";
                }
            }
        }

        public static string FileDatabaseCache
        {
            get
            {
                try
                {
                    // Not stored. It is rebuilt on each read as a "cache" folder beside the
                    // default library folder.
                    return System.IO.Path.Combine( System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), Resources.stringLicenseCo, "cache");
                }
                catch
                {
                    return "";
                }
            }
        }

        public static Size[] CacheSizes
        {
            get
            {
                // A new array is returned on each read, so a caller that changes it does not
                // affect other callers.
                return new System.Drawing.Size[]
                { 
                    new Size(150,150), new Size(200,200), new Size(300,300)
                };
            }
        }

        /// <summary>
        /// Returns the cache path if that file already exists. Otherwise it loads Filename, resizes
        /// it to CacheSize, saves it as PNG data under a .cache name and returns the path, or null
        /// if the load or the resize throws.
        /// </summary>
        public static string CheckForCacheImage(string Filename, Size CacheSize)
        {
            string inlineFilename = "";
            // A file inside the library keeps its relative path. With the library at C:\Lib,
            // C:\Lib\Square\a.jpg maps to cache\Square\a.jpg; the +1 skips the separator after the
            // library path.
            if (Filename.StartsWith(FileDatabaseLocation) == true)
            {
                inlineFilename = System.IO.Path.Combine(FileDatabaseCache, Filename.Substring(FileDatabaseLocation.Length + 1));
            }
            else
            {
                // Any other file keeps only its parent folder name and file name, under
                // cache\pre-installed.
                inlineFilename = System.IO.Path.Combine(FileDatabaseCache, "pre-installed", System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(Filename)), System.IO.Path.GetFileName(Filename));
            }
            // c:\program files\printlibrarytest\cache\pre-installed\Square 4 inch\380_SQ.jpg_300x300.cache
            inlineFilename = string.Format("{0}_{1}x{2}.cache", inlineFilename, CacheSize.Width, CacheSize.Height);
            // An existing cache file is reused as it is, without comparing it to the source image.
            if (System.IO.File.Exists(inlineFilename) == true)
            {
                return inlineFilename;
            }

            if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(inlineFilename)) == false)
            {
                // Creates the whole missing folder chain before the save.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(inlineFilename));
            }
            Bitmap bitmapInline = null;
            Bitmap bitmapOriginal = null;
            try
            {
                bitmapOriginal = new System.Drawing.Bitmap(Filename);
                bitmapInline = (Bitmap)Aldevia.LabelPrint.Library.Image.ImageResize(bitmapOriginal, CacheSize.Width, CacheSize.Height, false);
                // A failed save is ignored and the path is still returned, even though the file
                // may not exist.
                try
                {
                    bitmapInline.Save(inlineFilename, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch
                {
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                // Each dispose is wrapped in its own try because either bitmap may still be null
                // when the load or the resize failed.
                try { bitmapInline.Dispose(); }
                catch { }
                try { bitmapOriginal.Dispose(); }
                catch { }
            }
            return inlineFilename;
        }
    }
}
