/*
 * Holds a picture entry serialized under an <Image> root element and loaded from plain or .xmle
 * XML, following the same steps as the other data types. The full bitmap is loaded lazily from
 * File: the path is used as given when no source file is known, and otherwise it is resolved
 * against the loaded file's directory. A 150x150 thumbnail comes from the path that
 * Configuration.CheckForCacheImage returns. The instance owns both bitmaps: Dispose and
 * ClearBitmaps release them, and Clone gives the copy bitmaps of its own.
 */
using Aldevia.LabelPrint.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Image = System.Drawing.Image;

namespace Aldevia.LabelPrint.Data
{
	[XmlRoot("Image")]
	public class Picture : IDisposable
	{
		private Dictionary<string, byte[]> _fileKeys = new Dictionary<string, byte[]>();
		/// <summary>
		/// Internal rather than private, so other types in the assembly can read or set the base
		/// path used to resolve File.
		/// </summary>
		internal string _loadedFile;

		private Image _image;
		private Image _imageButton;

		/// <summary>
		/// Also clears Sections. The bitmap fields are left null, so a later read of Bitmap or
		/// ButtonBitmap loads from disk again.
		/// </summary>
		public void Dispose()
		{
			if (_image != null)
				_image.Dispose();
			_image = null;
			if (_imageButton != null)
				_imageButton.Dispose();
			_imageButton = null;
			Sections = null;
		}

		[XmlArrayItem("Section")]
		[XmlArray("Sections")]
		public string[] Sections { get; set; }
		public string Name { get; set; }
		public string File { get; set; }

		/// <summary>
		/// This property hides System.IO.Path inside the class, which is why the code spells out
		/// System.IO.Path everywhere.
		/// </summary>
		public string Path { get; set; }

		[XmlIgnore]
		public Image Bitmap
		{
			get
			{
				try
				{
					if (_image == null)
					{
						if (_loadedFile == null)
						{
							// With no source file, File is opened relative to the current working
							// directory; the copy-then-dispose step releases the GDI+ file handle.
							Bitmap i = new Bitmap(File);
							_image = new Bitmap(i);
							i.Dispose();

						}
						else
						{
							if (System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_loadedFile), File)))
							{
								Bitmap i = new Bitmap(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_loadedFile), File));
								_image = new Bitmap(i);
								i.Dispose();
							}
							else
								_image = null;
						}
					}
					return _image;
				}
				catch
				{
					MessageBox.Show("Failed to load image: " + File);
					return null;
				}
			}
			set
			{
				_image = value;
			}
		}
		[XmlIgnore]
		public Image ButtonBitmap
		{
			get
			{
				if (_imageButton == null)
				{
					// A failed or missing thumbnail returns null and is not cached, so the next
					// read retries the lookup.
					string fileName = Configuration.CheckForCacheImage(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_loadedFile ?? ""), File), new System.Drawing.Size(150, 150));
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
		/// Unlike Dispose, this keeps Sections; both bitmaps reload lazily on the next read.
		/// </summary>
		public void ClearBitmaps()
		{
			if (_image != null)
				_image.Dispose();
			if (_imageButton != null)
				_imageButton.Dispose();
			_imageButton = _image = null;
		}

		/// <summary>
		/// Follows the same load steps as the other data types: .xmle files are decrypted into
		/// memory, everything else is read as plain XML, and the keys and source path are attached
		/// afterwards.
		/// </summary>
		public static Picture LoadFromFile(string Filename)
		{
			MemoryStream encrypteddata = null;
			try
			{
				Picture src = new Picture();
				Dictionary<string, byte[]> keys = null;
				StreamReader reader = null;
				if (System.IO.Path.GetExtension(Filename).ToUpper() == ".XMLE")
				{
					encrypteddata = new MemoryStream(Misc.LoadEncryptedFile(Filename, out keys));
					reader = new StreamReader(encrypteddata);
				}
				else
					reader = new StreamReader(Filename);
				var ser = new XmlSerializer(typeof(Picture));
				using (reader)
					src = ser.Deserialize(reader) as Picture;
				src._fileKeys = keys;
				src._loadedFile = Filename;
				return src;
			}
			catch (Exception ex)
			{
				Log.RecordToLog("Substrate: Load from file", string.Format("Unable to load file {0}", Filename), ex);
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
		/// Always writes plain XML; failures are logged and rethrown unchanged.
		/// </summary>
		public void SaveToFile(string Filename)
		{
			try
			{
				using (var fs = System.IO.File.Create(Filename))
				{
					var ser = new XmlSerializer(typeof(Picture));
					ser.Serialize(fs, this);
				}
			}
			catch (Exception ex)
			{
				Log.RecordToLog("Image: Save to file", string.Format("Unable to save file {0}", Filename), ex);
				throw;
			}
		}
		/// <summary>
		/// Both bitmaps are copied, so disposing the original does not affect the clone; the keys
		/// are not copied.
		/// </summary>
		public Picture Clone()
		{
			var rep = new Picture();
			if (_image != null)
				rep._image = new Bitmap(_image);
			if (_imageButton != null)
				rep._imageButton = new Bitmap(_imageButton);
			rep.File = File;
			rep.Name = Name;
			rep.Path = Path;
			rep.Sections = Sections == null ? null : (string[])Sections.Clone();
			rep._loadedFile = _loadedFile;
			return rep;
		}
	}
}
