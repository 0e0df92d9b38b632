/*
 * Turns machine identity into keys for licensing: GetCPUHash hashes a CPU or machine description
 * into a 32-byte key, and GetMachineKey condenses that into a four-part numeric machine key.
 * GenerateKey packs a warning-day count and an expiry day offset into one AES block keyed by that
 * machine key and spells it as a 30-character code. ValidateExpiry reverses those steps with the
 * local MachineKey. StoreKey writes an expiry record encrypted with the CPU hash, and IsRegistered
 * reads it back, so a stored file only decrypts where the identity string matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Aldevia.LabelPrint.Library.Licensing
{
    /// <summary>
    /// Define an expiry record to be used against a system
    /// </summary>
    public sealed class ExpiryInformation
    {
        /// <summary>
        /// Number of days in advance to warn the user about this
        /// </summary>
        public int WarningDays { get; set; }

        /// <summary>
        /// Date due to expire
        /// </summary>
        public DateTime ExpiryDate { get; set; }
    }

    /// <summary>
    /// Static helpers only; the sole shared state is the cached machine key.
    /// </summary>
    public class Keys
    {

        /// <summary>
        /// Filled lazily by MachineKey and kept for the life of the process.
        /// </summary>
        static private string _machineKey = null;

        public static string MachineKey
        {
            get
            {
                // GetMachineKey always returns a formatted string, so after the first call the
                // cached value is reused.
                if (string.IsNullOrWhiteSpace(_machineKey))
                    _machineKey = GetMachineKey();

                return _machineKey;
            }
        }

        private static string LicenseFilename
        {
            get
            {
                // An existing file under the "Aldevia" folder wins; otherwise the path under
                // Resources.stringLicenseCo is used, both for reading and for StoreKey creating a
                // new file.
                var new_location = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Aldevia",
                    Resources.stringApplicationTitle,
                    "license.key");
                if (File.Exists(new_location))
                    return new_location;

                return Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    Resources.stringLicenseCo,
                    Resources.stringApplicationTitle,
                    "license.key");
            }
        }

        /// <summary>
        /// Validate that a license key code is valid
        /// </summary>
        /// <param name="Code"></param>
        /// <returns>ExpiryInformation if the key is valid </returns>
        /// <exception cref="FormatException">If the string provided is not of the right format / length</exception>
        internal static ExpiryInformation ValidateExpiry(string Code)
        {
            // 26 code characters plus four dashes, matching what GenerateKey emits.
            if (Code.Length != 30)
                throw new FormatException("Invalid Length");

            byte[] b;
            var ept = new byte[16];
            byte[] plain_data;
            var key = new byte[] 
            {
                0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F,
                0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17,
                0x18, 0x19, 0x1A, 0x1B, 0x1C, 0x1D, 0x1E, 0x1F
            };
            // The cipher key is seeded from this machine's key, so a code made for another machine
            // key decrypts to garbage.
            var sd = MachineKey.Split("-".ToCharArray());
            var enc_data = Code.Replace("-", "");
            int x;

            // Each segment is 0 to 65535 and fills two key bytes, high byte first; for example
            // "00258" gives 0x01, 0x02.
            x = int.Parse(sd[0]);
            key[0] = (byte)((x >> 8) & 0xFF);
            key[1] = (byte)((x) & 0xFF);
            x = int.Parse(sd[1]);
            key[2] = (byte)((x >> 8) & 0xFF);
            key[3] = (byte)((x) & 0xFF);
            x = int.Parse(sd[2]);
            key[4] = (byte)((x >> 8) & 0xFF);
            key[5] = (byte)((x) & 0xFF);
            x = int.Parse(sd[3]);
            key[6] = (byte)((x >> 8) & 0xFF);
            key[7] = (byte)((x) & 0xFF);
            ulong total=0;

            // Characters 25 down to 13 are read so that character 25 becomes the most significant
            // 5 bits, undoing GenerateKey's low-bits-first output for the second 8 bytes.
            for (var i = 25; i > 12; i--)
            {
                total <<= 5;
                // Letters map to 0 to 25 and digits to 26 to 31, the inverse of GenerateKey's
                // alphabet.
                if (enc_data[i] >= 'A')
                    total += (ulong)( enc_data[i] - 'A');
                else
                    total += (ulong)(enc_data[i] - '0' + 26);
            }


            // Mirrors BitConverter.ToUInt64 in GenerateKey, so the bytes come back in the same
            // order into ept[8..15].
            b = BitConverter.GetBytes(total);
            for (var i = 8; i < 16; i++)
            {
                ept[i] = b[i - 8];
            }
            total = 0;
            // The same rebuild for characters 12 down to 0, giving ept[0..7].
            for (var i = 12; i >= 0; i--)
            {
                total <<= 5;
                if (enc_data[i] >= 'A')
                    total += (ulong)(enc_data[i] - 'A');
                else
                    total += (ulong)(enc_data[i] - '0' + 26);
            }
            b = BitConverter.GetBytes(total);
            for (var i = 0; i < 8; i++)
            {
                ept[i] =  b[i] ;
            }

            try
            {
                var crp = Aes.Create();

                crp.Mode = CipherMode.ECB;
                crp.Padding = PaddingMode.PKCS7;
                crp.KeySize = 256;
                crp.BlockSize = 128;
                crp.Key = key;

                var d = crp.CreateDecryptor();

                // PKCS7 padding is stripped here; a wrong machine key or an altered code usually
                // fails the padding check and ends up in the catch below.
                plain_data = d.TransformFinalBlock(ept, 0, 16);

            }
            catch
            {
                // Any cipher failure is reported as one InvalidOperationException, hiding the
                // cause.
                throw new InvalidOperationException("Unable to validate key");
            }

            ExpiryInformation info = new ExpiryInformation();
            // Warning days are split across bytes 5 (high) and 0 (low); for example Days 14 was
            // stored as pd[0]=14, pd[5]=0.
            info.WarningDays = ((plain_data[5]) << 8) + plain_data[0];

            // Bytes 1 to 4 hold the day offset little-endian; 300 days arrives as 0x2C, 0x01, 0, 0
            // and is added to the fixed base date.
            info.ExpiryDate = (new DateTime(2011, 05, 01)).AddDays(((plain_data[4] << 24) + (plain_data[3] << 16) + (plain_data[2] << 8) + (plain_data[1])));

            // Only dates are compared, so a key whose expiry is today still passes.
            if (info.ExpiryDate.Date < DateTime.Now.Date)
                throw new Exception( string.Format("Key expired: {0:dd-MMM-yyyy}", info.ExpiryDate ));

            return info;
        }

        /// <summary>
        /// Save an expiry to disk with encryption based on the CPU Id
        /// </summary>
        /// <param name="exp"></param>
        internal static void StoreKey(ExpiryInformation exp)
        {
            // LicenseFilename is read twice here; with no file at the first location both reads
            // yield the fallback path.
            var LicenseDIrectory = Path.GetDirectoryName(LicenseFilename);

            if (!Directory.Exists(LicenseDIrectory))
                Directory.CreateDirectory(LicenseDIrectory);

            // File.Create overwrites any existing license file.
            using (var blob = File.Create(LicenseFilename))
            {
                var write_data = new BinaryWriter(blob);
                var plain_data = new List<byte>();
                var key = GetCPUHash();

                // 8 bytes of date plus 4 bytes of warning days give 12 bytes, which PKCS7 pads to
                // one 16-byte block.
                plain_data.AddRange(BitConverter.GetBytes(exp.ExpiryDate.Date.ToBinary()));
                plain_data.AddRange(BitConverter.GetBytes(exp.WarningDays));

                var crp = Aes.Create();

                crp.Mode = CipherMode.ECB;
                crp.Padding = PaddingMode.PKCS7;
                crp.KeySize = 256;
                crp.BlockSize = 128;
                crp.Key = key;

                var e = crp.CreateEncryptor();

                var enc = e.TransformFinalBlock(plain_data.ToArray(), 0, plain_data.Count());
                
                write_data.Write(enc);
            }
        }

        /// <summary>
        /// Load a key from disk and decrypt it against the current machine ID
        /// </summary>
        /// <returns>Expiry information; throws if the key could not be read or decrypted</returns>
        internal static ExpiryInformation IsRegistered()
        {
            byte[] key_data;
            byte[] plain_data;
            byte[] key;
            ExpiryInformation e = new ExpiryInformation();

            try
            {
                // A missing file and a failure to build the CPU hash are both turned into
                // KeyNotFoundException below.
                key_data = File.ReadAllBytes(LicenseFilename);
                key = GetCPUHash();
            }
            catch
            {
                throw new System.Collections.Generic.KeyNotFoundException();
            }

            try
            {
                var crp = Aes.Create();

                crp.Mode = CipherMode.ECB;
                crp.Padding = PaddingMode.PKCS7;
                crp.KeySize = 256;
                crp.BlockSize = 128;
                crp.Key = key;

                var d = crp.CreateDecryptor();

                // A file written on a machine with a different identity string fails here and
                // surfaces as a bare Exception.
                plain_data = d.TransformFinalBlock(key_data, 0, key_data.Length);
            }
            catch
            {
                throw new Exception();
            }

            // Offsets 0 and 8 match the layout written by StoreKey.
            e.ExpiryDate = DateTime.FromBinary(BitConverter.ToInt64(plain_data, 0));
            e.WarningDays = BitConverter.ToInt32(plain_data, 8);

            return e;
        }

        /// <summary>
        /// Get a hash of the CPU information as a unique identifier for security
        /// </summary>
        /// <returns></returns>
        private static byte[] GetCPUHash()
        {
            // The identity string is the only input to the key, so any change to its format
            // changes every stored key.
            var ident = "";
            try
            {
                var ak = WMI_Processor_Information.GetCpuId();
                // Without a CPU id the description falls back to machine name, OS bitness and
                // processor count.
                if (string.IsNullOrWhiteSpace(ak))
                {
                    ident = string.Format("MachineName: '{0}', Is64Bit: {1}, Processors: {2}",
                        Environment.MachineName,
                        Environment.Is64BitOperatingSystem,
                        Environment.ProcessorCount);
                }
                else
                {
                    // GetCpuId is called again here rather than reusing ak.
                    ident = string.Format("CPU: '{0}'; Manufacturer: '{1}'",
                        WMI_Processor_Information.GetCpuId(),
                        WMI_Processor_Information.GetCpuManufacturer());
                }
            }
            catch
            {
                // If the WMI calls throw, a shorter description without processor count is used,
                // giving a different key from the branch above.
                ident = string.Format("MachineName: '{0}', Is64Bit: {1}",
                        Environment.MachineName,
                        Environment.Is64BitOperatingSystem);
            }

            var sha = SHA512.Create();
            var shb = SHA256.Create();
            // SHA-512 of the ASCII identity is hashed again with SHA-256, yielding the 32 bytes an
            // AES-256 key needs.
            var ha = sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(ident));
            var hb = shb.ComputeHash(ha);
            return hb;
        }

        /// <summary>
        /// Get a key based on a hash of the ascii encoding of the upper case machine name
        /// </summary>
        /// <param name="MachineName"></param>
        /// <returns></returns>
        public static byte[] GetMachineEncryptionKey(string MachineName)
        {
            // Upper-casing makes the result independent of the machine name's letter case.
            var machineName = MachineName.ToUpper();
            var sha = SHA256.Create();
            var hb = sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(machineName ));
            return hb;
        }

        /// <summary>
        /// Get the machine specific key code
        /// </summary>
        /// <returns></returns>
        private static string GetMachineKey()
        {
            // A MAC of the CPU hash under a fixed key; only its first 8 bytes are used.
            var mac = new MACTripleDES();

            mac.Key = new byte[]{
                0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 
                0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10,
                0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18};

            var hash = mac.ComputeHash( GetCPUHash());

            // Each pair of bytes becomes one 0 to 65535 value padded to five digits; hash bytes
            // 0x01, 0x02 give "00258".
            return string.Format("{0:00000}-{1:00000}-{2:00000}-{3:00000}",
                (int)( hash[0]<<8) + hash[1],
                (int)(hash[2] << 8) + hash[3],
                (int)(hash[4] << 8) + hash[5],
                (int)(hash[6] << 8) + hash[7] );
        }

        /// <summary>
        /// Generate a new registration key for a given machine
        /// </summary>
        /// <param name="MachineKey">Machine key code in the form 00000-00000-00000-00000</param>
        /// <param name="Expiry">Date of expiry or never</param>
        /// <param name="Days">Date of warning or 0 for never</param>
        /// <returns>Code for use in the system</returns>
        public static string GenerateKey(string MachineKey, DateTime Expiry, int Days)
        {
            // Expects four dash-separated decimal parts as produced by GetMachineKey; anything
            // else fails in int.Parse or indexing.
            var md = MachineKey.Split("-".ToCharArray());

            // Whole days from the fixed base date, the same base ValidateExpiry adds back.
            var expDays = (int)(Expiry.Date - new DateTime(2011, 05, 01)).Days;
            
            var key = new byte[]{
                0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F,
                0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17,
                0x18, 0x19, 0x1A, 0x1B, 0x1C, 0x1D, 0x1E, 0x1F};
            int x;

            x = int.Parse(md[0]);
            key[0] = (byte)((x >> 8) & 0xFF);
            key[1] = (byte)((x) & 0xFF);
            x = int.Parse(md[1]);
            key[2] = (byte)((x >> 8) & 0xFF);
            key[3] = (byte)((x) & 0xFF);
            x = int.Parse(md[2]);
            key[4] = (byte)((x >> 8) & 0xFF);
            key[5] = (byte)((x) & 0xFF);
            x = int.Parse(md[3]);
            key[6] = (byte)((x >> 8) & 0xFF);
            key[7] = (byte)((x) & 0xFF);

            var crp = Aes.Create();

            crp.Mode = CipherMode.ECB;
            crp.Padding = PaddingMode.PKCS7;
            crp.KeySize = 256;
            crp.BlockSize = 128;
            crp.Key = key;

            var e = crp.CreateEncryptor();

            var pd = new byte[6];

            // Only the low 16 bits of Days survive, split across pd[0] and pd[5]; the day offset
            // fills pd[1] to pd[4] little-endian.
            pd[0] = (byte)(Days & 0xFF);
            pd[1] = (byte)(expDays & 0xFF);
            pd[2] = (byte)((expDays >> 8) & 0xFF);
            pd[3] = (byte)((expDays >> 16) & 0xFF);
            pd[4] = (byte)((expDays >> 24) & 0xFF);
            pd[5] = (byte)((Days >> 8) & 0xFF);

            // Six bytes plus PKCS7 padding produce exactly one 16-byte block.
            var enc = e.TransformFinalBlock(pd, 0, pd.Length);

            // Each 8-byte half is written as 13 five-bit characters, lowest bits first; 13 times 5
            // is 65, so the last character of each half carries at most 4 bits.
            ulong work = BitConverter.ToUInt64(enc, 0);

            var result = new StringBuilder();
            int i = 0;
            for (var j = 0; j < 13; j++)
            {
                int y = (int)(work & 0x1F);
                work >>= 5;
                char z = (char)('A' + y);
                if (y > 25)
                    z = (char)('0' + (y - 26));
                result.Append(z);
                i++;
                // i is not reset between the two loops, so dashes fall after every sixth character
                // across both halves, giving XXXXXX-XXXXXX-XXXXXX-XXXXXX-XX.
                if (i == 6)
                {
                    result.Append("-");
                    i = 0;
                }
            }

            work = BitConverter.ToUInt64(enc, 8 );
            for (var j = 0; j < 13; j++)
            {
                int y = (int)(work & 0x1F);
                work >>= 5;
                char z = (char)('A' + y);
                if (y > 25)
                    z = (char)('0' + (y - 26));
                result.Append(z);
                i++;
                if (i == 6)
                {
                    result.Append("-");
                    i = 0;
                }
            }
            // 26 characters plus 4 dashes make the 30 that ValidateExpiry requires.
            return result.ToString();
        }
    }
}
