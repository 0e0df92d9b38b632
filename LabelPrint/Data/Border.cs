/*
 * Holds a border definition that is read from and written to XML with XmlSerializer, either as
 * plain text or, for a .xmle extension, through Misc.LoadEncryptedFile. LoadFromFile records the
 * source path in _loadedFile, and the Image and ButtonBitmap getters resolve File against that
 * path's directory, load on first use and cache the result. InternalArea falls back to the full
 * image bounds when no positive area is set, so reading it may load the image. Clone builds an
 * independent copy, and UnloadImage frees only the full-size image.
 */
using Aldevia.LabelPrint.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using Image = System.Drawing.Image;

namespace Aldevia.LabelPrint.Data
{
	[XmlRoot]
	public class Border
	{
		/// <summary>
		/// Serialized as a &lt;Sections&gt; element wrapping one &lt;Section&gt; element per entry;
		/// Sizes below follows the same pattern with &lt;Size&gt; items.
		/// </summary>
		[XmlArrayItem("Section")]
		[XmlArray("Sections")]
		public string[] Sections { get; set; }
		public string Orientation { get; set; }
		[XmlArray("Sizes")]
		[XmlArrayItem("Size")]
		public SizeF[] Sizes { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// A private field, so XmlSerializer never writes or reads it; only LoadFromFile and Clone
		/// set it, and the file-based image lookups need it.
		/// </summary>
		private string _loadedFile;

		[XmlElement(IsNullable = true)]
		public string File { get; set; }

		[XmlElement(IsNullable = true)]
		public string AspectSetting { get; set; }

		/// <summary>
		/// A zero-sized rectangle means "not set" and makes the getter fall back to the image
		/// bounds.
		/// </summary>
		private RectangleF _internalArea = new RectangleF(0, 0, 0, 0);

		public RectangleF InternalArea
		{
			get
			{
				// Example: with no area set and a 640x480 image, the getter stores and returns
				// (0,0,640,480), so later reads skip the image. With no image it returns the empty
				// rectangle and stores nothing.
				if ((_internalArea.Width <= 0 || _internalArea.Height <= 0) && Image != null)
					_internalArea = new RectangleF(0, 0, Image.Width, Image.Height);
				return _internalArea;
			}
			set
			{
				_internalArea = value;
			}
		}

		private Image _image;
		[XmlIgnore]
		public Image Image
		{
			get
			{
				// Returns null when File is unset, or when nothing is cached and no source path is
				// known; an image assigned through the setter is still returned while File is set.
				if (File == null || _image == null && _loadedFile == null)
					return null;
				try
				{
					if (_image == null)
					{
						if (System.IO.File.Exists(Path.Combine(Path.GetDirectoryName(_loadedFile), File)))
						{
							// The file-backed bitmap is copied and then disposed, so GDI+ no
							// longer holds the file open once the getter returns.
							using (Bitmap i = new Bitmap(System.IO.Path.Combine(Path.GetDirectoryName(_loadedFile), File)))
							{
								_image = new Bitmap(i);
							}
						}
						else
							_image = null;
					}
				}
				catch { }

				// A failed load is swallowed and leaves _image null, so the next read tries the
				// file again.
				return _image;
			}
			set
			{
				_image = value;
			}
		}
		private Image _imageButton;
		[XmlIgnore]
		public Image ButtonBitmap
		{
			get
			{
				if (File == null)
					return null;
				if (_imageButton == null && !string.IsNullOrWhiteSpace(File) && _loadedFile != null)
				{
					// Loads whatever path Configuration.CheckForCacheImage returns for a 200x200
					// size; if that file is missing or unreadable, the getter returns null without
					// caching, so the next read retries.
					string fileName = Configuration.CheckForCacheImage(Path.Combine(Path.GetDirectoryName(_loadedFile), File), new System.Drawing.Size(200, 200));
					if (System.IO.File.Exists(fileName))
					{
						Bitmap img = null;
						try
						{
							img = new Bitmap(fileName);
							_imageButton = new Bitmap(img);
							return _imageButton;
						}
						catch { }
						finally
						{
							if (img != null)
								img.Dispose();
						}
					}
					return null;
				}
				return _imageButton;
			}
			set
			{
				_imageButton = value;
			}
		}

		/// <summary>
		/// Only the full-size image is released; the button thumbnail stays cached, and the next
		/// Image read reloads from disk.
		/// </summary>
		public void UnloadImage()
		{
			if (_image != null)
			{
				_image.Dispose();
				_image = null;
			}
		}

		/// <summary>
		/// Keys read after the encrypted payload of a .xmle file; LoadFromFile replaces this with
		/// null for plain XML or when no key records follow.
		/// </summary>
		private Dictionary<string, byte[]> _fileKeys = new Dictionary<string, byte[]>();
		public static Border LoadFromFile(string Filename)
		{
			MemoryStream encrypteddata = null;
			try
			{
				Border src = new Border();
				Dictionary<string, byte[]> keys = null;
				StreamReader reader = null;
				// ToUpper makes the extension test case-insensitive, so ".xmle" and ".XmlE" both
				// take the decrypting path.
				if (Path.GetExtension(Filename).ToUpper() == ".XMLE")
				{
					encrypteddata = new MemoryStream(Misc.LoadEncryptedFile(Filename, out keys));
					reader = new StreamReader(encrypteddata);
				}
				else
					reader = new StreamReader(Filename);
				var ser = new XmlSerializer(typeof(Border));
				using (reader)
					src = ser.Deserialize(reader) as Border;
				// Keys and the source path are set after deserialization because neither is part
				// of the XML.
				src._fileKeys = keys;
				src._loadedFile = Filename;
				return src;
			}
			catch (Exception ex)
			{
				Log.RecordToLog("Frame: Load from file", string.Format("Unable to load file {0}", Filename), ex);
				// The original exception goes only to the log; callers get a new exception that
				// names the file.
				throw new Exception(string.Format("Unable to load file {0}", Filename));
			}
			finally
			{
				if (encrypteddata != null)
				{
					encrypteddata.Close();
					encrypteddata.Dispose();
				}
			}
		}

		/// <summary>
		/// Writes plain XML, replacing any existing file; failures are logged and rethrown
		/// unchanged.
		/// </summary>
		public void SaveToFile(string Filename)
		{
			try
			{
				using (var fs = System.IO.File.Create(Filename))
				{
					var ser = new XmlSerializer(typeof(Border));
					ser.Serialize(fs, this);
				}
			}
			catch (Exception ex)
			{
				Log.RecordToLog("Frame: Save to file", string.Format("Unable to save file {0}", Filename), ex);
				throw;
			}
		}
		/// <summary>
		/// The loaded image is copied into a new Bitmap, so disposing either instance leaves the
		/// other usable. The thumbnail and the keys are not copied, so the clone rebuilds its
		/// thumbnail on demand.
		/// </summary>
		public Border Clone()
		{
			Border rep = new Border();
			if (_image != null)
				rep._image = new Bitmap(_image);
			rep._internalArea = new RectangleF(_internalArea.Location, _internalArea.Size);
			rep.AspectSetting = AspectSetting;
			rep.File = File;
			rep.Name = Name;
			rep.Orientation = Orientation;
			rep.Sections = Sections == null ? null : (string[])Sections.Clone();
			rep.Sizes = Sizes == null ? null : (SizeF[])Sizes.Clone();
			rep._loadedFile = _loadedFile;

			return rep;
		}

	}
}
