// Stand-in for Windows' WMI class System.Management.ManagementObject: Mono's Get() throws
// NotImplementedException. It answers only what Form1.getFreeSpace asks, the FreeSpace of
// win32_logicaldisk.deviceid='X:', read from the drive that X names ('/' is the root file system).
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private string m_path;
        private DriveInfo m_drive;

        public ManagementObject(string path)
        {
            m_path = path;
        }

        public void Get()
        {
            // the device id stands between the first quote and the last colon
            int start = m_path.IndexOf('\'') + 1;
            m_drive = new DriveInfo(m_path.Substring(start, m_path.LastIndexOf(':') - start));
        }

        public object this[string propertyName]
        {
            get
            {
                if (propertyName != "FreeSpace")
                {
                    throw new NotSupportedException(propertyName);
                }
                // WMI gives the free bytes of the disk, quotas left aside, as an unsigned long
                return (ulong)m_drive.TotalFreeSpace;
            }
        }
    }
}
