using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace Aldevia.LabelPrint.Library
{
    /// <summary>
    /// Reads the file lists each recorded update left in the settings store and filters them by
    /// file name prefix.
    /// </summary>
    public class Updates
    {
        /// <summary>
        /// Returns the border file list installed to the library
        /// </summary>
        /// <returns></returns>
        public static string[] GetLibraryBorders()
        {
            return Updates.GetLibraryEntry("BORDER-");
        }
        /// <summary>
        /// Returns the size file list installed to the library
        /// </summary>
        /// <returns></returns>
        public static string[] GetLibrarySizes()
        {
            return Updates.GetLibraryEntry("SZ-");
        }
        /// <summary>
        /// Returns the template file list installed to the library
        /// </summary>
        /// <returns></returns>
        public static string[] GetLibraryTemplates()
        {
            return Updates.GetLibraryEntry("TMP-");
        }
        /// <summary>
        /// Returns the Health and Safety file list
        /// </summary>
        /// <returns></returns>
        public static string[] GetLibraryHealthAndSafety()
        {
            return Updates.GetLibraryEntry("HS-");
        }
        /// <summary>
        /// Returns the substrate file list installed to the library
        /// </summary>
        /// <returns></returns>
        public static string[] GetLibrarySubstrates()
        {
            return Updates.GetLibraryEntry("SUB-");
        }
        /// <summary>
        /// Returns the section list installed in the library
        /// </summary>
        /// <returns></returns>
        public static string[] GetLibraryImageSections()
        {
            string[] images = Updates.GetLibraryEntry("IMG-");
            if (images == null)
                return null;

            List<string> sections = new List<string>();
            // The section is the name of the folder holding each image, e.g.
            // "C:\Lib\U1\Arrows\IMG-up.png" gives "Arrows"; Distinct keeps one entry per section
            // when several images share a folder.
            sections.AddRange(images.Select(x => Path.GetFileName(Path.GetDirectoryName(x))));
            return sections.Distinct().ToArray();
        }
        /// <summary>
        /// Return the list of images within the provided section installed within the library
        /// </summary>
        /// <param name="Section"></param>
        /// <returns></returns>
        public static string[] GetLibrarySectionImages(string Section)
        {
            string[] images = Updates.GetLibraryEntry("IMG-");
            if (images == null)
                return null;

            List<string> sectionImages = new List<string>();
            // The section name is compared with its exact case, and full paths are returned rather
            // than bare file names.
            sectionImages.AddRange(images.Where(x => Section == Path.GetFileName(Path.GetDirectoryName(x))));
            return sectionImages.Distinct().ToArray();
        }
        /// <summary>
        /// Returns all items within a section of the update file span, for example SZ- returns the size files
        /// </summary>
        /// <param name="Prefix"></param>
        /// <returns></returns>
        private static string[] GetLibraryEntry(string Prefix)
        {
            List<string> entries = new List<string>();

            // Each subkey under "Updates" is one recorded update.
            string[] subkeys = Registry.GetKeys("", "Updates");
            // Null means the "Updates" key could not be read; once it is read, a prefix with no
            // matches gives an empty array, so callers must handle both.
            if (subkeys == null)
                return null;

            foreach (string subkey in subkeys)
            {
                string updateKey = string.Format("Updates\\{0}", subkey);
                string[] valueNames = Registry.GetValues("", updateKey);
                if (valueNames != null)
                {
                    // Only values whose names begin with "File " hold installed paths; any other
                    // values on the key are ignored.
                    if (valueNames.Count(x => x.StartsWith("File ")) > 0)
                    { //are files within the registry entry?
                        foreach (string valueName in valueNames)
                        {
                            if (valueName.StartsWith("File "))
                            {
                                string name = Registry.GetStringValue("", string.Format("{0}\\{1}", updateKey, valueName));
                                // An entry matches when its file name starts with the prefix and
                                // it sits below a "\<subkey>\" folder named after its own update
                                // key, directly or in a section folder, e.g. "...\U1\SZ-A4.xml"
                                // or "...\U1\Arrows\IMG-up.xml" under key "U1". Either separator
                                // and any case of the key name match, as keys and paths are stored
                                // by the system.
                                if (name.Replace('/', '\\').IndexOf(string.Format("\\{0}\\", subkey), StringComparison.OrdinalIgnoreCase) >= 0 && Path.GetFileName(name.Replace('\\', '/')).StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
                                {
                                    entries.Add(name);
                                }
                            }
                        }
                    }
                }
            }

            return entries.ToArray();
        }
    }
}
