// Stand-in for WMI (System.Management), which Mono off Windows does not implement: its
// ManagementObjectSearcher.Get() throws NotImplementedException. Only the members that
// Program.GetSerial calls are here. It describes this machine as one disk drive with one
// partition holding one logical disk "C:", whose volume serial number is the first 8 hex digits
// of /etc/machine-id in upper case. Without that file the partition holds no logical disk.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string className;

        public ManagementObjectSearcher(string queryString)
        {
            // "SELECT * FROM Win32_DiskDrive" asks for the objects of class Win32_DiskDrive.
            className = queryString.Substring(queryString.LastIndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
        }

        public IEnumerable<ManagementObject> Get()
        {
            return ManagementObject.Machine().FindAll(o => o.ClassName == className);
        }
    }

    public class ManagementObject
    {
        private const string MachineIdFile = "/etc/machine-id";

        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        private readonly List<ManagementObject> related = new List<ManagementObject>();

        private ManagementObject(string className)
        {
            ClassName = className;
        }

        internal string ClassName { get; }

        public object this[string propertyName] => properties[propertyName];

        public IEnumerable<ManagementObject> GetRelated(string relatedClass)
        {
            return related.FindAll(o => o.ClassName == relatedClass);
        }

        internal static List<ManagementObject> Machine()
        {
            ManagementObject drive = new ManagementObject("Win32_DiskDrive");
            ManagementObject partition = new ManagementObject("Win32_DiskPartition");
            drive.related.Add(partition);

            if (File.Exists(MachineIdFile))
            {
                ManagementObject volume = new ManagementObject("Win32_LogicalDisk");
                volume.properties["Name"] = "C:";
                volume.properties["VolumeSerialNumber"] = File.ReadAllText(MachineIdFile).Substring(0, 8).ToUpperInvariant();
                partition.related.Add(volume);
            }

            return new List<ManagementObject> { drive };
        }
    }
}
