// 替身（stand-in）：代替 .NET Framework 的 System.Management（WMI），Mono 下没有 WMI，见 ManagementObject.cs
namespace System.Management
{
    public class ManagementClass : ManagementObject
    {
        public ManagementClass(string path) : base(path)
        {
        }

        //本机只有一个实例；不认识的类没有实例
        public ManagementObjectCollection GetInstances()
        {
            // At most one instance here; WMI returns every instance.
            ManagementObjectCollection instances = new ManagementObjectCollection();
            ManagementObject instance = new ManagementObject(ClassName);
            instance.Get();
            if (instance.Properties.Count > 0)
            {
                instances.Add(instance);
            }
            return instances;
        }
    }
}
