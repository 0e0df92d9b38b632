/*
 * Tests the library layer without the main window: resources, settings kept in the registry,
 * loading media files, encrypted files, and pack listings read from "Updates" registry keys. Each
 * test writes its own keys or temporary folder and removes them in finally.
 */
using System;
using System.IO;
using System.Linq;
using Aldevia.LabelPrint.Library;
using Xunit;

namespace Aldevia.LabelPrint.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void ResourcesAnswerFromTheResourceLibrary()
        {
            Assert.False(string.IsNullOrEmpty(Resources.stringApplicationTitle));
            Assert.Equal(32, Resources.bitmapLogo.Width);
            Assert.NotNull(Resources.ClickEvent);
        }

        [Fact]
        public void SettingsRoundTripThroughRegistryAndConfiguration()
        {
            // The value is written through Registry and read through Configuration.BleedArea, so
            // both use the same key.
            Registry.SetDecimalValue("", "BleedArea", 1.5m);
            Registry.SetStringValue("", @"Updates\TestPack\Version", "2.5");
            try
            {
                Assert.Equal(1.5m, Configuration.BleedArea);
                // The version is stored as the string "2.5" and read back as the decimal 2.5.
                Assert.Equal(2.5m, Registry.GetDecimalValue("", @"Updates\TestPack\Version"));
                // Key names are compared in lower case, so the listing may change their case.
                Assert.Contains("testpack", Registry.GetKeys("", "Updates").Select(k => k.ToLowerInvariant()));
                Assert.Contains("Version", Registry.GetValues("", @"Updates\TestPack"));
            }
            finally
            {
                Registry.DeleteKey("", @"Updates\TestPack");
            }
        }

        [Fact]
        public void MediaFilesLoadAsSavedAndFailedSavesAreReported()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "media-" + Guid.NewGuid())).FullName;
            using (var bitmap = new System.Drawing.Bitmap(40, 40)) bitmap.Save(Path.Combine(folder, "red.png"));
            File.WriteAllText(Path.Combine(folder, "red.xml"), "<?xml version=\"1.0\"?><Substrate><Section>Vinyl</Section><Name>Red</Name><File>red.png</File></Substrate>");
            try
            {
                // A substrate without a button picture shows its own picture.
                Assert.NotNull(Data.Substrate.LoadFromFile(Path.Combine(folder, "red.xml")).SmallButton);
                // An encrypted media file gives back exactly the bytes saved.
                byte[] xml = System.Text.Encoding.UTF8.GetBytes("<Size />");
                Data.Misc.SaveEncryptedFile(xml, Path.Combine(folder, "SZ-Red.xmle"));
                Assert.Equal(xml, Data.Misc.LoadEncryptedFile(Path.Combine(folder, "SZ-Red.xmle"), out var keys));
                // Saving a Border or Picture that holds no data throws, and that exception is how
                // a failed save is reported.
                Assert.ThrowsAny<Exception>(() => new Data.Border().SaveToFile(folder));
                Assert.ThrowsAny<Exception>(() => new Data.Picture().SaveToFile(folder));
            }
            finally
            {
                Directory.Delete(folder, true);
                // A cache folder named after the temporary folder is removed if one was created
                // under "pre-installed".
                string cache = Path.Combine(Configuration.FileDatabaseCache, "pre-installed", Path.GetFileName(folder));
                if (Directory.Exists(cache)) Directory.Delete(cache, true);
            }
        }

        [Fact]
        public void LibraryListsComeFromInstalledPackSettings()
        {
            string pack = Path.Combine(Configuration.FileDatabaseLocation, "TestPack");
            // The listed files need not exist. Only the "File n" values are listed, and a file's
            // prefix decides its list: SZ- for sizes, IMG- for image sections.
            Registry.SetStringValue("", @"Updates\TestPack\File 0", Path.Combine(pack, "SZ-Square.xml"));
            Registry.SetStringValue("", @"Updates\TestPack\File 1", Path.Combine(pack, "IMG-Up.xml"));
            Registry.SetStringValue("", @"Updates\TestPack\Name", Path.Combine(pack, "SZ-NotAFile.xml"));
            try
            {
                // The "Name" value also ends in an SZ- file name, yet only the File 0 path comes
                // back.
                Assert.Equal(new[] { Path.Combine(pack, "SZ-Square.xml") }, Updates.GetLibrarySizes());
                Assert.Equal(new[] { "TestPack" }, Updates.GetLibraryImageSections());
                // No TMP- file is registered, so the template list is empty.
                Assert.Empty(Updates.GetLibraryTemplates());
            }
            finally
            {
                Registry.DeleteKey("", @"Updates\TestPack");
            }
        }
    }
}
