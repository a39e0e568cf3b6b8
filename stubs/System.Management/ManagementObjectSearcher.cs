// 替身（stand-in）：代替 .NET Framework 的 System.Management（WMI），Mono 下没有 WMI，见 ManagementObject.cs
namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private ObjectQuery query;

        /// <summary>
        /// The scope argument is ignored in this stub, unlike System.Management, which runs the
        /// query against the given scope.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        //只认 "SELECT * FROM 类名"
        public ManagementObjectCollection Get()
        {
            string text = query.QueryString;
            int from = text.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
            return new ManagementClass(text.Substring(from + 6).Trim()).GetInstances();
        }
    }
}
