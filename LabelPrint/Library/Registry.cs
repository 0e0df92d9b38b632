/*
 * Static helpers that read and write values under the current user's registry hive. Each method
 * first resolves a key path, falling back to a default application path when the key is blank. The
 * typed getters return null when the key or value is missing or cannot be read. The setters create
 * the key when it does not exist. Security exceptions are passed on to the caller, while any other
 * failure either returns null or ends the setter without writing.
 */
using System;
using System.IO;

using System.Security;
using Microsoft.Win32;

namespace Aldevia.LabelPrint.Library
{
    public class Registry
    {
        public const string DEFAULT_KEY = "";
        #region Get Registry Values Methods
        /// <summary>
        /// Returns the value converted to text with ToString, or null when the key or value is
        /// missing or reading fails.
        /// </summary>
        public static string GetStringValue(string Key, string Name)
        {
            RegistryKey rk = null;
            // A blank Key falls back to the default registry path followed by the application
            // title.
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            // Name may hold a subkey path. Combining it with the key and then splitting off the
            // last segment lets it reach nested keys. For example, Key "Software\App" with Name
            // "Window\Width" opens "Software\App\Window" and reads "Width".
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                // The key is opened read-only. If it is missing, rk is null and the next call
                // throws, so the general catch returns null.
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey);
                object objValue = rk.GetValue(Name);
                if (objValue == null) return null;
                return objValue.ToString();
            }
            catch (SecurityException secEx)
            {
                // Security exceptions are thrown again so the caller sees permission problems
                // instead of a silent null.
                throw secEx;
            }
            catch
            {
                return null;
            }
            finally
            {
                // The key handle is released on every path, including early returns.
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Reads the decimal that SetDecimalValue stores as a string. The result is null when the
        /// value is missing or cannot be parsed.
        /// </summary>
        public static decimal? GetDecimalValue(string Key, string Name)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey);
                object objValue = rk.GetValue(Name);
                if (objValue == null) return null;
                decimal decimalValue = 0;
                // TryParse uses the current culture, as does the ToString in SetDecimalValue. A
                // value written as "1,5" under one culture may therefore fail to parse, or parse
                // differently, under another.
                if (decimal.TryParse(objValue.ToString(), out decimalValue))
                {
                    return decimalValue;
                }
                else
                {
                    return null;
                }
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Reads a DWORD flag. Exactly 1 gives true and any other integer gives false. A value that
        /// is not stored as an integer fails the cast and yields null.
        /// </summary>
        public static bool? GetBooleanValue(string Key, string Name)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey);
                object objValue = rk.GetValue(Name);
                if (objValue == null) return null;

                return (((int)objValue) == 1);
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Decodes the binary layout written by SetIntArrayValue: a 32-bit count followed by that
        /// many 32-bit integers. A zero-length blob or a zero count returns null, never an empty
        /// array.
        /// </summary>
        public static int[] GetIntArray(string Key, string Name)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey);
                object objValue = rk.GetValue(Name);
                if (objValue == null) return null;

                // A value of another registry kind fails this cast and falls into the general
                // catch, which returns null.
                byte[] source = (byte[])objValue;
                if (source.Length == 0) return null;
                using (MemoryStream memoryStream = new MemoryStream(source))
                {
                    using (BinaryReader binaryReader = new BinaryReader(memoryStream))
                    {
                        // With too few bytes for the stated count, ReadInt32 throws at the end of
                        // the stream, so truncated data also returns null. A negative count fails
                        // at the array allocation and returns null the same way.
                        int length = binaryReader.ReadInt32();
                        if (length == 0) return null;
                        int[] iValues = new int[length];
                        for (int i = 0; i < length; i++)
                        {
                            iValues[i] = binaryReader.ReadInt32();
                        }

                        return iValues;
                    }
                }
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }
        #endregion

        #region Set Registry Values Methods
        /// <summary>
        /// Stores text as a REG_SZ value and creates the key when it is absent. Failures other than
        /// security ones are swallowed, so the caller gets no sign that nothing was written.
        /// </summary>
        public static void SetStringValue(string Key, string Name, string Value)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                // The key is opened writable because SetValue requires write access.
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey, true);
                if (rk == null)
                {
                    // CreateKey returns null when creation fails. SetValue then throws, and the
                    // general catch ends the method quietly.
                    rk = CreateKey(LocalKey);
                }

                rk.SetValue(Name, Value, Microsoft.Win32.RegistryValueKind.String);
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Stores the decimal as culture-formatted text, which GetDecimalValue parses back.
        /// </summary>
        public static void SetDecimalValue(string Key, string Name, Decimal Value)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey, true);
                if (rk == null)
                {
                    rk = CreateKey(LocalKey);
                }

                rk.SetValue(Name, Value.ToString(), Microsoft.Win32.RegistryValueKind.String);
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// SetValue with DWord kind converts the bool to 1 or 0, which matches the test of exactly
        /// 1 in GetBooleanValue.
        /// </summary>
        public static void SetBooleanValue(string Key, string Name, bool Value)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey, true);
                if (rk == null)
                {
                    rk = CreateKey(LocalKey);
                }

                rk.SetValue(Name, Value, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Stores the array as binary. For example, {5, 7} becomes 12 bytes: the count 2, then 5,
        /// then 7, each a little-endian 32-bit integer.
        /// </summary>
        public static void SetIntArrayValue(string Key, string Name, int[] Value)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = Path.Combine(LocalKey, Name);
            Name = Path.GetFileName(LocalKey);
            LocalKey = Path.GetDirectoryName(LocalKey);

            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey, true);
                if (rk == null)
                {
                    rk = CreateKey(LocalKey);
                }

                // Null and empty arrays are stored as a zero-length blob, which GetIntArray reads
                // back as null.
                if (Value == null || Value.Length == 0)
                {
                    rk.SetValue(Name, new byte[0], Microsoft.Win32.RegistryValueKind.Binary);
                }
                else
                {
                    using (MemoryStream outStream = new MemoryStream())
                    {
                        using (BinaryWriter writer = new BinaryWriter(outStream))
                        {
                            writer.Write(Value.Length);
                            for (int i = 0; i < Value.Length; i++)
                            {
                                writer.Write(Value[i]);
                            }

                            // GetBuffer can return more bytes than were written, so only the first
                            // Length bytes are copied.
                            byte[] bytes = new byte[outStream.Length];
                            Array.Copy(outStream.GetBuffer(), bytes, outStream.Length);

                            rk.SetValue(Name, bytes, Microsoft.Win32.RegistryValueKind.Binary);
                        }
                    }
                }
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Creates or opens the key writable, including any missing parent keys. It returns null
        /// instead of throwing, so callers must cope with a null key.
        /// </summary>
        private static RegistryKey CreateKey(string Key)
        {
            try
            {
                string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
                return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(LocalKey);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Get and Delete Keys and Values Values
        /// <summary>
        /// Lists the value names held directly in the subkey Name. Unlike the typed getters, Name
        /// is appended whole here rather than split into key and value.
        /// </summary>
        public static string[] GetValues(string Key, string Name)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            // The result is null when the subkey is missing, because rk is null and the catch
            // returns null.
            LocalKey = string.Format(@"{0}\{1}", LocalKey, Name);
            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey);
                return rk.GetValueNames();
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Lists the immediate child key names of the subkey Name, or returns null when that subkey
        /// cannot be opened.
        /// </summary>
        public static string[] GetKeys(string Key, string Name)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = string.Format(@"{0}\{1}", LocalKey, Name);
            try
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey);
                return rk.GetSubKeyNames();
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }

        /// <summary>
        /// Deletes the subkey Name and everything beneath it.
        /// </summary>
        public static void DeleteKey(string Key, string Name)
        {
            RegistryKey rk = null;
            string LocalKey = string.IsNullOrWhiteSpace(Key) ? string.Format(@"{0}\{1}", Resources.stringRegistryDefaultPath, Resources.stringApplicationTitle) : Key;
            LocalKey = string.Format(@"{0}\{1}", LocalKey, Name);
            try
            {
                // The path is split at its last backslash into the parent path and the key to
                // remove. For example, "Software\App\Jobs\Old" becomes parent "Software\App\Jobs"
                // and key "Old". Trim removes any stray separators at either end.
                string KeyName = LocalKey.Substring(LocalKey.LastIndexOf('\\')).Trim(new char[] { '\\' });
                LocalKey = LocalKey.Substring(0, LocalKey.LastIndexOf('\\')).Trim(new char[] { '\\' });

                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(LocalKey, true);

                // Passing false means a missing subkey is not an error, so deleting twice has no
                // effect.
                rk.DeleteSubKeyTree(KeyName, false);
            }
            catch (SecurityException secEx)
            {
                throw secEx;
            }
            catch
            {
                return;
            }
            finally
            {
                if (rk != null) rk.Close();
            }
        }
        #endregion
    }
}
