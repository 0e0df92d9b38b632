/*
 * Holds one label template that round-trips through XmlSerializer: its size, orientation,
 * background file, section and an array of elements. Each element carries a default state read
 * from the file and a current state that editing changes. LoadFromFile reads plain XML, or for
 * .xmle files the bytes returned by Misc.LoadEncryptedFile, and records the source path that the
 * lazy Image getter later needs to find a cached thumbnail of the background. The Add methods
 * append manually added elements behind the highest current sequence, and ClearElementValues drops
 * flagged additions and copies the defaults back onto the current state. The nested FontBase and
 * ImageData turn GDI fonts and bitmaps into XML attributes and PNG bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Aldevia.LabelPrint.Data
{
    /// <summary>
    /// XmlSerializer writes only public read/write members, so the private _loadedFile, _fileKeys
    /// and _image below are never saved; LoadFromFile and the Image getter rebuild them after a
    /// load.
    /// </summary>
    [XmlRoot]
    public class Template
    {
        #region Template Definitions
        /// <summary>
        /// Information for a given custom designed Template template file
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The orientation of the template
        /// </summary>
        public Library.Orientation Orientation { get; set; }

        /// <summary>
        /// File associated with this Template [Used for background image]
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// The size of the template
        /// </summary>
        public Size TemplateSize { get; set; }

        /// <summary>
        /// The Section this template sits under
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// Serialized as an Elements wrapper with one Element child per entry. The Add methods and
        /// ClearElementValues replace the array rather than resize it, so a reference to an earlier
        /// array does not see their changes.
        /// </summary>
        [XmlArray("Elements")]
        [XmlArrayItem("Element")]
        public ElementInformation[] Elements { get; set; }
        #endregion

        #region ImageData
        /// <summary>
        /// Path of the file this template was loaded from
        /// </summary>
        private string _loadedFile = null;

        /// <summary>
        /// File keys of an encrypted (.xmle) file, used in loading/saving
        /// </summary>
        private Dictionary<string, byte[]> _fileKeys = new Dictionary<string, byte[]>();

        /// <summary>
        /// Kept out of the XML; the background is found again from File whenever it is needed.
        /// </summary>
        [XmlIgnore]
        public Bitmap Image
        {
            // Lazily loads a 200 by 200 cached thumbnail of the background, resolving File against
            // the folder of _loadedFile, which LoadFromFile and Clone set. When the cached file is
            // absent or cannot be read, nothing is stored in _image, so every later get tries the
            // cache again.
            get
            {
                // Is the image loaded?
                if (_image == null)
                {
                    // Is the File string set?
                    if (!string.IsNullOrWhiteSpace(File))
                    {
                        // Attempt to get image from cache [We dont want full size images]
                        string cacheImage = Library.Configuration.CheckForCacheImage(Path.Combine(Path.GetDirectoryName(this._loadedFile), File), new System.Drawing.Size(200, 200));

                        // Cache image present
                        if (System.IO.File.Exists(cacheImage))
                        {
                            Bitmap bmp = null;

                            try
                            {
                                // A Bitmap built from a file keeps that file open while it lives,
                                // so the pixels are copied into a separate Bitmap and the
                                // file-backed one is disposed when the using block ends.
                                using (bmp = new Bitmap(cacheImage))
                                {
                                    _image = new Bitmap(bmp);
                                    // Returning from inside the using block still disposes the
                                    // file-backed bitmap before the caller receives the copy.
                                    return _image;
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Cache image missing - for some reason
                        return null;
                    }
                }
                // Reached when a bitmap is already held in _image, or when File is blank, in which
                // case this returns null.
                return _image;

            }
            set
            {
                // A bitmap set here is returned unchanged by later gets; setting null makes the
                // next get load from the cache again.
                _image = value;
            }
        }

        /// <summary>
        /// Backing store for Image; stays null until the getter succeeds or a caller assigns it.
        /// </summary>
        private Bitmap _image = null;
        #endregion

        #region Functions
        /// <summary>
        /// Clear all the element values to there default ones
        /// </summary>
        public void ClearElementValues()
        {
            // Collects the elements that survive the reset, keeping their current array order.
            List<ElementInformation> keptElements = new List<ElementInformation>();

            // Assumes Elements is set, since the loop reads its Length directly.
            for (int i = 0; i < Elements.Length; i++)
            {
                ElementInformation ele = Elements[i];

                // Elements flagged ManualAddition, which include every element made by the Add
                // methods and any saved with the flag, are removed instead of reset.
                if (ele.ManualAddition == true)
                {
                    // Disposing releases the element's brushes, fonts and preview bitmap; nulling
                    // the slot keeps the outgoing array from handing out the disposed object.
                    Elements[i].Dispose();
                    Elements[i] = null;
                    continue;
                }

                // Put back to normal.
                ele.Value = ele.DefaultValue;
                // Going through the CurrentColour setter also disposes the cached brush, so the
                // next Brush get paints in the restored colour.
                ele.CurrentColour = ele.DefaultColour;
                // Position returns to the rectangle stored through StartPosition, undoing moves
                // and any width/height swap made by SetCurrentRotation.
                ele.CurrentPosition = ele.StartPosition;
                // A new FontBase is built rather than sharing DefaultFont, so later edits to the
                // current font leave the default untouched; with no default font the current font
                // also ends up null.
                ele.CurrentFont = ele.DefaultFont == null ? null : new ElementInformation.FontBase(ele.DefaultFont.Name, ele.DefaultFont.Size, ele.DefaultFont.Bold, ele.DefaultFont.Italic, ele.DefaultFont.Underline, ele.DefaultFont.Strikeout);
                ele.CurrentRotation = ele.DefaultRotation;
                ele.CurrentSequence = ele.DefaultSequence;
                // The CurrentBackgroundColour setter likewise drops the cached background brush.
                ele.CurrentBackgroundColour = ele.DefaultBackgroundColour;
                // Opacity, visibility and embedded image data have no default fields, so they are
                // reset to fixed values instead of copied.
                ele.Opacity = 255;
                ele.Visible = true;
                ele.Image = null;
                keptElements.Add(ele);
            }

            // The new array holds only the kept elements, so its length equals the number of
            // elements that were not manual additions.
            Elements = keptElements.ToArray();

            // Example: with elements A, manual B and C, this loop leaves A and C numbered 1 and 2
            // in both default and current sequence, closing the gap left by B.
            for (int i = 0; i < Elements.Length; i++)
            {
                // Set each element's sequence to it's order in the template - otherwise bad things happen.
                Elements[i].DefaultSequence = Elements[i].CurrentSequence = i + 1;
            }
        }

        /// <summary>
        /// Add an image element to the template from a bitmap [The image needs to be in PNG format to be saved to the template file]
        /// </summary>
        /// <returns></returns>
        public ElementInformation AddImageElement()
        {
            // Builds a movable image element that has no Image data until one is assigned to it.
            ElementInformation ele = new ElementInformation();
            ele.DefaultBackgroundColour = Color.Transparent;
            // Setting DefaultRotation also sets the current rotation, just as
            // DefaultBackgroundColour above also set the current background.
            ele.DefaultRotation = Library.Rotation.Rotation0;
            // DefaultSequence is the element count before adding; with three elements numbered 1,
            // 2, 3 it becomes 3, while CurrentSequence below becomes 4.
            ele.DefaultSequence = this.Elements.Length;
            ele.Name = "Image";
            ele.IsColourChangable = ele.IsFontChangable = ele.IsMovable = ele.ManualAddition = true;
            ele.IsText = false;
            ele.Opacity = 255;
            // Setting StartPosition copies the rectangle into the current position as well.
            ele.StartPosition = new System.Drawing.RectangleF(0, 0, 100, 100);
            ele.Visible = true;
            // Max throws on an empty sequence, so Elements must already hold at least one element.
            ele.CurrentSequence = Elements.Max(x => x.CurrentSequence) + 1;

            // Copying into a list and back yields a new array with the new element last.
            List<ElementInformation> newElements = new List<ElementInformation>(this.Elements);
            newElements.Add(ele);
            this.Elements = newElements.ToArray();
            return ele;
        }

        /// <summary>
        /// Add an border element to the template from a bitmap [The image needs to be in PNG format to be saved to the template file]
        /// </summary>
        /// <returns></returns>
        public ElementInformation AddBorderElement()
        {
            // Object initializer setters run left to right, so DefaultColour and
            // DefaultBackgroundColour fill the current colours too; IsBorder true makes
            // ContainsImages skip this element, and it starts one unit wide with square corners.
            ElementInformation ele = new ElementInformation() { DefaultColour = Color.Black, DefaultBackgroundColour = Color.Black, DefaultRotation = Library.Rotation.Rotation0, DefaultSequence = this.Elements.Length, Name = "Border", IsColourChangable = true, IsFontChangable = true, IsMovable = true, ManualAddition = true, IsText = false, IsBorder = true, BorderWidth = 1, CornerRadius = 0, Opacity = 255, StartPosition = new System.Drawing.RectangleF(0, 0, 100, 100), Visible = true, CurrentSequence=Elements.Max(x=>x.CurrentSequence)+1  };

            List<ElementInformation> newElements = new List<ElementInformation>(this.Elements);
            newElements.Add(ele);
            this.Elements = newElements.ToArray();
            return ele;
        }


        /// <summary>
        /// Add a text element to the template
        /// </summary>
        /// <param name="InitialText">The Text you want to preview in the label</param>
        /// <returns></returns>
        public ElementInformation AddTextElement(string InitialText)
        {
            // Creates a text element whose shown text is the caller's InitialText, drawn in black
            // at size 50 on a transparent background.
            ElementInformation ele = new ElementInformation();
            ele.DefaultBackgroundColour = Color.Transparent;
            ele.DefaultColour = Color.Black;
            // The DefaultFont setter also creates a separate current FontBase copy of this font.
            ele.DefaultFont = new ElementInformation.FontBase("Arial", 50, false, false, false, false);
            ele.DefaultRotation = Library.Rotation.Rotation0;
            ele.DefaultSequence = this.Elements.Length;
            ele.Value = InitialText;
            ele.IsColourChangable = ele.IsFontChangable = ele.IsMovable = ele.IsText = ele.ManualAddition = true;
            ele.Opacity = 255;
            ele.StartPosition = new System.Drawing.RectangleF(0, 0, 100, 100);
            ele.Visible = true;
            // As in the other Add methods, Elements must be non-empty for Max to succeed.
            ele.CurrentSequence=Elements.Max(x=>x.CurrentSequence)+1;

            List<ElementInformation> newElements = new List<ElementInformation>(this.Elements);
            newElements.Add(ele);
            this.Elements = newElements.ToArray();
            return ele;
        }

        /// <summary>
        /// Returns the first visible element in array order that is neither text nor a border, or
        /// null when there is none; a non-null result can serve as a yes.
        /// </summary>
        public ElementInformation ContainsImages
        {
            get
            {
                foreach (var x in Elements)
                {
                    if (x.IsText == false && x.IsBorder == false && x.Visible == true)
                    {
                        return x;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Reads a template from disk; any failure is written to the log and surfaces as a new
        /// Exception whose message names only the file.
        /// </summary>
        public static Template LoadFromFile(string Filename)
        {
            // Try to open the file
            MemoryStream ms = null;

            try
            {
                // This instance is replaced by the deserialized one below.
                Template templ = new Template();

                // Open the file.
                Dictionary<string, byte[]> keys = null;
                StreamReader stream;

                // The extension test goes through ToUpper, so .xmle and .XMLE both take the
                // encrypted path.
                if (Path.GetExtension(Filename).ToUpper() == ".XMLE")
                {
                    // Misc.LoadEncryptedFile returns the bytes that are deserialized below and
                    // hands back the file's keys through keys, which stays null on the plain XML
                    // path.
                    ms = new MemoryStream(Misc.LoadEncryptedFile(Filename, out keys));

                    stream = new StreamReader(ms);
                }
                else
                {
                    stream = new StreamReader(Filename);
                }

                // A serializer is built on each call for the Template type.
                XmlSerializer _serializer = new XmlSerializer(typeof(Template));

                // attempt to get template definition from xml stream
                using (stream)
                    templ = _serializer.Deserialize(stream) as Template;

                // Set after deserializing because XmlSerializer never fills private fields.
                templ._fileKeys = keys;
                // The Image getter resolves File against the folder of this path.
                templ._loadedFile = Filename;

                return templ;
            }
            catch (Exception e)
            {
                // Unable to open the template file explain this to the user...
                Library.Log.RecordToLog("Substrate: Load from file", string.Format("Unable to load file {0}", Filename), e);
                // The new exception carries no inner exception, so the underlying cause is
                // recorded only in the log.
                throw new Exception(string.Format("Unable to load file {0}", Filename));
            }
            finally
            {
                // Disposing the StreamReader has usually closed this stream already; closing a
                // MemoryStream a second time has no effect, so this can run on every path.
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                }
            }
        }

        /// <summary>
        /// Save an Template file to the hard drive
        /// </summary>
        /// <param name="Filename">Location of Template file to save too</param>
        public void SaveToFile(string Filename)
        {
            // File.Create replaces any existing file; the output is plain XML of the public
            // members whatever the extension of Filename, and _fileKeys is not consulted.
            using (Stream stream = System.IO.File.Create(Filename))
            {
                XmlSerializer _serializer = new XmlSerializer(typeof(Template));
                _serializer.Serialize(stream, this);
            }
        }

        /// <summary>
        /// Create a clone of this template
        /// </summary>
        /// <returns></returns>
        public Template Clone()
        {
            // Produces a deep copy of the elements; _fileKeys and _image are not copied, so the
            // clone's Image getter loads the thumbnail again through the copied _loadedFile.
            Template Returned = new Template();

            // Copy all the simple fields over
            Returned.File = this.File;
            Returned.Name = this.Name;
            Returned.Orientation = this.Orientation;
            Returned.Section = this.Section;
            Returned.TemplateSize = this.TemplateSize.Clone();
            // A fresh array of the same length is filled below with element clones, so edits to
            // the clone's elements leave this template untouched.
            Returned.Elements = new ElementInformation[this.Elements.Length];
            Returned._loadedFile = this._loadedFile;

            // Fill in the element array by cloning each one
            for (int i = 0; i < Returned.Elements.Length; i++)
                Returned.Elements[i] = this.Elements[i].Clone();

            return Returned;
        }
        #endregion

        #region ElementInformation

        /// <summary>
        /// One item on the label: text, image or border. Most visual settings come in pairs where
        /// setting the default also sets the current value, while setting only the current value
        /// leaves the default for ClearElementValues to restore. The element caches GDI brushes
        /// built from its current colours and owns them, its fonts and its preview bitmap until
        /// Dispose.
        /// </summary>
        public class ElementInformation : IDisposable
        {
            private System.Drawing.Color _currentColour;
            private Color _currentBackground;
            private RectangleF _startPosition;
            private RectangleF _currentPosition;
            /// <summary>
            /// Built lazily by Brush and discarded whenever CurrentColour changes.
            /// </summary>
            private System.Drawing.Brush _brush;
            /// <summary>
            /// Built lazily by BrushBackground and discarded whenever CurrentBackgroundColour
            /// changes.
            /// </summary>
            private System.Drawing.Brush _brushBackground;
            /// <summary>
            /// The default colours start black and transparent, while the current colours start as
            /// Color.Empty until a setter runs.
            /// </summary>
            private Color _colour = Color.Black;
            private Color _background = Color.Transparent;
            private FontBase _defaultFont;
            private FontBase _currentFont;
            private Library.Rotation _defaultRotation;
            private Library.Rotation _currentRotation;
            /// <summary>
            /// Both alignments start at Centre until a setter or the XML changes them.
            /// </summary>
            private Library.TextAlignment _defaultTextAlignment = Library.TextAlignment.Centre;
            private Library.TextAlignment _currentTextAlignment = Library.TextAlignment.Centre;

            /// <summary>
            /// XmlSerializer creates elements through this constructor, so these are the values an
            /// element keeps when the file omits them.
            /// </summary>
            public ElementInformation()
            {
                ManualAddition = false;
                Visible = true;
                BorderWidth = CornerRadius = 0;
                IsBorder = false;
            }

            /// <summary>
            /// Each resource is nulled after being disposed, so a second call finds nothing left to
            /// release.
            /// </summary>
            public void Dispose()
            {
                if (_brush != null)
                {
                    _brush.Dispose();
                    _brush = null;
                }

                if (_brushBackground != null)
                {
                    _brushBackground.Dispose();
                    _brushBackground = null;
                }

                if (_currentFont != null)
                {
                    _currentFont.Dispose();
                    _currentFont = null;
                }

                if (_defaultFont != null)
                {
                    _defaultFont.Dispose();
                    _defaultFont = null;
                }

                if (PreviewImage != null)
                {
                    PreviewImage.Dispose();
                    PreviewImage = null;
                }
            }

            /// <summary>
            /// Starts at 0 from the constructor; AddBorderElement sets it to 1.
            /// </summary>
            [XmlElement]
            public float BorderWidth { get; set; }

            [XmlElement]
            public float CornerRadius { get; set; }

            /// <summary>
            /// The text that identifies this dynamic item on the label
            /// </summary>
            [XmlAttribute]
            public string Name { get; set; }

            /// <summary>
            /// Is this element text?
            /// </summary>
            [XmlAttribute]
            public bool IsText { get; set; }

            /// <summary>
            /// Marks elements created by AddBorderElement; ContainsImages skips them.
            /// </summary>
            [XmlAttribute]
            public bool IsBorder { get; set; }

            /// <summary>
            /// Is the image custom? - Will be set if the image is manually added into the template and therefore is not available in a list populated from the appsettings
            /// </summary>
            [XmlAttribute]
            public bool IsImageCustom { get; set; }

            /// <summary>
            /// Is this element movable?
            /// </summary>
            [XmlAttribute]
            public bool IsMovable { get; set; }

            /// <summary>
            /// Is the font changeable?
            /// </summary>
            [XmlAttribute]
            public bool IsFontChangable { get; set; }

            /// <summary>
            /// Is the Colour changeable?
            /// </summary>
            [XmlAttribute]
            public bool IsColourChangable { get; set; }

            /// <summary>
            /// Starting position of this element
            /// </summary>
            public RectangleF StartPosition
            {
                get
                {
                    return _startPosition;
                }

                set
                {
                    // Setting the start position also moves the current position there, so when a
                    // file lists StartPosition before CurrentPosition, the later value restores
                    // the saved current position.
                    _startPosition = new RectangleF(value.X, value.Y, value.Width, value.Height);
                    _currentPosition = value;
                }
            }

            /// <summary>
            /// Current position of this element
            /// </summary>
            public RectangleF CurrentPosition
            {
                get
                {
                    return _currentPosition;
                }
                // RectangleF is a struct, so changing X on a value read from this property leaves
                // the element unmoved; the Move methods and SetCurrentRotation edit the field
                // directly.
                set
                {
                    _currentPosition = value;
                }
            }

            /// <summary>
            /// Default Colour of this element
            /// </summary>
            [XmlIgnore]
            public Color DefaultColour
            {
                get
                {
                    return _colour;
                }
                set
                {
                    // The current colour is overwritten as well, discarding any edit made through
                    // CurrentColour.
                    _colour = value;
                    _currentColour = value;
                }
            }

            /// <summary>
            /// Current Colour of this element
            /// </summary>
            [XmlIgnore]
            public Color CurrentColour
            {
                get
                {
                    return _currentColour;
                }
                set
                {
                    _currentColour = value;
                    // Releasing the cached brush makes the Brush getter build a new one in the new
                    // colour on next use.
                    if (_brush != null)
                        _brush.Dispose();
                    _brush = null;
                }
            }

            /// <summary>
            /// Color is not written directly; DefaultBackgroundColourHTML carries it in the XML.
            /// </summary>
            [XmlIgnore]
            public Color DefaultBackgroundColour
            {
                get
                {
                    return _background;
                }
                set
                {
                    // The current background is overwritten as well, discarding any edit.
                    _background = value;
                    _currentBackground = value;
                }
            }

            [XmlIgnore]
            public Color CurrentBackgroundColour
            {
                get
                {
                    return _currentBackground;
                }
                set
                {
                    // Releasing the cached background brush makes BrushBackground build a new one
                    // in this colour.
                    _currentBackground = value;
                    if (_brushBackground != null)
                        _brushBackground.Dispose();
                    _brushBackground = null;
                }
            }


            /// <summary>
            /// As the Colour structure can not be saved to xml we create a working variable which is xml saved
            /// </summary>
            [XmlElement("DefaultColour")]
            public string DefaultColourHTML
            {
                get
                {
                    // ColorTranslator writes named colours by name and others as #RRGGBB, so the
                    // alpha of an unnamed colour is not stored.
                    return System.Drawing.ColorTranslator.ToHtml(_colour);
                }
                set
                {
                    // Sets both default and current colour; when the file lists CurrentColour
                    // after this, that later setter overrides the current part.
                    _colour = _currentColour = System.Drawing.ColorTranslator.FromHtml(value);
                }
            }

            /// <summary>
            /// As the Colour structure can not be saved to xml we create a working variable which is xml saved
            /// </summary>
            [XmlElement("DefaultBackgroundColour")]
            public string DefaultBackgroundColourHTML
            {
                get
                {
                    return System.Drawing.ColorTranslator.ToHtml(_background);
                }
                set
                {
                    // Sets both default and current background; a CurrentBackgroundColour element
                    // read later overrides the current part.
                    _background = _currentBackground = System.Drawing.ColorTranslator.FromHtml(value);
                }
            }

            /// <summary>
            /// As the Colour structure can not be saved to xml we create a working variable which is xml saved
            /// </summary>
            [XmlElement("CurrentColour")]
            public string CurrentColourHTML
            {
                get
                {
                    return System.Drawing.ColorTranslator.ToHtml(_currentColour);
                }
                set
                {
                    // Writes only the current colour field and leaves the default unchanged.
                    _currentColour = System.Drawing.ColorTranslator.FromHtml(value);
                }
            }

            /// <summary>
            /// As the Colour structure can not be saved to xml we create a working variable which is xml saved
            /// </summary>
            [XmlElement("CurrentBackgroundColour")]
            public string CurrentBackgroundColourHTML
            {
                get
                {
                    return System.Drawing.ColorTranslator.ToHtml(_currentBackground);
                }
                set
                {
                    // Writes only the current background field and leaves the default unchanged.
                    _currentBackground = System.Drawing.ColorTranslator.FromHtml(value);
                }
            }

            /// <summary>
            /// Get the Font to be used when the text is drawn on labels
            /// </summary>
            public FontBase DefaultFont
            {
                get
                {
                    return _defaultFont;
                }
                set
                {
                    // The value must not be null, since its properties are read to build the copy
                    // below.
                    _defaultFont = value;
                    // The current font becomes a separate copy of the new default, discarding any
                    // current font edit.
                    _currentFont = new FontBase(value.Name, value.Size, value.Bold, value.Italic, value.Underline, value.Strikeout);
                }
            }

            public FontBase CurrentFont
            {
                get
                {
                    // With no current font the default object itself is returned, so changing its
                    // properties also changes DefaultFont.
                    if (_currentFont == null)
                        return DefaultFont;

                    return _currentFont;
                }
                set
                {
                    // Stored as given rather than copied; assigning null brings back the fallback
                    // to DefaultFont.
                    _currentFont = value;
                }
            }

            /// <summary>
            /// The value that this element represents in the current tagname
            /// </summary>
            public string DefaultValue { get; set; }

            /// <summary>
            /// The value this element one print, combined with the tagname this will make up what the text is on the actual label
            /// </summary>
            public string Value { get; set; }

            /// <summary>
            /// Set to true if this entry was manually added into the existing structure
            /// </summary>
            public bool ManualAddition { get; set; }

            /// <summary>
            /// Set to true if this item should be shown
            /// </summary>
            public bool Visible { get; set; }

            /// <summary>
            /// Default Rotation for label
            /// </summary>
            public Library.Rotation DefaultRotation
            {
                get
                {
                    return _defaultRotation;
                }
                set
                {
                    // Setting the default rotation also resets the current one, without reshaping
                    // the rectangle.
                    _defaultRotation = value;
                    _currentRotation = value;
                }
            }

            /// <summary>
            /// Current Rotation for label
            /// </summary>
            public Library.Rotation CurrentRotation
            {
                get
                {
                    return _currentRotation;
                }
                set
                {
                    // Changes the rotation only; SetCurrentRotation is the path that also reshapes
                    // the rectangle.
                    _currentRotation = value;
                }
            }

            /// <summary>
            /// Alignment used for string
            /// </summary>
            public Library.TextAlignment DefaultTextAlignment
            {
                get
                {
                    return _defaultTextAlignment;
                }
                set
                {
                    // Setting the default alignment also resets the current alignment.
                    _defaultTextAlignment = value;
                    _currentTextAlignment = value;
                }
            }

            /// <summary>
            /// Alignment used for string
            /// </summary>
            public Library.TextAlignment CurrentTextAlignment
            {
                get
                {
                    return _currentTextAlignment;
                }
                set
                {
                    _currentTextAlignment = value;
                }
            }
            /// <summary>
            /// Set the rotation of this element
            /// </summary>
            /// <param name="NewRotation"></param>
            public void SetCurrentRotation(Library.Rotation NewRotation)
            {
                // Staying on the same axis needs no change of location and size
                if (_currentRotation == Library.Rotation.Rotation0 || _currentRotation == Library.Rotation.Rotation180)
                {
                    // Moving within the 0/180 pair, or within the 90/270 pair below, keeps width
                    // and height, so the method returns early.
                    if (NewRotation == Library.Rotation.Rotation0) { _currentRotation = NewRotation; return; }
                    if (NewRotation == Library.Rotation.Rotation180) { _currentRotation = NewRotation; return; }
                }

                if (_currentRotation == Library.Rotation.Rotation90 || _currentRotation == Library.Rotation.Rotation270)
                {
                    if (NewRotation == Library.Rotation.Rotation90) { _currentRotation = NewRotation; return; }
                    if (NewRotation == Library.Rotation.Rotation270) { _currentRotation = NewRotation; return; }
                }

                // Swap the rest
                float height = _currentPosition.Height;
                float width = _currentPosition.Width;
                // The centre is taken before the swap so the box can be rebuilt around the same
                // point.
                float xc = _currentPosition.X + (_currentPosition.Width / 2);
                float yc = _currentPosition.Y + (_currentPosition.Height / 2);

                // Example: X 10, Y 20, width 40, height 10 has centre (30, 25); after the swap
                // width is 10, height 40, X 25 and Y 5, turning the box about that centre.
                _currentPosition.Height = width;
                _currentPosition.Width = height;
                _currentPosition.X = xc - (height / 2);
                _currentPosition.Y = yc - (width / 2);

                // Reached by any change that crosses between the pairs, such as 0 to 90 or 270 to
                // 180.
                _currentRotation = NewRotation;
            }

            /// <summary>
            /// ClearElementValues renumbers both sequences from 1 in array order; the Add methods
            /// put CurrentSequence one past the highest in the template.
            /// </summary>
            public int DefaultSequence { get; set; }
            public int CurrentSequence { get; set; }
            /// <summary>
            /// Not set by the constructor, so it starts at 0 unless an Add method,
            /// ClearElementValues or the XML sets it; those methods use 255.
            /// </summary>
            public int Opacity { get; set; }

            /// <summary>
            /// With IsNullable, a null image is written as an element marked xsi:nil instead of
            /// being left out.
            /// </summary>
            [XmlElement(IsNullable = true)]
            public ImageData Image { get; set; }

            /// <summary>
            /// Steps up one unit while any part of the rectangle is below the top edge: with Y -9.5
            /// and height 10 the bottom is 0.5, so Y becomes -10.5 and the next call returns false.
            /// </summary>
            public bool MoveUp()
            {
                if (_currentPosition.Bottom > 0)
                {
                    _currentPosition.Y -= 1;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Steps down one unit while the top edge is below 100, returning false once Y reaches
            /// 100 or more.
            /// </summary>
            public bool MoveDown()
            {
                if (_currentPosition.Top < 100)
                {
                    _currentPosition.Y += 1;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Steps left one unit while the right edge is still above 0, mirroring MoveUp.
            /// </summary>
            public bool MoveLeft()
            {
                if (_currentPosition.Right > 0)
                {
                    _currentPosition.X -= 1;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Steps right one unit while the left edge is below 100, mirroring MoveDown.
            /// </summary>
            public bool MoveRight()
            {
                if (_currentPosition.Left < 100)
                {
                    _currentPosition.X += 1;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Built on first use from the current colour and owned by the element: it is disposed
            /// when CurrentColour changes and on Dispose, so a reference kept across those points
            /// ends up disposed.
            /// </summary>
            public Brush Brush
            {
                get
                {
                    if (_brush == null)
                    {
                        _brush = new SolidBrush(_currentColour);
                    }
                    return _brush;
                }
            }

            /// <summary>
            /// Same lazy, element-owned pattern as Brush, using the current background colour.
            /// </summary>
            public Brush BrushBackground
            {
                get
                {
                    if (_brushBackground == null)
                    {
                        _brushBackground = new SolidBrush(_currentBackground);
                    }
                    return _brushBackground;
                }
            }

            /// <summary>
            /// Not serialized; Dispose releases it and Clone copies its pixels into a new Bitmap.
            /// </summary>
            [XmlIgnore()]
            public Bitmap PreviewImage { get; set; }

            /// <summary>
            /// Create a clone of this element information
            /// </summary>
            public ElementInformation Clone()
            {
                // The initializer can set private fields because it runs inside
                // ElementInformation, and assignments run in order, so the field copies after
                // DefaultColour and DefaultBackgroundColour restore the current colours those
                // setters overwrote. Fonts and rectangles are copied into new objects, while
                // brushes are not copied and are rebuilt on first use.
                ElementInformation Returned = new ElementInformation
                {
                    DefaultBackgroundColour = this.DefaultBackgroundColour,
                    DefaultColour = this.DefaultColour,
                    DefaultSequence = this.DefaultSequence,
                    DefaultValue = this.DefaultValue,
                    _background = this._background,
                    _colour = this._colour,
                    _currentBackground = this._currentBackground,
                    _currentColour = this._currentColour,
                    _currentFont = this._currentFont == null ? null : new FontBase(this._currentFont.Name, this._currentFont.Size, this._currentFont.Bold, this._currentFont.Italic, this._currentFont.Underline, this._currentFont.Strikeout),
                    _currentPosition = new RectangleF(this._currentPosition.Location, this._currentPosition.Size),
                    _currentRotation = this._currentRotation,
                    _defaultFont = this._defaultFont == null ? null : new FontBase(this._defaultFont.Name, this._defaultFont.Size, this._defaultFont.Bold, this._defaultFont.Italic, this._defaultFont.Underline, this._defaultFont.Strikeout),
                    _defaultRotation = this._defaultRotation,
                    _startPosition = new RectangleF(this._startPosition.Location, this._startPosition.Size),
                    _defaultTextAlignment = this._defaultTextAlignment,
                    _currentTextAlignment = this._currentTextAlignment,
                    CurrentSequence = this.CurrentSequence,
                    IsColourChangable = this.IsColourChangable,
                    IsFontChangable = this.IsFontChangable,
                    IsImageCustom = this.IsImageCustom,
                    IsMovable = this.IsMovable,
                    IsText = this.IsText,
                    IsBorder = this.IsBorder,
                    BorderWidth = this.BorderWidth,
                    CornerRadius = this.CornerRadius,
                    ManualAddition = this.ManualAddition,
                    Name = this.Name,
                    Opacity = this.Opacity,
                    Value = this.Value,
                    Visible = this.Visible
                };

                // Copy over image object
                if (this.Image != null)
                    Returned.Image = this.Image.Clone();

                // A new Bitmap copies the pixels, so each element can dispose its own preview.
                if (this.PreviewImage != null)
                    Returned.PreviewImage = new Bitmap(this.PreviewImage);

                return Returned;
            }

            #region xml stuffing
            /// <summary>
            /// Serializable wrapper around a GDI Font: each attribute property's setter rebuilds
            /// the wrapped Font from family, size and style, so XmlSerializer can restore a font
            /// one attribute at a time.
            /// </summary>
            [Serializable]
            [XmlRoot(ElementName = "Font")]
            public class FontBase : IDisposable
            {
                private Font _font;
                private FontFamily _fontFamily;

                [XmlAttribute()]
                public string Name
                {
                    get
                    {
                        return _name;
                    }
                    set
                    {
                        // An unknown family falls back to Arial and then to the first installed
                        // family, with _name changed to match, so reading Name back gives the
                        // family actually used.
                        _name = value;

                        try
                        {
                            _fontFamily = new FontFamily(_name);
                        }
                        catch
                        {
                            _name = "Arial";

                            try
                            {
                                _fontFamily = new FontFamily(_name);
                            }
                            catch
                            {
                                _name = FontFamily.Families[0].Name;
                                _fontFamily = FontFamily.Families[0];
                            }
                        }

                        try
                        {
                            // A failed build shows a warning message box and keeps the previous
                            // Font, which is null if none was built yet.
                            _font = new Font(_fontFamily, _size, GetStyle());
                        }
                        catch (Exception e)
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("Unable to render fontbase {0}\r\n{1}", _name, e.Message), Resources.stringApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
                private string _name;

                [XmlAttribute()]
                public float Size
                {
                    get
                    {
                        return _size;
                    }
                    set
                    {
                        // Rebuilding uses the stored family, so _fontFamily must already be set;
                        // every constructor sets it, either directly or through Name.
                        _size = value;

                        try
                        {
                            _font = new Font(_fontFamily, _size, GetStyle());
                        }
                        catch (Exception e)
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("Unable to render fontbase {0}\r\n{1}", _name, e.Message), Resources.stringApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
                private float _size;

                [XmlAttribute()]
                public bool Bold
                {
                    get
                    {
                        return _bold;
                    }
                    set
                    {
                        // GetStyle may turn this flag back off when the family has no bold face,
                        // as the Italic setter's rebuild may for italic.
                        _bold = value;

                        try
                        {
                            _font = new Font(_fontFamily, _size, GetStyle());
                        }
                        catch (Exception e)
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("Unable to render fontbase {0}\r\n{1}", _name, e.Message), Resources.stringApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
                private bool _bold;

                [XmlAttribute()]
                public bool Italic
                {
                    get
                    {
                        return _italic;
                    }
                    set
                    {
                        _italic = value;

                        try
                        {
                            _font = new Font(_fontFamily, _size, GetStyle());
                        }
                        catch (Exception e)
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("Unable to render fontbase {0}\r\n{1}", _name, e.Message), Resources.stringApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
                private bool _italic;

                [XmlAttribute()]
                public bool Underline
                {
                    get
                    {
                        return _underline;
                    }
                    set
                    {
                        _underline = value;

                        try
                        {
                            _font = new Font(_fontFamily, _size, GetStyle());
                        }
                        catch (Exception e)
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("Unable to render fontbase {0}\r\n{1}", _name, e.Message), Resources.stringApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
                private bool _underline;

                [XmlAttribute()]
                public bool Strikeout
                {
                    get
                    {
                        return _strikeout;
                    }
                    set
                    {
                        _strikeout = value;

                        try
                        {
                            _font = new Font(_fontFamily, _size, GetStyle());
                        }
                        catch (Exception e)
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(string.Format("Unable to render fontbase {0}\r\n{1}", _name, e.Message), Resources.stringApplicationTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
                private bool _strikeout;

                /// <summary>
                /// The GDI font built by the most recent successful rebuild; Dispose releases it.
                /// </summary>
                [XmlIgnore()]
                public Font Font
                {
                    get
                    {
                        return _font;
                    }
                }

                /// <summary>
                /// Fields are assigned first so the single Name assignment at the end builds the
                /// Font once with every setting in place.
                /// </summary>
                public FontBase(string Name, float Size, bool Bold, bool Italic, bool Underline, bool Strikeout)
                {
                    _size = Size;
                    _bold = Bold;
                    _italic = Italic;
                    _underline = Underline;
                    _strikeout = Strikeout;
                    this.Name = Name;
                }

                /// <summary>
                /// Wraps the given Font itself rather than copying it, so disposing this FontBase
                /// disposes the caller's Font.
                /// </summary>
                public FontBase(Font Font)
                {
                    _fontFamily = Font.FontFamily;
                    _name = Font.Name;
                    _size = Font.Size;
                    _bold = Font.Bold;
                    _italic = Font.Italic;
                    _underline = Font.Underline;
                    _strikeout = Font.Strikeout;
                    _font = Font;
                }

                /// <summary>
                /// XmlSerializer uses this constructor: it starts bold at size 20 with a preferred
                /// family when one of exactly that name is installed, then each attribute read from
                /// the file rebuilds the Font again.
                /// </summary>
                public FontBase()
                {
                    _size = 20;
                    _bold = true;
                    _italic = false;
                    _underline = false;
                    _strikeout = false;

                    // Perfered font?
                    if (FontFamily.Families.Count(x => x.Name == "Arial Rounded MT") > 0)
                        Name = "Arial Rounded MT";
                    else
                        Name = FontFamily.Families[0].Name;
                }

                /// <summary>
                /// Builds a style from the flags using only faces the family offers, and rewrites
                /// _bold and _italic to match what was applied. Example: bold asked of a family
                /// with an italic face but no bold gives _bold false, _italic true and an italic
                /// style. With both faces available, the first block leaves Italic and the later
                /// ORs add Bold, giving Bold and Italic.
                /// </summary>
                private FontStyle GetStyle()
                {
                    FontStyle _style = FontStyle.Regular;

                    if (_fontFamily.IsStyleAvailable(FontStyle.Regular) && _bold == false && _italic == false)
                    {
                        _style = FontStyle.Regular;
                    }
                    else
                    {
                        // Bold?
                        if (_bold && _fontFamily.IsStyleAvailable(FontStyle.Bold))
                            _style = FontStyle.Bold;

                        // Italic?
                        if (_italic && _fontFamily.IsStyleAvailable(FontStyle.Italic))
                            _style = FontStyle.Italic;
                    }

                    if (_bold)
                    {
                        if (_fontFamily.IsStyleAvailable(FontStyle.Bold))
                        {
                            _style |= FontStyle.Bold;
                        }
                        else
                        {
                            _bold = false;

                            if (_fontFamily.IsStyleAvailable(FontStyle.Italic))
                            {
                                _italic = true;
                                _style |= FontStyle.Italic;
                            }
                            else
                            {
                                if (_fontFamily.IsStyleAvailable(FontStyle.Regular))
                                    _style |= FontStyle.Regular;
                            }
                        }
                    }

                    if (_italic)
                    {
                        if (_fontFamily.IsStyleAvailable(FontStyle.Italic))
                        {
                            _style |= FontStyle.Italic;
                        }
                        else
                        {
                            _italic = false;

                            if (_fontFamily.IsStyleAvailable(FontStyle.Regular))
                                _style |= FontStyle.Regular;
                        }
                    }

                    // Strikeout and underline are added only when the family offers them; their
                    // flags stay as set.
                    if (_strikeout && _fontFamily.IsStyleAvailable(FontStyle.Strikeout))
                        _style |= FontStyle.Strikeout;

                    if (_underline && _fontFamily.IsStyleAvailable(FontStyle.Underline))
                        _style |= FontStyle.Underline;

                    return _style;
                }


                /// <summary>
                /// Releases the wrapped GDI font.
                /// </summary>
                public void Dispose()
                {
                    _font.Dispose();
                }
            }

            /// <summary>
            /// Picture subclass whose Image property exposes the inherited Bitmap as PNG bytes,
            /// which XmlSerializer writes as base64 text, so an embedded image travels inside the
            /// template XML.
            /// </summary>
            [Serializable]
            [XmlRoot(ElementName = "Image")]
            public class ImageData : Picture
            {
                public ImageData()
                {
                    // Going through the Image setter, this sets Bitmap to null.
                    this.Image = null;
                }

                /// <summary>
                /// Create a clone of this image data object
                /// </summary>
                /// <returns></returns>
                public new ImageData Clone()
                {
                    // The ImageData(Picture) constructor ends with Bitmap cleared; the PNG bytes
                    // copied from this object then decode into a new Bitmap for the clone.
                    return new ImageData(base.Clone()) { Image = this.Image == null ? null : (byte[])this.Image.Clone() };
                }

                /// <summary>
                /// Create a ImageData object from a Picture format object
                /// </summary>
                /// <param name="pict"></param>
                public ImageData(Picture pict)
                {
                    // Copies the Picture fields, including the private loaded-file path, from the
                    // source object.
                    this.File = pict.File;
                    this.Name = pict.Name;
                    this.Sections = pict.Sections;
                    this.Path = pict.Path;
                    this.Bitmap = pict.Bitmap;
                    this._loadedFile = pict._loadedFile;
                    // Assigning null here runs the Image setter, which sets Bitmap to null and so
                    // replaces the bitmap just copied from pict.
                    this.Image = null;
                }

                /// <summary>
                /// Image data of this element stored as PNG bytes
                /// </summary>
                public byte[] Image
                {
                    get
                    {
                        // Without a bitmap the property serializes as null.
                        if (Bitmap == null)
                            return null;

                        using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                        {
                            // Every get encodes the bitmap again, so each read costs a full PNG
                            // encode and returns a new array.
                            this.Bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            return ms.ToArray();
                        }
                    }
                    set
                    {
                        // A null value clears the bitmap instead of decoding anything.
                        if (value == null)
                        {
                            this.Bitmap = null;
                            return;
                        }

                        // The bitmap reads its stream for as long as it lives, so the stream stays open.
                        this.Bitmap = new Bitmap(new System.IO.MemoryStream(value));
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
