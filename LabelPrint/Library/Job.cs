using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using ComponentFactory.Krypton.Toolkit;
using Aldevia.LabelPrint.Data;
using Size = Aldevia.LabelPrint.Data.Size;

namespace Aldevia.LabelPrint.Library
{
    /// <summary>
    /// Job object to allow for easier recording of job status
    /// </summary>
    public class Job : IDisposable
    {
        /// <summary>
        /// Defines the information contained within the job object but only for when serializing / deserializing from disk
        /// </summary>
        public class FileObjectBase
        {
            /// <summary>
            /// Type of label in use for printing
            /// </summary>
            public Size Size { get; set; }

            /// <summary>
            /// Label orientation
            /// </summary>
            public Orientation Orientation { get; set; }

            /// <summary>
            /// Substrate to be printed on
            /// </summary>
            public Substrate Substrate { get; set; }

            /// <summary>
            /// Background color
            /// </summary>
            [XmlIgnore]
            public Color BackgroundColour
            {
                get { return _backgroundColour; }
                set { _backgroundColour = value; }
            }

            private Color _backgroundColour;

            /// <summary>
            /// Background colour in HTML format
            /// </summary>
            [XmlElement("BackgroundColour")]
            public string BackgroundColourHTML
            {
                get { return System.Drawing.ColorTranslator.ToHtml(_backgroundColour); }
                set { _backgroundColour = System.Drawing.ColorTranslator.FromHtml(value); }
            }

            /// <summary>
            /// Label border
            /// </summary>
            public Border Border { get; set; }

            /// <summary>
            /// Printed graphic
            /// </summary>
            public Picture Image { get; set; }

            /// <summary>
            /// Graphical template with layers
            /// </summary>
            public Template Template { get; set; }
        }

        /// <summary>
        /// Defines a full set of job information
        /// Implements IDisposable to ensure all images are removed and do not take up memory on the machine
        /// once a file has been saved / closed
        /// </summary>
        public class FileObject : FileObjectBase, IDisposable
        {
            internal System.Drawing.Image _previewImage;

            /// <summary>
            /// Dispose of all elements associated with the file object and remove any references to binary
            /// images that may be held within it to maximise application efficiency
            /// </summary>
            public void Dispose()
            {
                if (Substrate != null)
                {
                    if (Substrate.Image != null)
                        Substrate.Image.Dispose();

                    Substrate = null;
                }

                if (_previewImage != null)
                {
                    _previewImage.Dispose();
                    _previewImage = null;
                }

                if (Border != null)
                {
                    if (Border.Image != null)
                        Border.Image.Dispose();

                    Border = null;
                }

                if (Image != null)
                {
                    Image.Dispose();
                    Image = null;
                }
            }

            /// <summary>
            /// Original filename
            /// </summary>
            public string Filename { get; set; }

            /// <summary>
            /// Substrate image
            /// </summary>
            public byte[] SubstrateImageData
            {
                get
                {
                    if (Substrate == null || Substrate.Image == null)
                        return null;

                    using (var imagestream = new MemoryStream())
                    {
                        Substrate.Image.Save(imagestream, System.Drawing.Imaging.ImageFormat.Png);
                        return imagestream.ToArray();
                    }
                }
                set
                {
                    if (value == null)
                    {
                        Substrate.Image = null;
                        return;
                    }

                    using (var imagestream = new MemoryStream(value))
                    {
                        try
                        {
                            Substrate.Image = new Bitmap(imagestream);
                        }
                        catch
                        { Substrate.Image = null; }
                    }
                }
            }

            /// <summary>
            /// Border image
            /// </summary>
            public byte[] BorderImageData
            {
                get
                {
                    if (Border == null || Border.Image == null)
                        return null;

                    using (var imagestream = new MemoryStream())
                    {
                        Border.Image.Save(imagestream, System.Drawing.Imaging.ImageFormat.Png);
                        return imagestream.ToArray();
                    }
                }
                set
                {
                    if (value == null)
                    {
                        Border.Image = null;
                        return;
                    }

                    // The bitmap reads its stream for as long as it lives, so the stream stays open.
                    Border.Image = new Bitmap(new MemoryStream(value));
                }
            }

