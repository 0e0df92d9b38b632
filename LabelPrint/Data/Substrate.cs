/*
 * Holds a substrate entry loaded from plain or .xmle XML, with a full image and a button image
 * that are both resolved against the loaded file's directory. Image loads File lazily and caches
 * it. SmallButton and LargeButton each try ButtonImage first and then File, at 150x150 and
 * 300x300, loading whatever path Configuration.CheckForCacheImage returns. Both button properties
 * share one cache field, so whichever is read first fixes the bitmap that both return until the
 * setter replaces it. The file paths depend on _loadedFile, which only LoadFromFile and Clone set.
 */
using Aldevia.LabelPrint.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Aldevia.LabelPrint.Data
{
	[XmlRoot]
	public class Substrate
	{
		/// <summary>
		/// Keys read from a .xmle file; LoadFromFile replaces this with null for plain XML.
		/// </summary>
		private Dictionary<string, byte[]> _fileKeys = new Dictionary<string, byte[]>();

		public string Section { get; set; }
		public string Name { get; set; }
		public string File { get; set; }
		public string ButtonImage { get; set; }
		private string _loadedFile;

		private Bitmap _image;
		private Bitmap _imageButton;

		[XmlIgnore]
		public Bitmap Image
		{
			get
			{
				// Needs a source path from LoadFromFile or Clone. Exceptions from reading the file
				// are not caught, so they reach the caller.
				if (_image == null)
				{
					if (System.IO.File.Exists(Path.Combine(Path.GetDirectoryName(_loadedFile), File)))
					{
						Bitmap i = new Bitmap(System.IO.Path.Combine(Path.GetDirectoryName(_loadedFile), File));
						// The bitmap is copied and the original disposed so the file is not held
						// open.
						_image = new Bitmap(i);
						i.Dispose();
						
					}
					else
						_image = null;
				}
				return _image;
			}
			set
			{
				_image = value;
			}
		}
		[XmlIgnore]
		public Bitmap SmallButton
		{
			get
			{
				// A null or whitespace File skips the lookup and returns the empty cache, which is
				// null.
				if (_imageButton == null && !string.IsNullOrWhiteSpace(File))
				{
					// check for smaller small button
					string fileName = Configuration.CheckForCacheImage(Path.Combine(Path.GetDirectoryName(_loadedFile), ButtonImage ?? File), new System.Drawing.Size(150, 150));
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

					// Falls back to File when the ButtonImage lookup found no file or failed to
					// load; when ButtonImage is null, both attempts use the same path.
					fileName = Configuration.CheckForCacheImage(Path.Combine(Path.GetDirectoryName(_loadedFile), File), new System.Drawing.Size(150, 150));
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
					// Failure is not cached, so each read retries both lookups.
					return null;
				}
				return _imageButton;
			}
			set
			{
				_imageButton = value;
			}
		}
		[XmlIgnore]
		public Bitmap LargeButton
		{
			get
			{
				// Reads and fills the same cache field as SmallButton, so a thumbnail cached by
				// either property is returned here unchanged.
				if (_imageButton == null && !string.IsNullOrWhiteSpace(File))
				{
					string fileName = Configuration.CheckForCacheImage(Path.Combine(Path.GetDirectoryName(_loadedFile), ButtonImage ?? File), new System.Drawing.Size(300, 300));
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

					fileName = Configuration.CheckForCacheImage(Path.Combine(Path.GetDirectoryName(_loadedFile), File), new System.Drawing.Size(300, 300));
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
		/// Uses the same load steps as Border and Picture; failures are logged, and a new exception
		/// naming the file is thrown.
		/// </summary>
		public static Substrate LoadFromFile(string Filename)
		{
			MemoryStream encrypteddata = null;
			try
			{
				Substrate src = new Substrate();
				Dictionary<string, byte[]> keys = null;
				StreamReader reader = null;
				if (System.IO.Path.GetExtension(Filename).ToUpper() == ".XMLE")
				{
					encrypteddata = new MemoryStream(Misc.LoadEncryptedFile(Filename, out keys));
					reader = new StreamReader(encrypteddata);
				}
				else
					reader = new StreamReader(Filename);
				var ser = new XmlSerializer(typeof(Substrate));
				using (reader)
					src = ser.Deserialize(reader) as Substrate;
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
		/// Always writes plain XML, and exceptions reach the caller without being logged.
		/// </summary>
		public void SaveToFile(string Filename)
		{
			using (var fs = System.IO.File.Create(Filename))
			{
				var ser = new XmlSerializer(typeof(Substrate));
				ser.Serialize(fs, this);
			}
		}
		/// <summary>
		/// The bitmaps are deep-copied and the source path is carried over so lazy loads keep
		/// working; the keys are not copied.
		/// </summary>
		public Substrate Clone()
		{
			var rep = new Substrate();
			if (_image != null)
				rep._image = new Bitmap(_image);
			if (_imageButton != null)
				rep._imageButton = new Bitmap(_imageButton);
			rep.File = File;
			rep.Name = Name;
			rep.Section = Section;
			rep.ButtonImage = ButtonImage;
			rep._loadedFile = _loadedFile;
			return rep;
		}
	}
}
