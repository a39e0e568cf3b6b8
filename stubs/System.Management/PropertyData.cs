// 替身（stand-in）：代替 .NET Framework 的 System.Management（WMI），Mono 下没有 WMI，见 ManagementObject.cs
namespace System.Management
{
    public class PropertyData
    {
        public string Name;
        public object Value;
    }
}