            /// <summary>
            /// Printed image
            /// </summary>
            public byte[] ImageData
            {
                get
                {
                    if (Image == null || Image.Bitmap == null)
                        return null;
                    using (var imagestream = new MemoryStream())
                    {
                        Image.Bitmap.Save(imagestream, System.Drawing.Imaging.ImageFormat.Png);
                        return imagestream.ToArray();
                    }
                }
                set
                {
                    if (value == null)
                    {
                        Image.Bitmap = null;
                        return;
                    }

                    // The bitmap reads its stream for as long as it lives, so the stream stays open.
                    Image.Bitmap = new Bitmap(new MemoryStream(value));
                }
            }

            /// <summary>
            /// Name of job
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Any additional job information supplied by the user
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// Preview image
            /// </summary>
            public byte[] PreviewImage
            {
                get
                {
                    if (_previewImage == null)
                        return null;

                    using (var imagestream = new MemoryStream())
                    {
                        _previewImage.Save(imagestream, System.Drawing.Imaging.ImageFormat.Png);
                        return imagestream.ToArray();
                    }
                }
                set
                {
                    if (value == null)
                    {
                        _previewImage = null;
                        return;
                    }

                    using (var imagestream = new MemoryStream(value))
                    {
                        _previewImage = new Bitmap(imagestream);
                    }
                }
            }
        }
        /// <summary>
        /// Stores information about loaded options, print times from when the file is loaded
        /// to when the print job is closed, number of prints and reprints undertaken for a given job
        /// </summary>
        [XmlRoot("JobAudit")]
        public class UsageAudit
        {
            /// <summary>
            /// Update the audit in store for a file
            /// </summary>
            internal void UpdateAuditLog()
            {
                try
                {
                    LastAudit = DateTime.UtcNow;
                    using (var file_audit = File.Create(AuditFilename))
                    {
                        var ser = new XmlSerializer(typeof(UsageAudit));
                        ser.Serialize(file_audit, this);
                    }
                }
                catch (DirectoryNotFoundException)
                {
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(AuditFilename ));
                        UpdateAuditLog();

                    }
                    catch
                    { }
                }
                catch
                { }
            }
            /// <summary>
            /// Audit file location
            /// </summary>
            internal string AuditFilename
            {
                get
                {
                    return Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        Resources.stringLicenseCo,
                        Resources.stringApplicationTitle,
                        "audit",
                        string.Format("{0}.audit", JobReference));
                }
            }
            /// <summary>
            /// List of print times for a print job
            /// </summary>
            private List<DateTime> _printed;

            /// <summary>
            /// Reference of print job
            /// </summary>
            [XmlAttribute]
            public Guid JobReference { get; set; }

            /// <summary>
            /// Machines key for license
            /// </summary>
            [XmlAttribute]
            public string MachineReference { get; set; }

            /// <summary>
            /// When job was loaded
            /// </summary>
            [XmlAttribute]
            public DateTime Started { get; set; }

            /// <summary>
            /// When job was closed
            /// </summary>
            [XmlAttribute]
            public DateTime Closed { get; set; }

            /// <summary>
            /// When audit was last updated
            /// </summary>
            [XmlAttribute]
            public DateTime LastAudit { get; set; }

            /// <summary>
            /// File Loaded
            /// </summary>
            [XmlAttribute]
            public string FileLoaded { get; set; }

            /// <summary>
            /// Job Information
            /// </summary>
            [XmlElement(IsNullable = true)]
            public FileObjectBase JobInformation { get; set; }

            /// <summary>
            /// Array of print times
            /// 
            /// This XMLArray is not serialised when the data is null (ie. we have not printed anything yet)
            /// </summary>
            [XmlArray(IsNullable = true)]
            public DateTime[] Printed
            {
                get { return (_printed != null && _printed.Count > 0 ) ? _printed.ToArray() : null; }
                set { _printed = (value == null) ? null : new List<DateTime>( value ); }
            }

            public UsageAudit()
            {
                JobReference = Guid.NewGuid();
                MachineReference = Licensing.Keys.MachineKey;
                Started = DateTime.UtcNow;
                UpdateAuditLog();
                _printed = null;
                FileLoaded = null;
            }

            /// <summary>
            /// Record the completion of a print job
            /// </summary>
            public void PrintJob()
            {
                if (_printed == null)
                    _printed = new List<DateTime>();
                _printed.Add(DateTime.UtcNow);
                UpdateAuditLog();
            }
        }


        public Job()
        {
            _brush = null;
            _background = Color.Transparent;
            _selectedSize = null;
            _selectedOrientation = Orientation.NA;
            _selectedBorder = null;
            _selectedImage = null;
            _selectedSubstrate = null;
            _selectedTemplate = null;

            _jobAudit = null;
        }

        public Job(FileObject File)
            : this()
        {
            if (File.Size != null)
                _selectedSize = File.Size.Clone();
            _selectedOrientation = File.Orientation;
            if (File.Substrate != null)
                _selectedSubstrate = File.Substrate.Clone();
            _background = File.BackgroundColour;
            if (File.Border != null)
                _selectedBorder = File.Border.Clone();
            if (File.Image != null)
                _selectedImage = File.Image.Clone();
            if (File.Template != null)
                _selectedTemplate = File.Template.Clone();
        }

        /// <summary>
        /// Start recording a new job print
        /// </summary>
        /// <param name="FileLoaded"></param>
        public void StartJob( string FileLoaded = null )
        {
            _jobAudit = new UsageAudit();
            _jobAudit.FileLoaded = FileLoaded;
            if (FileLoaded != null)
            {
                // Load in known job details and write to audit file
                _jobAudit.JobInformation = new FileObjectBase() { Size = _selectedSize, Orientation = _selectedOrientation, Substrate = _selectedSubstrate, BackgroundColour = _background, Border = _selectedBorder, Image = _selectedImage, Template = _selectedTemplate };
                _jobAudit.UpdateAuditLog();
            }
        }

        /// <summary>
        /// Stop recording a job and write the closing time to the audit
        /// </summary>
        public void StopJob()
        {
            if (_jobAudit != null)
            {
                _jobAudit.Closed = DateTime.UtcNow;
                _jobAudit.UpdateAuditLog();
                _jobAudit = null;
            }
        }

        /// <summary>
        /// Record a print
        /// </summary>
        public void PrintJob()
        {
            if (_jobAudit == null)
                return;
            _jobAudit.PrintJob();
        }

        /// <summary>
        /// Update the audit file so that when complex
        /// details are changed or belong to a given template they can be reflected in the audit
        /// system.
        /// 
        /// This is only provided so that we have a hook into cases where options are more complex than
        /// a single primitive value.
        /// </summary>
        public void UpdateAudit()
        {
            if (_jobAudit == null)
                return;
            _jobAudit.UpdateAuditLog();
        }

        /// <summary>
        /// Label size
        /// </summary>
        public Size Size 
        {
            get
            {
                return _selectedSize;
            }
            set
            {
                _selectedSize = value;
                if (_jobAudit == null)
                    return;

                if (_jobAudit.JobInformation == null)
                {
                    _jobAudit.JobInformation = new FileObjectBase();
                }

                _jobAudit.JobInformation.Size = value;
                _jobAudit.UpdateAuditLog();
            }
        }
        /// <summary>
        /// Label orientation
        /// </summary>
        public Orientation Orientation 
        {
            get
            {
                return _selectedOrientation;
            }
            set
            {
                _selectedOrientation = value;
                if (_jobAudit == null)
                    return;

                if(_jobAudit.JobInformation == null)
                {
                    _jobAudit.JobInformation = new FileObjectBase();
                }

                _jobAudit.JobInformation.Orientation = value;
                _jobAudit.UpdateAuditLog();
            }
        }

        /// <summary>
        /// Label border
        /// </summary>
        public Border Border 
        {
            get
            {
                return _selectedBorder;
            }
            set
            {
                _selectedBorder = value;
                if (_jobAudit == null)
                    return;

                if (_jobAudit.JobInformation == null)
                {
                    _jobAudit.JobInformation = new FileObjectBase();
                }

                _jobAudit.JobInformation.Border = value;
                _jobAudit.UpdateAuditLog();
            }
        }
        /// <summary>
        /// Label substrate
        /// </summary>
        public Substrate Substrate 
        {
            get
            {
                return _selectedSubstrate;
            }
            set
            {
                _selectedSubstrate = value;
                if (_jobAudit == null)
                    return;

                if (_jobAudit.JobInformation == null)
                {
                    _jobAudit.JobInformation = new FileObjectBase();
                }

                _jobAudit.JobInformation.Substrate = value;
                _jobAudit.UpdateAuditLog();
            }
        }
        /// <summary>
        /// Label template
        /// </summary>
        public Template Template 
        {
            get
            {
                return _selectedTemplate;
            }
            set
            {
                _selectedTemplate = value;
                if (_jobAudit == null)
                    return;

                if (_jobAudit.JobInformation == null)
                {
                    _jobAudit.JobInformation = new FileObjectBase();
                }

                _jobAudit.JobInformation.Template = value;
                _jobAudit.UpdateAuditLog();
            }
        }

        /// <summary>
        /// Get / Set the background colour for the label
        /// </summary>
        public Color Background
        {
            get
            {
                return _background;
            }
            set
            {
                _background = value;
                if (_brush != null)
                    _brush.Dispose();
                _brush = null;

                if (_jobAudit == null)
                    return;

                if (_jobAudit.JobInformation == null)
                {
                    _jobAudit.JobInformation = new FileObjectBase();
                }

                _jobAudit.JobInformation.BackgroundColour = value;
                _jobAudit.UpdateAuditLog();
            }
        }

        /// <summary>
        /// Get the background colour as a Brush for faster fill operations (solid colour only)
        /// </summary>
        public Brush Brush
        {
            get
            {
                if (_brush != null)
                    return _brush;

                _brush = new SolidBrush(_background);
                return _brush;
            }
        }

        /// <summary>
        /// Job specific AdHoc brush to allow for changing of colours or localised patterns
        /// </summary>
        private Brush _brush;

        /// <summary>
        /// Job specific background brush to allow for custom colours
        /// </summary>
        private Color _background;

        /// <summary>
        /// Size of label
        /// </summary>
        private Size _selectedSize;

        /// <summary>
        /// Orientation of label
        /// </summary>
        private Orientation _selectedOrientation;

        /// <summary>
        /// Border to print
        /// </summary>
        private Border _selectedBorder;

        /// <summary>
        /// Picture to print
        /// </summary>
        private Picture _selectedImage;

        /// <summary>
        /// Selected substrate for printing on to
        /// </summary>
        private Substrate _selectedSubstrate;

        /// <summary>
        /// Template for printed graphics
        /// </summary>
        private Template _selectedTemplate;

        /// <summary>
        /// Audit trail for print jobs
        /// </summary>
        private UsageAudit _jobAudit;


        public void Dispose()
        {
            StopJob();

            if (_brush != null)
                _brush.Dispose();
            _brush = null;
            _jobAudit = null;

            _selectedBorder = null;
            _selectedImage = null;
            _selectedSize = null;
            _selectedSubstrate = null;
            _selectedTemplate = null;
        }

        /// <summary>
        /// Return the unique reference for the highest level print job
        /// </summary>
        [XmlIgnore]
        public Guid Reference
        { 
            get 
            {
                if (_jobAudit == null)
                    _jobAudit = new UsageAudit();

                return _jobAudit.JobReference; 
            }
        }

        /// <summary>
        /// Save the Job to an encrypted XML stream stored on disk using the Misc object
        /// </summary>
        /// <param name="Section">Section name (creates a folder for storage)</param>
        /// <param name="Name">File name (with potential extension)</param>
        /// <param name="Description">Any information provided by the customer in addition to the Job options</param>
        /// <param name="Preview">Preview bitmap of the printed label as the user saved it to disk</param>
        /// <returns>True if successful</returns>
        public bool Save(string Section, string Name, String Description, System.Drawing.Image Preview)
        {
            var file = new FileObject();
            file.Size = _selectedSize;
            file.Orientation = _selectedOrientation;
            file.Substrate = _selectedSubstrate;
            file.BackgroundColour = _background;
            file.Border = _selectedBorder;
            file.Image = _selectedImage;
            file.Template = _selectedTemplate;
            file._previewImage = Preview;
            file.Name = Name;
            file.Description = Description;

            // Clean the name and section just in case any characters are invalid for the operating system
            // Convert them to underscores
            while (Section.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                Section = Section.Replace(Section[Section.IndexOfAny(Path.GetInvalidFileNameChars())], '_');

            while (Name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                Name = Name.Replace(Name[Name.IndexOfAny(Path.GetInvalidFileNameChars())], '_');

            // Create directory if it does not already exist
            var path = Path.Combine( Configuration.SaveLocation, Section );
            try
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            catch (Exception ex)
            {
                Log.RecordToLog("Save", "Unable to Create Path", ex);
                KryptonMessageBox.Show(
                            "Unable to create the storage folder\r\n\r\n" + path + "\r\n\r\nFile not saved",
                            Resources.stringApplicationTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                return false;
            }

            // Create file name with sdfe extension and check if it exists and prompt if we need to if we have to overwrite
            var filename = Path.Combine(path, string.Format("{0}.sdfe", Name ));
            if( File.Exists(filename) &&
                KryptonMessageBox.Show(
                            "This file already exists.\r\nDo you want to overwrite this file?",
                            Resources.stringApplicationTitle, 
                            MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) != DialogResult.Yes )
            return false;
        
            // Store file in job file format
            try
            {
                using (var stream = new MemoryStream())
                {
                    var ser = new XmlSerializer(typeof(FileObject));
                    ser.Serialize(stream, file);

                    Misc.SaveEncryptedFile(stream.ToArray(), filename);
                }
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(
                            "Unable to save file\r\n" + ex.Message,
                            Resources.stringApplicationTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Deserialize a saved job file from the given name
        /// </summary>
        /// <param name="Filename">Full path to the file to be loaded</param>
        /// <returns>Job information or null</returns>
        public static FileObject LoadFile(string Filename)
        {
            MemoryStream ms = null;
            try
            {
                FileObject data = null;
                Dictionary<string, byte[]> keys = null;
                StreamReader file;

                if (Path.GetExtension(Filename).ToUpper() == ".SDFE")
                {
                    ms = new MemoryStream(Misc.LoadEncryptedFile(Filename, out keys));
                    file = new StreamReader(ms);
                }
                else
                {
                    file = new StreamReader(Filename);
                }

                var ser = new XmlSerializer(typeof(FileObject));
                using (file)
                    data = ser.Deserialize(file) as FileObject;

                return data;
            }
            catch (Exception ex)
            {
                Log.RecordToLog("Job: Load from file", string.Format("Unable to load file {0}", Filename), ex);
                return null;
            }
            finally
            {
                if( ms != null )
                {
                    ms.Close();
                    ms.Dispose();
                }
            }
        }
    }
}
