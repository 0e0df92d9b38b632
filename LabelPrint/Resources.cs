/*
 * Supplies localised texts, images and audio streams by looking them up in a resource assembly
 * loaded at run time rather than compiled into this one. The static constructor picks a culture
 * and an assembly path from two registry values, falling back to the thread culture and to a file
 * beside this assembly, and builds the one ResourceManager that all lookups share. GetString,
 * GetBitmap and GetStream are the only members that read that manager, and each returns null when
 * it is absent or a lookup fails. The named properties each pass a fixed key to one of these three
 * on every access.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.IO;
using Aldevia.LabelPrint.Library;

namespace Aldevia.LabelPrint
{
    /// <summary>
    /// Static facade over a separate resource assembly. Every getter returns null rather than
    /// throwing when the assembly, culture or entry is unavailable, so callers must handle a null
    /// text, bitmap or stream.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Held only to construct the manager below; after the static constructor nothing in the
        /// class reads it again.
        /// </summary>
        private static System.Reflection.Assembly _resourceLibrary;
        /// <summary>
        /// Written only in the static constructor, so a failed load is never retried during the
        /// process. The getters read it without locking, which works because the runtime finishes
        /// the static constructor before any other thread can use the class.
        /// </summary>
        private static System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// Can be set even when the manager stays null, for instance when the culture parses but
        /// the assembly load fails, so a non-null culture does not show that resources are
        /// available.
        /// </summary>
        private static System.Globalization.CultureInfo _cultureInfo;

        /// <summary>
        /// Runs once, on first use of any member. It reads the culture first and then loads the
        /// assembly. Any failure in either step leaves the manager null, which disables every
        /// lookup for the life of the process.
        /// </summary>
        static Resources()
        {
            // Catching every exception here keeps the type initializer from failing. Without it,
            // one bad registry value would surface as TypeInitializationException on every later
            // access to any member, including properties whose callers expect null.
            try
            {
                // Load language
                string Culture = Registry.GetStringValue(@"Aldevia", @"Region");
                // A blank or missing Region value falls back to the culture of the calling thread
                // at the moment of first access. Later changes to the thread culture are not
                // picked up.
                if (!String.IsNullOrWhiteSpace(Culture))
                {
                    // The second argument makes user overrides from Control Panel apply. An
                    // unrecognised culture name throws here and lands in the catch, which switches
                    // off all resources, not just localisation.
                    _cultureInfo = new System.Globalization.CultureInfo(Culture, true);
                }
                else
                {
                    // CurrentCulture is the formatting culture, not CurrentUICulture. Resource
                    // fallback therefore follows the regional format setting.
                    _cultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                }

                // Load Resources
                string ResourcePath = Registry.GetStringValue(@"Aldevia\LabelPrint", @"ResourceLibrary");

                // A registry path is used only if the file exists. Otherwise the library is
                // expected to sit next to this assembly.
                if (String.IsNullOrWhiteSpace(ResourcePath) || !File.Exists(ResourcePath))
                {
                    // Location is the path the executing assembly was loaded from. If it is empty,
                    // GetDirectoryName yields null and Combine throws, which is caught below.
                    ResourcePath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), @"LabelPrint.Resources.dll");
                }

                // LoadFrom takes a full path and keeps the assembly loaded for the process
                // lifetime.
                _resourceLibrary = Assembly.LoadFrom(ResourcePath);
                // The base name must match the namespace and file of the .resx compiled into the
                // library. A mismatch does not fail here; it makes every later lookup throw
                // MissingManifestResourceException, which the getters log and turn into null.
                _resourceManager = new System.Resources.ResourceManager("Aldevia.LabelPrint.Resources.Properties.Resources", _resourceLibrary);
            }
            catch (Exception ex)
            {
                // This is the only log entry for a failed setup: with the manager null, the
                // getters return early without logging, so one missing library yields one entry
                // here and silent nulls everywhere else.
                Log.RecordToLog(@"Resources", @"Unable to load Resources", ex);
                // Null is the sentinel that every getter checks before any lookup.
                _resourceManager = null;
            }
        }

        /// <summary>
        /// Returns null when the manager is unavailable, when the key is missing, or when the
        /// lookup throws. Failures are logged; a missing key is not.
        /// </summary>
        public static string GetString(string Name)
        {
            // Returning early here, before the try, also avoids a NullReferenceException that
            // would otherwise be caught and logged on every lookup.
            if (_resourceManager == null)
                return null;

            // A null Name makes ResourceManager.GetString throw ArgumentNullException; it is
            // caught below like any other lookup failure, so a null key gives null plus a log
            // entry rather than a crash.
            try
            {
                // Passing the culture explicitly uses the registry choice instead of the thread's
                // UI culture. Satellite fallback runs from specific to neutral to invariant.
                string Result = _resourceManager.GetString(Name, _cultureInfo);
                // A key absent from every culture in the fallback chain yields null rather than an
                // exception; checking it here keeps Replace from being called on null.
                if (Result == null)
                    return null;

                // Texts store line breaks as literal backslash escapes. Example: the two
                // characters "\" and "n" become one newline character. Only \r and \n are
                // expanded, and \r goes first so "\r\n" becomes CR LF.
                return Result.Replace(@"\r", "\r").Replace(@"\n", "\n");
            }
            catch (Exception ex)
            {
                // The key is put in the message so one bad entry can be told apart from a general
                // failure; string.Format writes a null Name as an empty string, giving
                // GetString("") in the log.
                Log.RecordToLog(@"Resources", string.Format(@"GetString(""{0}"")", Name), ex);
                // Callers get the same null for a thrown lookup as for a missing key; only the log
                // shows which of the two happened.
                return null;
            }
        }

        /// <summary>
        /// Casting a non-Bitmap entry throws InvalidCastException, which is caught, logged and
        /// returned as null.
        /// </summary>
        public static System.Drawing.Bitmap GetBitmap(string Name)
        {
            // Same early exit as in GetString, keeping a failed setup out of the log.
            if (_resourceManager == null)
                return null;

            // GetObject returns null for a missing key, and casting null to Bitmap succeeds, so a
            // missing image comes back as null without a log entry. Only an entry of another type,
            // such as a string or an icon, reaches the catch through the cast.
            try
            {
                // ResourceManager may hand back an instance cached by its resource set, so callers
                // should not dispose the result unless the manager is known to create a new object
                // on each call.
                return (System.Drawing.Bitmap)_resourceManager.GetObject(Name, _cultureInfo);
            }
            catch (Exception ex)
            {
                // Log entries from here mean a thrown lookup: a wrong entry type, an unreadable
                // resource set or a null Name.
                Log.RecordToLog(@"Resources", string.Format(@"GetBitmap(""{0}"")", Name), ex);
                // A null return does not say which failure happened; UI code drawing these images
                // should treat null as no image rather than dereference it.
                return null;
            }
        }

        /// <summary>
        /// Only entries stored as streams, such as audio, are returned here. A string entry makes
        /// GetStream throw InvalidOperationException, which is caught and returned as null. The
        /// caller owns and should dispose any stream returned.
        /// </summary>
        public static Stream GetStream(string Name)
        {
            // Early exit as in the other getters; with no manager, no stream is opened and none
            // needs disposing.
            if (_resourceManager == null)
                return null;

            try
            {
                // A missing key returns null without an exception, so, as in the other getters,
                // only thrown failures are logged. The returned stream holds the stored bytes
                // unchanged, so any decoding, such as playing audio, is up to the caller.
                return _resourceManager.GetStream(Name, _cultureInfo);
            }
            catch (Exception ex)
            {
                // Logged with the key in the same format as the text and image lookups, so the
                // three can be told apart in the log by method name.
                Log.RecordToLog(@"Resources", string.Format(@"GetStream(""{0}"")", Name), ex);
                return null;
            }
        }

        /// <summary>
        /// Each property call performs a fresh lookup and returns a new stream. Nothing is cached.
        /// </summary>
        public static Stream ClickEvent { get { return GetStream(@"ClickEvent"); } }

        /// <summary>
        /// Property names need not match their keys exactly; the key string literal is what the
        /// resource file must contain.
        /// </summary>
        public static string stringApplicationTitle { get { return GetString(@"applicationTitle"); } }
        /// <summary>
        /// The three expiring-question texts are separate keys for days, today and tomorrow;
        /// GetString does no formatting, so any value placed into the days text is added by the
        /// caller.
        /// </summary>
        public static string stringExpiringQuestionDays { get { return GetString(@"txtExpiringQuestionDays"); } }
        public static string stringExpiringQuestionToday { get { return GetString(@"txtExpiringQuestionToday"); } }
        public static string stringExpiringQuestionTomorrow { get { return GetString(@"txtExpiringQuestionTomorrow"); } }
        /// <summary>
        /// Key and property differ only by prefix, as for most texts: the property starts with
        /// string, the key with txt.
        /// </summary>
        public static string stringLicenseCenter { get { return GetString(@"txtLicenseCenter"); } }
        public static string stringLicenseExpired { get { return GetString(@"txtLicenseExpired"); } }
        public static string stringLicenseExpiring { get { return GetString(@"txtLicenseExpiring"); } }
        /// <summary>
        /// This value is a resource text like the others, so it is localised through the same
        /// culture fallback and is null when the library failed to load.
        /// </summary>
        public static string stringRegistryDefaultPath { get { return GetString(@"registryDefaultPath"); } }
        public static string stringLicenseCo { get { return GetString(@"txtLicenseCo"); } }
        /// <summary>
        /// Along with applicationTitle and registryDefaultPath, this key has no txt prefix;
        /// GetString adds nothing to the name, so each literal must match its entry exactly.
        /// </summary>
        public static string stringUpdateFilter { get { return GetString(@"updateFilter"); } }
        public static string stringDelete { get { return GetString(@"txtDelete"); } }
        public static string stringImageDBDocument { get { return GetString(@"txtImageDBDocument"); } }
        public static string stringOK { get { return GetString(@"txtOK"); } }
        public static string stringUpdate { get { return GetString(@"txtUpdate"); } }
        public static string stringAddImage { get { return GetString(@"txtAddImage"); } }
        /// <summary>
        /// The key is spelled txtAddtext with a lower-case t, unlike the property name.
        /// ResourceManager matches names case-sensitively by default, so the resource entry must
        /// use this exact spelling.
        /// </summary>
        public static string stringAddText { get { return GetString(@"txtAddtext"); } }
        public static string stringPreviewError { get { return GetString(@"txtPreviewError"); } }
        /// <summary>
        /// Error texts come from the same manager as every other text, so if the resource library
        /// failed to load this message is null too; code reporting that failure cannot depend on
        /// it.
        /// </summary>
        public static string stringApplicationError { get { return GetString(@"txtApplicationError"); } }
        public static string stringStartedNoPrinter { get { return GetString(@"txtStartedNoPrinter"); } }
        public static string stringCancelUpdate { get { return GetString(@"txtCancelUpdate"); } }
        public static string stringClearJob { get { return GetString(@"txtClearJob"); } }
        public static string stringExit { get { return GetString(@"txtExit"); } }
        public static string stringRemoveThisSign { get { return GetString(@"txtRemoveThisSign"); } }
        public static string stringRemoveSign { get { return GetString(@"txtRemoveSign"); } }
        public static string stringBackground { get { return GetString(@"txtBackground"); } }
        public static string stringBacking { get { return GetString(@"txtBacking"); } }
        public static string stringBorder { get { return GetString(@"txtBorder"); } }
        public static string stringBorderOffset { get { return GetString(@"txtBorderOffset"); } }
        /// <summary>
        /// Two separate keys, txtBorderOffset and txtBorderOffsetMM; the MM text is returned as
        /// stored, with no unit added here.
        /// </summary>
        public static string stringBorderOffsetMM { get { return GetString(@"txtBorderOffsetMM"); } }
        public static string stringCancel { get { return GetString(@"txtCancel"); } }
        public static string stringClearJobCheck { get { return GetString(@"txtClearJobCheck"); } }
        public static string stringClose { get { return GetString(@"txtClose"); } }
        public static string stringComplete { get { return GetString(@"txtComplete"); } }
        public static string stringCreateNewSign { get { return GetString(@"txtCreateNewSign"); } }
        /// <summary>
        /// This property reads the key txtHealthAndSafety, not txtCreateNewHealthAndSafety.
        /// </summary>
        public static string stringCreateNewHealthAndSafety { get { return GetString(@"txtHealthAndSafety"); } }
        /// <summary>
        /// After the special case above, property names go back to matching their keys apart from
        /// the prefix.
        /// </summary>
        public static string stringDefaultPrinter { get { return GetString(@"txtDefaultPrinter"); } }
        public static string stringDescription { get { return GetString(@"txtDescription"); } }
        public static string stringCheckForUpdates { get { return GetString(@"txtCheckForUpdates"); } }
        public static string stringDocSaved { get { return GetString(@"txtDocSaved"); } }
        public static string stringElement { get { return GetString(@"txtElement"); } }
        public static string stringElements { get { return GetString(@"txtElements"); } }
        /// <summary>
        /// A caller showing this text after GetBitmap has returned null should allow for it being
        /// null as well, because both lookups fail together when the manager is unavailable.
        /// </summary>
        public static string stringFailedToLoadImage { get { return GetString(@"txtFailedToLoadImage"); } }
        public static string stringBleedArea { get { return GetString(@"txtBleedArea"); } }
        public static string stringCloseNoSetup { get { return GetString(@"txtCloseNoSetup"); } }
        public static string stringImage { get { return GetString(@"txtImage"); } }
        public static string stringImport { get { return GetString(@"txtImport"); } }
        public static string stringLabelPrint { get { return GetString(@"txtLabelPrint"); } }
        public static string stringLabelSize { get { return GetString(@"txtLabelSize"); } }
        public static string stringLicenseExpires { get { return GetString(@"txtLicenseExpires"); } }
        public static string stringLoad { get { return GetString(@"txtLoad"); } }
        public static string stringLoadSign { get { return GetString(@"txtLoadSign"); } }
        public static string stringLoadMedia { get { return GetString(@"txtLoadMedia"); } }
        /// <summary>
        /// Each loading message is a distinct key read on every access; a progress display that
        /// re-reads a property in a loop repeats the resource lookup every time.
        /// </summary>
        public static string stringLoadingFonts { get { return GetString(@"txtLoadingFonts"); } }
        public static string stringLoadingFrames { get { return GetString(@"txtLoadingFrames"); } }
        public static string stringLoadingImages { get { return GetString(@"txtLoadingImages"); } }
        public static string stringLoadingPictogramSections { get { return GetString(@"txtLoadingPictogramSections"); } }
        public static string stringLoadingSizes { get { return GetString(@"txtLoadingSizes"); } }
        public static string stringLoadingSubstrates { get { return GetString(@"txtLoadingSubstrates"); } }
        public static string stringLoadingTemplates { get { return GetString(@"txtLoadingTemplates"); } }
        public static string stringLoading { get { return GetString(@"txtLoading"); } }
        public static string stringMediaLibrary { get { return GetString(@"txtMediaLibrary"); } }
        public static string stringMediaTypes { get { return GetString(@"txtMediaTypes"); } }
        public static string stringMissingMedia { get { return GetString(@"txtMissingMedia"); } }
        public static string stringMoreColours { get { return GetString(@"txtMoreColours"); } }
        public static string stringName { get { return GetString(@"txtName"); } }
        public static string stringNextStep { get { return GetString(@"txtNextStep"); } }
        public static string stringNoColour { get { return GetString(@"txtNoColour"); } }
        public static string stringNoImages { get { return GetString(@"txtNoImages"); } }
        public static string stringNoSavedSigns { get { return GetString(@"txtNoSavedSigns"); } }
        public static string stringNoServer { get { return GetString(@"txtNoServer"); } }
        public static string stringNoSizes { get { return GetString(@"txtNoSizes"); } }
        public static string stringOrientation { get { return GetString(@"txtOrientation"); } }
        public static string stringPanels { get { return GetString(@"txtPanels"); } }
        public static string stringPleaseWait { get { return GetString(@"txtPleaseWait"); } }
        public static string stringPleaseWaitGenerating { get { return GetString(@"txtPleaseWaitGenerating"); } }
        public static string stringPressPrint { get { return GetString(@"txtPressPrint"); } }
        public static string stringPreviousStep { get { return GetString(@"txtPreviousStep"); } }
        public static string stringPrint { get { return GetString(@"txtPrint"); } }
        public static string stringPrintAdjustment { get { return GetString(@"txtPrintAdjustment"); } }
        public static string stringPrinterMedia { get { return GetString(@"txtPrinterMedia"); } }
        public static string stringPrinters { get { return GetString(@"txtPrinters"); } }
        public static string stringPrinting { get { return GetString(@"txtPrinting"); } }
        public static string stringRemove { get { return GetString(@"txtRemove"); } }
        public static string stringReversePrint { get { return GetString(@"txtReversePrint"); } }
        public static string stringSave { get { return GetString(@"txtSave"); } }
        public static string stringSaveJob { get { return GetString(@"txtSaveJob"); } }
        public static string stringLocationNoExist { get { return GetString(@"txtLocationNoExist"); } }
        public static string stringSaveSettings { get { return GetString(@"txtSaveSettings"); } }
        public static string stringSavedSigns { get { return GetString(@"txtSavedSigns"); } }
        public static string stringSelectAll { get { return GetString(@"txtSelectAll"); } }
        public static string stringSelectPrinter { get { return GetString(@"txtSelectPrinter"); } }
        public static string stringSaveLocation { get { return GetString(@"txtSaveLocation"); } }
        public static string stringSignDetails { get { return GetString(@"txtSignDetails"); } }
        public static string stringSize { get { return GetString(@"txtSize"); } }
        public static string stringUpdatesFailed { get { return GetString(@"txtUpdatesFailed"); } }

        /// <summary>
        /// Each step has a plain title and an "of 8" counter text, covering eight steps. Adding a
        /// wizard step means adding both keys to the resource library.
        /// </summary>
        public static string stringStep1 { get { return GetString(@"txtStep1"); } }
        /// <summary>
        /// The Of8 keys carry the count only in their names, so the number 8 is nowhere a value;
        /// code cannot derive the step total from these properties.
        /// </summary>
        public static string stringStep1Of8 { get { return GetString(@"txtStep1Of8"); } }
        public static string stringStep2 { get { return GetString(@"txtStep2"); } }
        public static string stringStep2Of8 { get { return GetString(@"txtStep2Of8"); } }
        public static string stringStep3 { get { return GetString(@"txtStep3"); } }
        public static string stringStep3Of8 { get { return GetString(@"txtStep3Of8"); } }
        public static string stringStep4 { get { return GetString(@"txtStep4"); } }
        public static string stringStep4Of8 { get { return GetString(@"txtStep4Of8"); } }
        public static string stringStep5 { get { return GetString(@"txtStep5"); } }
        public static string stringStep5Of8 { get { return GetString(@"txtStep5Of8"); } }
        public static string stringStep6 { get { return GetString(@"txtStep6"); } }
        public static string stringStep6Of8 { get { return GetString(@"txtStep6Of8"); } }
        public static string stringStep7 { get { return GetString(@"txtStep7"); } }
        public static string stringStep7Of8 { get { return GetString(@"txtStep7Of8"); } }
        public static string stringStep8 { get { return GetString(@"txtStep8"); } }
        /// <summary>
        /// With Welcome at 0 in the Steps enumeration, a member's numeric value equals its step
        /// number here: Steps.Template is 5 and lines up with txtStep5 and txtStep5Of8, while
        /// Steps.Welcome has no matching property.
        /// </summary>
        public static string stringStep8Of8 { get { return GetString(@"txtStep8Of8"); } }

        /// <summary>
        /// From here the texts are single keys again, each read afresh with no caching between
        /// calls.
        /// </summary>
        public static string stringTemplate { get { return GetString(@"txtTemplate"); } }
        public static string stringNoPrinter { get { return GetString(@"txtNoPrinter"); } }
        public static string stringPrinterChange { get { return GetString(@"txtPrinterChange"); } }
        public static string stringFileExists { get { return GetString(@"txtFileExists"); } }
        public static string stringUnableToCreateTest { get { return GetString(@"txtUnableToCreateTest"); } }
        public static string stringUnableToCreateFolder { get { return GetString(@"txtUnableToCreateFolder"); } }
        public static string stringUnableToFindTemplates { get { return GetString(@"txtUnableToFindTemplates"); } }
        public static string stringUnableToFindMedia { get { return GetString(@"txtUnableToFindMedia"); } }
        public static string stringUnableToFindUpdate { get { return GetString(@"txtUnableToFindUpdate"); } }
        /// <summary>
        /// The key is used as written and is not built from parts, so renaming it in the resource
        /// file affects only this property.
        /// </summary>
        public static string stringUnableToFTPAudit { get { return GetString(@"txtUnableToFTPAudit"); } }
        public static string stringUnableToLoadItems { get { return GetString(@"txtUnableToLoadItems"); } }
        public static string stringUnableToLoadSign { get { return GetString(@"txtUnableToLoadSign"); } }
        public static string stringUnableToLoadSelectedSign { get { return GetString(@"txtUnableToLoadSelectedSign"); } }
        public static string stringUnableToLoad { get { return GetString(@"txtUnableToLoad"); } }
        /// <summary>
        /// The five select-first texts are listed alphabetically, not in wizard order; each is an
        /// independent key, so their order in the class has no effect.
        /// </summary>
        public static string stringSelectBorderFirst { get { return GetString(@"txtSelectBorderFirst"); } }
        public static string stringSelectOrientationFirst { get { return GetString(@"txtSelectOrientationFirst"); } }
        public static string stringSelectSizeFirst { get { return GetString(@"txtSelectSizeFirst"); } }
        public static string stringSelectSubstrateFirst { get { return GetString(@"txtSelectSubstrateFirst"); } }
        public static string stringSelectTemplateFirst { get { return GetString(@"txtSelectTemplateFirst"); } }
        public static string stringUnableToUpdate { get { return GetString(@"txtUnableToUpdate"); } }
        public static string stringUnableToPrint { get { return GetString(@"txtUnableToPrint"); } }
        public static string stringInvalidPrinterSettings { get { return GetString(@"txtInvalidPrinterSettings"); } }
        public static string stringCompleteConfiguration { get { return GetString(@"txtCompleteConfiguration"); } }
        public static string stringUnableToProcessUpdate { get { return GetString(@"txtUnableToProcessUpdate"); } }
        /// <summary>
        /// txtUnableToRenderFont and txtUnableToRenderFontBase are two distinct keys; neither is
        /// derived from the other.
        /// </summary>
        public static string stringUnableToRenderFont { get { return GetString(@"txtUnableToRenderFont"); } }
        public static string stringUnableToRenderFontBase { get { return GetString(@"txtUnableToRenderFontBase"); } }
        public static string stringUnableToSaveFile { get { return GetString(@"txtUnableToSaveFile"); } }
        public static string stringUnableToSaveSign { get { return GetString(@"txtUnableToSaveSign"); } }
        public static string stringUpdateCancelled { get { return GetString(@"txtUpdateCancelled"); } }
        public static string stringUpdateSelectedItem { get { return GetString(@"txtUpdateSelectedItem"); } }
        public static string stringUpdates { get { return GetString(@"txtUpdates"); } }

        /// <summary>
        /// These three sit apart from the other texts, but each property is independent, so
        /// placement in the class changes nothing.
        /// </summary>
        public static string stringConfigurePrinter { get { return GetString(@"txtConfigurePrinter"); } }
        public static string stringCopies { get { return GetString(@"txtCopies"); } }
        public static string stringSection { get { return GetString(@"txtSection"); } }

        /// <summary>
        /// Bitmap keys are case-sensitive names in the resource library. Each access performs a new
        /// lookup.
        /// </summary>
        public static System.Drawing.Bitmap bitmapFooter { get { return GetBitmap(@"Footer"); } }
        /// <summary>
        /// Unlike the texts, some bitmap keys start with an upper-case letter and others with
        /// lower-case; each must match its entry's case exactly.
        /// </summary>
        public static System.Drawing.Bitmap bitmapCover { get { return GetBitmap(@"Cover"); } }
        public static System.Drawing.Bitmap bitmapAccept { get { return GetBitmap(@"accept"); } }
        public static System.Drawing.Bitmap bitmapActiveElement { get { return GetBitmap(@"active_element"); } }
        public static System.Drawing.Bitmap bitmapAddImageButton { get { return GetBitmap(@"addImage_button"); } }
        public static System.Drawing.Bitmap bitmapAddTextButton { get { return GetBitmap(@"addText_button"); } }
        public static System.Drawing.Bitmap bitmapAddBorderButton { get { return GetBitmap(@"addBorder_button"); } }
        /// <summary>
        /// Two-letter keys such as BC, BL, BR, CC, CL, CR, TC, TL and TR are looked up by those
        /// exact names; nothing in this class maps them to the Alignment enumeration.
        /// </summary>
        public static System.Drawing.Bitmap bitmapBC { get { return GetBitmap(@"BC"); } }
        public static System.Drawing.Bitmap bitmapBL { get { return GetBitmap(@"BL"); } }
        public static System.Drawing.Bitmap bitmapBold { get { return GetBitmap(@"Bold"); } }
        public static System.Drawing.Bitmap bitmapBoxBackground { get { return GetBitmap(@"box_bg"); } }
        public static System.Drawing.Bitmap bitmapBR { get { return GetBitmap(@"BR"); } }
        public static System.Drawing.Bitmap bitmapButtonBackground { get { return GetBitmap(@"button"); } }
        public static System.Drawing.Bitmap bitmapCC { get { return GetBitmap(@"CC"); } }
        public static System.Drawing.Bitmap bitmapCentrePanelBottom { get { return GetBitmap(@"CentrePanelB"); } }
        public static System.Drawing.Bitmap bitmapCentrePanelMiddle { get { return GetBitmap(@"CentrePanelM"); } }
        public static System.Drawing.Bitmap bitmapCentrePanelTop { get { return GetBitmap(@"CentrePanelT"); } }
        public static System.Drawing.Bitmap bitmapCL { get { return GetBitmap(@"CL"); } }
        public static System.Drawing.Bitmap bitmapClearButton { get { return GetBitmap(@"clear_button"); } }
        /// <summary>
        /// The key close_normal differs from the property name; the key alone decides which image
        /// is returned.
        /// </summary>
        public static System.Drawing.Bitmap bitmapCloseButton { get { return GetBitmap(@"close_normal"); } }
        public static System.Drawing.Bitmap bitmapColour { get { return GetBitmap(@"Colour"); } }
        public static System.Drawing.Bitmap bitmapColourIcon { get { return GetBitmap(@"colour_icon"); } }
        public static System.Drawing.Bitmap bitmapCR { get { return GetBitmap(@"CR"); } }
        public static System.Drawing.Bitmap bitmapCrosshairImage { get { return GetBitmap(@"CrosshairImage"); } }
        public static System.Drawing.Bitmap bitmapCrosshairPrint { get { return GetBitmap(@"CrosshairPrint"); } }
        public static System.Drawing.Bitmap bitmapDownButton { get { return GetBitmap(@"down"); } }
        public static System.Drawing.Bitmap bitmapEditTextButton { get { return GetBitmap(@"edittext_icon"); } }
        public static System.Drawing.Bitmap bitmapElementColour { get { return GetBitmap(@"ElementColour"); } }
        public static System.Drawing.Bitmap bitmapGreyNoiseTile { get { return GetBitmap(@"grey_noise_tile"); } }
        public static System.Drawing.Bitmap bitmapItalic { get { return GetBitmap(@"Italic"); } }
        public static System.Drawing.Bitmap bitmapLandscape { get { return GetBitmap(@"Landscape"); } }
        public static System.Drawing.Bitmap bitmapLayerDown { get { return GetBitmap(@"LayerDown"); } }
        public static System.Drawing.Bitmap bitmapLayerUp { get { return GetBitmap(@"LayerUp"); } }
        public static System.Drawing.Bitmap bitmapLeftButton { get { return GetBitmap(@"left"); } }
        public static System.Drawing.Bitmap bitmapLeftPanelBackground { get { return GetBitmap(@"LeftPanelBack"); } }
        public static System.Drawing.Bitmap bitmapLeftPanelBottom { get { return GetBitmap(@"LeftPanelBottom"); } }
        public static System.Drawing.Bitmap bitmapLeftPanelCentre { get { return GetBitmap(@"LeftPanelCentre"); } }
        public static System.Drawing.Bitmap bitmapLeftPanelCL { get { return GetBitmap(@"LeftPanelCL"); } }
        public static System.Drawing.Bitmap bitmapLeftPanelTC { get { return GetBitmap(@"LeftPanelTC"); } }
        public static System.Drawing.Bitmap bitmapLeftPanelTL { get { return GetBitmap(@"LeftPanelTL"); } }
        public static System.Drawing.Bitmap bitmapLeftPanelTop { get { return GetBitmap(@"LeftPanelTop"); } }
        public static System.Drawing.Bitmap bitmapLoadPrinter { get { return GetBitmap(@"load_printer"); } }
        public static System.Drawing.Bitmap bitmapLoadPrinterTray { get { return GetBitmap(@"load_printer_tray"); } }
        public static System.Drawing.Bitmap bitmapLogo { get { return GetBitmap(@"logo"); } }
        public static System.Drawing.Bitmap bitmapMinusButton { get { return GetBitmap(@"minus"); } }
        public static System.Drawing.Bitmap bitmapMoveIcon { get { return GetBitmap(@"move_icon"); } }
        public static System.Drawing.Bitmap bitmapNextButton { get { return GetBitmap(@"next"); } }
        public static System.Drawing.Bitmap bitmapNextHoverButton { get { return GetBitmap(@"next_hover"); } }
        public static System.Drawing.Bitmap bitmapOpacity { get { return GetBitmap(@"opacity"); } }
        public static System.Drawing.Bitmap bitmapOpenImageButton { get { return GetBitmap(@"open_image_button"); } }
        public static System.Drawing.Bitmap bitmapPlusButton { get { return GetBitmap(@"plus"); } }
        public static System.Drawing.Bitmap bitmapPortrait { get { return GetBitmap(@"Portrait"); } }
        public static System.Drawing.Bitmap bitmapPreviewPaneBottom { get { return GetBitmap(@"previewpane_bottom"); } }
        public static System.Drawing.Bitmap bitmapPreviewPaneBottomCorner { get { return GetBitmap(@"previewpane_bottomcorner"); } }
        public static System.Drawing.Bitmap bitmapPreviewPaneRight { get { return GetBitmap(@"previewpane_right"); } }
        public static System.Drawing.Bitmap bitmapPreviewPaneTop { get { return GetBitmap(@"previewpane_top"); } }
        public static System.Drawing.Bitmap bitmapPreviewPaneTopCorner { get { return GetBitmap(@"previewpane_topcorner"); } }
        public static System.Drawing.Bitmap bitmapPreviousButton { get { return GetBitmap(@"previous"); } }
        public static System.Drawing.Bitmap bitmapPreviousHoverButton { get { return GetBitmap(@"previous_hover"); } }
        public static System.Drawing.Bitmap bitmapRemoveTextButton { get { return GetBitmap(@"removeText_button"); } }
        public static System.Drawing.Bitmap bitmapRightButton { get { return GetBitmap(@"right"); } }
        /// <summary>
        /// Rotation bitmaps follow the degree values of the Rotation enumeration.
        /// </summary>
        public static System.Drawing.Bitmap bitmapRotate0 { get { return GetBitmap(@"Rotation0"); } }
        /// <summary>
        /// Properties are listed 0, 180, 270, 90, but each key names its own angle. For
        /// Rotation.Rotation90 an int cast gives 90, and Rotation followed by 90 is the key read by
        /// bitmapRotate90.
        /// </summary>
        public static System.Drawing.Bitmap bitmapRotate180 { get { return GetBitmap(@"Rotation180"); } }
        public static System.Drawing.Bitmap bitmapRotate270 { get { return GetBitmap(@"Rotation270"); } }
        public static System.Drawing.Bitmap bitmapRotate90 { get { return GetBitmap(@"Rotation90"); } }
        public static System.Drawing.Bitmap bitmapSaveButton { get { return GetBitmap(@"save_button"); } }
        public static System.Drawing.Bitmap bitmapScrollDownButton { get { return GetBitmap(@"scroll_down"); } }
        public static System.Drawing.Bitmap bitmapScrollUpButton { get { return GetBitmap(@"scroll_up"); } }
        public static System.Drawing.Bitmap bitmapSelectElementButton { get { return GetBitmap(@"select_element_button"); } }
        public static System.Drawing.Bitmap bitmapSettingButton { get { return GetBitmap(@"settings"); } }
        public static System.Drawing.Bitmap bitmapSizeMinusHorizontal { get { return GetBitmap(@"SizeMinusHorizontal"); } }
        /// <summary>
        /// The vertical keys use the short form SizeMinusVert and SizePlusVert while the horizontal
        /// ones spell out Horizontal; the property names hide this difference.
        /// </summary>
        public static System.Drawing.Bitmap bitmapSizeMinusVertical { get { return GetBitmap(@"SizeMinusVert"); } }
        public static System.Drawing.Bitmap bitmapSizePlusHorizontal { get { return GetBitmap(@"SizePlusHorizontal"); } }
        public static System.Drawing.Bitmap bitmapSizePlusVertical { get { return GetBitmap(@"SizePlusVert"); } }
        /// <summary>
        /// Each step has an idle image and an "_on" image for the active state, eight pairs in all.
        /// </summary>
        public static System.Drawing.Bitmap bitmapStep1 { get { return GetBitmap(@"step1"); } }
        /// <summary>
        /// The active image key adds _on to the idle key: step1 pairs with step1_on, and so on up
        /// to step8 and step8_on.
        /// </summary>
        public static System.Drawing.Bitmap bitmapStep1On { get { return GetBitmap(@"step1_on"); } }
        public static System.Drawing.Bitmap bitmapStep2 { get { return GetBitmap(@"step2"); } }
        public static System.Drawing.Bitmap bitmapStep2On { get { return GetBitmap(@"step2_on"); } }
        public static System.Drawing.Bitmap bitmapStep3 { get { return GetBitmap(@"step3"); } }
        public static System.Drawing.Bitmap bitmapStep3On { get { return GetBitmap(@"step3_on"); } }
        public static System.Drawing.Bitmap bitmapStep4 { get { return GetBitmap(@"step4"); } }
        public static System.Drawing.Bitmap bitmapStep4On { get { return GetBitmap(@"step4_on"); } }
        public static System.Drawing.Bitmap bitmapStep5 { get { return GetBitmap(@"step5"); } }
        public static System.Drawing.Bitmap bitmapStep5On { get { return GetBitmap(@"step5_on"); } }
        public static System.Drawing.Bitmap bitmapStep6 { get { return GetBitmap(@"step6"); } }
        public static System.Drawing.Bitmap bitmapStep6On { get { return GetBitmap(@"step6_on"); } }
        public static System.Drawing.Bitmap bitmapStep7 { get { return GetBitmap(@"step7"); } }
        public static System.Drawing.Bitmap bitmapStep7On { get { return GetBitmap(@"step7_on"); } }
        public static System.Drawing.Bitmap bitmapStep8 { get { return GetBitmap(@"step8"); } }
        public static System.Drawing.Bitmap bitmapStep8On { get { return GetBitmap(@"step8_on"); } }
        /// <summary>
        /// These finish the set of nine two-letter keys started with BC above.
        /// </summary>
        public static System.Drawing.Bitmap bitmapTC { get { return GetBitmap(@"TC"); } }
        public static System.Drawing.Bitmap bitmapTL { get { return GetBitmap(@"TL"); } }
        public static System.Drawing.Bitmap bitmapTopBarTile { get { return GetBitmap(@"top_bar_tile"); } }
        public static System.Drawing.Bitmap bitmapTR { get { return GetBitmap(@"TR"); } }
        public static System.Drawing.Bitmap bitmapUnderline { get { return GetBitmap(@"Underline"); } }
        public static System.Drawing.Bitmap bitmapUpButton { get { return GetBitmap(@"up"); } }
        /// <summary>
        /// These later bitmap keys, like those before, are fetched on every read; a caller drawing
        /// one often can keep its own reference instead of re-reading the property.
        /// </summary>
        public static System.Drawing.Bitmap bitmapPalette { get { return GetBitmap(@"palette"); } }
        public static System.Drawing.Bitmap bitmapMinimise { get { return GetBitmap(@"minimise"); } }
        public static System.Drawing.Bitmap bitmapGrid { get { return GetBitmap(@"Grid"); } }
        public static System.Drawing.Bitmap bitmapWidthButton { get { return GetBitmap(@"widthButton"); } }
        public static System.Drawing.Bitmap bitmapRadiusButton { get { return GetBitmap(@"radiusButton"); } }
        /// <summary>
        /// The key is just SC; the property name adds Button, and the key is what the library must
        /// hold.
        /// </summary>
        public static System.Drawing.Bitmap bitmapSCButton { get { return GetBitmap(@"SC"); } }
    }
}
