// 替身（stand-in）：代替 .NET Framework 的 System.Management（WMI），Mono 下没有 WMI，见 ManagementObject.cs
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : List<ManagementObject>
    {
    }
}
