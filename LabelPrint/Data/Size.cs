/*
 * Describes a label sheet layout for XmlSerializer: label and page dimensions, the first label's
 * offset, gaps, the grid counts, rotation, and the settings for drawing a border around labels.
 * The printer objects and the Pen are excluded from the XML and exist only at runtime. SaveToFile
 * can write the encrypted .xmle form by serializing into memory and passing the bytes to
 * Misc.SaveEncryptedFile, and LoadFromFile reads that form back through Misc.LoadEncryptedFile.
 */
using Aldevia.LabelPrint.Library;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Xml.Serialization;

namespace Aldevia.LabelPrint.Data
{
	[XmlRoot]
	public class Size
	{
		private Dictionary<string, byte[]> _fileKeys = new Dictionary<string, byte[]>();
		public string Section { get; set; }
		/// <summary>
		/// Public fields marked XmlIgnore, so they are never persisted; Clone copies the
		/// references, so a clone uses the same printer objects.
		/// </summary>
		[XmlIgnore]
		public PaperSource PrinterSource = null;
		[XmlIgnore]
		public PaperSize PaperSize = null;
		public double Width { get; set; }
		public double Height { get; set; }
		public double PageWidth { get; set; }
		public double PageHeight { get; set; }
		public string PageName { get; set; }
		public bool ManualFeed { get; set; }
		public double FirstLabelTop { get; set; }
		public double FirstLabelLeft { get; set; }

		public double VerticalGap { get; set; }
		public double HorizontalGap { get; set; }

		public int LabelsAcross { get; set; }
		public int LabelsDown { get; set; }

		public string LabelName { get; set; }
		public string LabelImage { get; set; }

		public bool Rotate90 { get; set; }

		public string AspectSetting { get; set; }
		public string MediaType { get; set; }

		public bool PrintAdditionalInformation { get; set; }

		public float BorderOffset { get; set; }

		/// <summary>
		/// Stored as a Color and exposed as an HTML colour string for XML, for example "#FF8000" or
		/// a colour name. Setting it drops the cached pen so the next BorderPen read uses the new
		/// colour; an unparseable string makes ColorTranslator.FromHtml throw.
		/// </summary>
		public string BorderColour
		{
			get
			{
				return ColorTranslator.ToHtml(_borderColour);
			}
			set
			{
				_borderColour = ColorTranslator.FromHtml(value);
				_borderPen = null;
			}
		}
		private float _borderWidth;
		public float BorderWidth
		{
			get
			{
				return _borderWidth;
			}
			set
			{
				_borderWidth = value;
				_borderPen = null;
			}
		}

		/// <summary>
		/// Pen cache built lazily by BorderPen and cleared by both the BorderColour and BorderWidth
		/// setters.
		/// </summary>
		private Pen _borderPen;
		private Color _borderColour = Color.Transparent;

		[XmlIgnore]
		public Pen BorderPen
		{
			// Null means no border should be drawn, which happens when the width is zero or
			// negative or the colour is Transparent. Example: width 0.5 with "#000000" yields a
			// black pen 0.5 wide, and the same pen is returned until the colour or width changes.
			get
			{
				if (_borderPen != null)
					return _borderPen;
				if (_borderWidth <= 0)
					return null;
				if (_borderColour == Color.Transparent)
					return null;
				_borderPen = new Pen(_borderColour, _borderWidth);
				return _borderPen;
			}
		}

		public bool ReversePrint { get; set; }

		public string Information { get; set; }

		[XmlArrayItem("Substrate")]
		[XmlArray("Substrates")]
		public string[] Substrates { get; set; }

		public float CornerRadius { get; set; }

