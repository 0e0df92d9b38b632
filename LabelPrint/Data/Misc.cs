/*
 * Provides AES routines (CBC mode, PKCS7 padding) for the .xmle container that the data loaders
 * read, along with helpers that decode base64 update payloads and delete a directory tree. The
 * container holds a 32-bit length and that many ciphertext bytes, optionally followed by records
 * that each pair a file name with a key. SaveEncryptedFile writes only the first part, while
 * LoadEncryptedFile reads both. Each routine sets up its own cipher, so the key, IV, mode and
 * padding used for writing and for reading must match.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Aldevia.LabelPrint.Data
{
	public class Misc
	{
		/// <summary>
		/// Decrypts a raw ciphertext buffer that has no length prefix. The ciphertext is written
		/// through a decrypting CryptoStream into memory; BinaryWriter.Write(byte[]) adds no prefix
		/// of its own. A wrong key or damaged data throws CryptographicException.
		/// </summary>
		public static byte[] LoadEncryptedData(byte[] Data)
		{
			byte[] fileContents = null;
			byte[] keyBytes = new byte[32]; // placeholder for the 256-bit update data key
			byte[] vectorBytes = new byte[] { 0x19, 0xd3, 0xf4, 0x9c, 0xf5, 0xf1, 0xa3, 0xfd, 0x52,
				0xe9, 0xd7, 0xf0, 0x48, 0x61, 0xdd, 0x19, };

			using (var rijAlgorithm = new AesManaged())
			{
				rijAlgorithm.Mode = CipherMode.CBC;
				rijAlgorithm.Key = keyBytes;
				rijAlgorithm.IV = vectorBytes;
				rijAlgorithm.Padding = PaddingMode.PKCS7;


				ICryptoTransform decryptor = rijAlgorithm.CreateDecryptor(rijAlgorithm.Key, rijAlgorithm.IV);
				using (var ms = new MemoryStream())
				{
					using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write))
					{
						using (var writer = new BinaryWriter(cs))
						{
							writer.Write(Data);
						}
					}
					// ToArray must run after the CryptoStream is disposed, because disposal
					// flushes the final block and strips the padding; MemoryStream.ToArray still
					// works after the stream is closed.
					fileContents = ms.ToArray();
				}
			}
			return fileContents;
		}

		internal static byte[] LoadEncryptedFile(string Filename, out System.Collections.Generic.Dictionary<string, byte[]> Keys)
		{
			byte[] fileContents = null;
			byte[] keyBytes = new byte[32]; // placeholder for the 256-bit data file key
			byte[] vectorBytes = new byte[] { 0x19, 0xd3, 0xf4, 0x9c, 0xf5, 0xf1, 0xa3, 0xfd, 0x52,
				0xe9, 0xd7, 0xf0, 0x48, 0x61, 0xdd, 0x19, };
			// Keys stays null when no key records follow the payload.
			Keys = null;
			using (var fileRead = File.OpenRead(Filename))
			{
				using (var reader = new BinaryReader(fileRead))
				{
					// Reads the little-endian Int32 length that SaveEncryptedFile writes in front
					// of the ciphertext.
					var length = reader.ReadInt32();
					var data = reader.ReadBytes(length);
					using (var rijAlgorithm = new AesManaged())
					{
						rijAlgorithm.Mode = CipherMode.CBC;
						rijAlgorithm.Key = keyBytes;
						rijAlgorithm.IV = vectorBytes;
						rijAlgorithm.Padding = PaddingMode.PKCS7;


						ICryptoTransform decryptor = rijAlgorithm.CreateDecryptor(rijAlgorithm.Key, rijAlgorithm.IV);
						using (var ms = new MemoryStream())
						{
							using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Write))
							{
								using (var writer = new BinaryWriter(cs))
								{
									writer.Write(data);
								}
							}
							fileContents = ms.ToArray();
						}
					}

					// PeekChar returns -1 at end of stream. Each record holds an Int32 that is
					// read and then overwritten, a BinaryReader string with a 7-bit encoded length
					// prefix, an Int32 key length and then the key bytes.
					while (reader.PeekChar() >= 0)
					{
						length = reader.ReadInt32();
						var fileName = reader.ReadString();
						length = reader.ReadInt32();
						var dataKey = reader.ReadBytes(length);
						if (Keys == null)
							Keys = new System.Collections.Generic.Dictionary<string, byte[]>();
						// Dictionary.Add throws on a repeated file name, which aborts the whole
						// load.
						Keys.Add(fileName, dataKey);
					}
				}
			}

			return fileContents;
		}

		/// <summary>
		/// Overwrites outputFilename with the length and the ciphertext only; no key records are
		/// written, so reloading the file yields null keys.
		/// </summary>
		internal static void SaveEncryptedFile(byte[] fileData, string outputFilename)
		{
			byte[] keyBytes = new byte[32]; // placeholder for the 256-bit data file key
			byte[] vectorBytes = new byte[] { 0x19, 0xd3, 0xf4, 0x9c, 0xf5, 0xf1, 0xa3, 0xfd, 0x52,
				0xe9, 0xd7, 0xf0, 0x48, 0x61, 0xdd, 0x19, };

			using (var rijAlgorithm = new AesManaged())
			{
				rijAlgorithm.Mode = CipherMode.CBC;
				rijAlgorithm.Key = keyBytes;
				rijAlgorithm.IV = vectorBytes;
				rijAlgorithm.Padding = PaddingMode.PKCS7;

				using (var ms = new MemoryStream())
				{
					ICryptoTransform encryptor = rijAlgorithm.CreateEncryptor(rijAlgorithm.Key, rijAlgorithm.IV);
					using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
					{
						using (var writer = new BinaryWriter(cs))
						{
							writer.Write(fileData);
						}
					}
					{
						// Example: 100 bytes of XML pad to 112 bytes of ciphertext (the next
						// multiple of 16), and the file holds 4 + 112 = 116 bytes.
						var encryptedBytes = ms.ToArray();
						using (var fs = File.Create(outputFilename))
						{
							using (var fileW = new BinaryWriter(fs))
							{
								fileW.Write(encryptedBytes.Length);
								fileW.Write(encryptedBytes);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Works depth first and deletes files one at a time, ignoring failures. Directory.Delete
		/// is not recursive, so it silently leaves the folder in place if anything inside could not
		/// be removed. A missing directory makes GetFiles throw, and that exception is not caught.
		/// </summary>
		public static void RemoveDirectory(string directory)
		{
			var files = Directory.GetFiles(directory);
			foreach (var file in files)
				try
				{
					File.Delete(file);
				}
				catch { }
			var subfolders = Directory.GetDirectories(directory);
			foreach (var folder in subfolders)
				RemoveDirectory(folder);
			try
			{
				Directory.Delete(directory);
			}
			catch { }
		}

		/// <summary>
		/// Treats Data as ASCII base64 text, decodes it and decrypts the result. Any failure, such
		/// as bad base64 or bad padding, returns null, so callers must check for null.
		/// </summary>
		public static byte[] DecodeUpdateData(byte[] Data)
		{
			try
			{
				string zipString = System.Text.Encoding.ASCII.GetString(Data);
				byte[] zipArray = Convert.FromBase64String(zipString);
				zipString = null;
				System.Threading.Thread.Sleep(0);
				return Misc.LoadEncryptedData(zipArray);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
