using System.Management;

namespace Aldevia.LabelPrint.Library.Licensing
{
    /// <summary>
    /// Reads the processor's id and maker from WMI (Win32_Processor). Where WMI is not there the
    /// calls throw or answer null, and Keys falls back to the machine name.
    /// </summary>
    public static class WMI_Processor_Information
    {
        public static string GetCpuId()
        {
            return GetProcessorValue("ProcessorId");
        }

        public static string GetCpuManufacturer()
        {
            return GetProcessorValue("Manufacturer");
        }

        private static string GetProcessorValue(string Property)
        {
            using (var searcher = new ManagementObjectSearcher("SELECT " + Property + " FROM Win32_Processor"))
            {
                foreach (ManagementObject processor in searcher.Get())
                {
                    object value = processor[Property];
                    if (value != null)
                        return value.ToString();
                }
            }
            return null;
        }
    }
}