		/// <summary>
		/// XmlSerializer calls this constructor before applying elements, so any element missing
		/// from the file keeps these defaults, such as a 1x1 grid and manual feed on.
		/// </summary>
		public Size()
		{
			this.Section = "";
			this.LabelName = this.LabelImage = string.Empty;
			this.Width = this.Height = this.PageWidth = this.PageHeight = 0;
			this.LabelsAcross = this.LabelsDown = 1;
			this.ManualFeed = true;
			this.FirstLabelTop = this.FirstLabelLeft = this.VerticalGap = this.HorizontalGap = 0;
			this.Rotate90 = false;
			this.CornerRadius = 0f;
		}
		/// <summary>
		/// Unlike the other loaders, this records no source path, because Size has no image to
		/// resolve.
		/// </summary>
		public static Size LoadFromFile(string Filename)
		{
			MemoryStream encrypteddata = null;
			try
			{
				Size src = new Size();
				Dictionary<string, byte[]> keys = null;
				StreamReader reader = null;
				if (System.IO.Path.GetExtension(Filename).ToUpper() == ".XMLE")
				{
					encrypteddata = new MemoryStream(Misc.LoadEncryptedFile(Filename, out keys));
					reader = new StreamReader(encrypteddata);
				}
				else
					reader = new StreamReader(Filename);
				var ser = new XmlSerializer(typeof(Size));
				using (reader)
					src = ser.Deserialize(reader) as Size;
				src._fileKeys = keys;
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
		/// For .xmle the XML goes into a memory stream and is then encrypted to disk; for any other
		/// extension it is written straight to the file. Exceptions are not caught here.
		/// </summary>
		public void SaveToFile(string Filename)
		{
			Stream fs = null;
			if (System.IO.Path.GetExtension(Filename).ToUpper() == ".XMLE")
				fs = new MemoryStream();
			else
				fs = System.IO.File.Create(Filename);
			var ser = new XmlSerializer(typeof(Size));
			ser.Serialize(fs, this);
			if (System.IO.Path.GetExtension(Filename).ToUpper() != ".XMLE")
			{
				fs.Dispose();
				return;
			}
			// Only the length and the ciphertext are written, so a reload of this file gets null
			// keys.
			Misc.SaveEncryptedFile((fs as MemoryStream).ToArray(), Filename);
			fs.Dispose();
		}
		/// <summary>
		/// The pen is copied as a new Pen so each instance can dispose its own. Substrates is
		/// assigned by reference rather than cloned, so changes to its elements show in both
		/// instances.
		/// </summary>
		public Size Clone()
		{
			Size rep = new Size();
			rep._borderColour = _borderColour;
			if (_borderPen != null)
				rep._borderPen = new Pen(_borderPen.Color, _borderPen.Width);
			rep._borderWidth = _borderWidth;
			rep.AspectSetting = AspectSetting;
			// Setting BorderColour clears the pen copied above, so the clone rebuilds its pen
			// lazily from its colour and width.
			rep.BorderColour = BorderColour;
			rep.BorderOffset = BorderOffset;
			rep.FirstLabelLeft = FirstLabelLeft;
			rep.FirstLabelTop = FirstLabelTop;
			rep.Height = Height;
			rep.HorizontalGap = HorizontalGap;
			rep.Information = Information;
			rep.LabelImage = LabelImage;
			rep.LabelName = LabelName;
			rep.LabelsAcross = LabelsAcross;
			rep.LabelsDown = LabelsDown;
			rep.MediaType = MediaType;
			rep.Substrates = Substrates;
			rep.CornerRadius = CornerRadius;
			rep.ManualFeed = ManualFeed;
			rep.PageHeight = PageHeight;
			rep.PageName = PageName;
			rep.PageWidth = PageWidth;
			rep.PaperSize = PaperSize;
			rep.PrintAdditionalInformation = PrintAdditionalInformation;
			rep.PrinterSource = PrinterSource;
			rep.ReversePrint = ReversePrint;
			rep.Rotate90 = Rotate90;
			rep.Section = Section;
			rep.VerticalGap = VerticalGap;
			rep.Width = Width;
			return rep;
		}

	}
}
