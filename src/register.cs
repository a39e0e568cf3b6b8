/*
 * Ties the program to one machine and limits how often it runs. A machine code joins the CPU id,
 * the C: volume serial, a counter and five characters read after the OS InstallDate text, gathered
 * through WMI, the registry and the file system. KGRegistry decrypts a DES code, rebuilds it from
 * this machine and, on a match, records a numbered subkey under HKLM\SOFTWARE plus an
 * AES-encrypted counter file in the system folder. isRegistried looks for a matching subkey whose
 * use count R is below the limit and equals the file's counter. close() then increments both, so
 * it needs a successful isRegistried first.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.IO;

namespace SunStudio
{


    public class register
    {
        private string DiskVolumeSerialNumber;
        private string CPUSerialNumber;
        private string SystemInstallTime;
        /// <summary>
        /// The use limit: isRegistried accepts a subkey only while its R value is below this. The
        /// default constructor sets 20.
        /// </summary>
        private int count;
        public string MachineSerialNumber;
        public string HashString;

        /// <summary>
        /// The subkey name and counter file path found by a successful isRegistried. close() reads
        /// both, and its catch swallows the error when they are unset.
        /// </summary>
        private string foundKeyString;
        private string filePath;

        private string RegistryKeyName;

        //临时数据
        public string temppstring;

        /// <summary>
        /// Sets the use limit and key name explicitly, leaving filePath unset until isRegistried
        /// succeeds.
        /// </summary>
        public register(int useLimitCount,string registryKeyName)
        {
            this.DiskVolumeSerialNumber = null;
            this.CPUSerialNumber = null;
            this.MachineSerialNumber = null;
            this.HashString = null;
            this.SystemInstallTime = null;
            this.count = useLimitCount;
            this.RegistryKeyName = registryKeyName;
            this.foundKeyString = null;
            this.temppstring = "789";
        }

        /// <summary>
        /// Default setup with use limit 20 and key name KGRegister.
        /// </summary>
        public register()
        {
            this.DiskVolumeSerialNumber = null;
            this.CPUSerialNumber = null;
            this.MachineSerialNumber = null;
            this.HashString = null;
            this.SystemInstallTime = null;
            this.count = 20;
            this.RegistryKeyName = "KGRegister";
        }

        /// <summary>
        /// Reads the VolumeSerialNumber of logical disk C: through WMI and caches it in
        /// DiskVolumeSerialNumber.
        /// </summary>
        private string GetDiskVolumeSerialNumber()
        {

            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            disk.Get();
            DiskVolumeSerialNumber = disk.GetPropertyValue("VolumeSerialNumber").ToString();
            return DiskVolumeSerialNumber;
        }

        private string GetCPUSerialNumber()
        {
            string cpuInfo = null;
            //获取CPU序列号代码
            //CPU 序列号只有在BIOS 或操作系统开启此功能才能读取到
            ManagementClass mc = new ManagementClass("win32_Processor");
            // Only the first processor's ProcessorId is used. With no instances the result stays
            // null, which concatenates as empty text.
            foreach (ManagementObject mo in mc.GetInstances())
            {
                cpuInfo = mo.Properties["Processorid"].Value.ToString();
                break;
            }
            CPUSerialNumber = cpuInfo;
            return CPUSerialNumber;
        }

        /// <summary>
        /// Finds the counter part of the machine code. Starting at the number of subkeys under the
        /// app key, it tests files named by that number in the system folder and returns one more
        /// than the first number with no such file. Example: 2 subkeys and no file named 2 give 3.
        /// With no app key and no file named 0, it returns 0.
        /// </summary>
        private string GetRegistryCount()
        {
            bool foundInt = false;
            string rCount = null;
            string sysPath = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\";
            RegistryKey local = Registry.LocalMachine;
            RegistryKey lOpenSubKey = local.OpenSubKey("SOFTWARE", false);
            RegistryKey lOpenSubKey2 = lOpenSubKey.OpenSubKey(this.RegistryKeyName, false);
            if (lOpenSubKey2 == null)
            {
                rCount = Convert.ToString(0);
                //判断是否存在注册文件，若存在，则认为被人删除了注册表信息
                if (!File.Exists(sysPath + rCount))
                {
                    local.Close();
                    lOpenSubKey.Close();
                    return rCount;
                }

            }
            rCount = lOpenSubKey2.GetSubKeyNames().Length.ToString();
            while (!foundInt)
            {
                if (!File.Exists(sysPath + rCount))
                {
                    foundInt = true;
                }
                // This runs on the final pass too, which is why the result is one past the missing
                // file's number.
                rCount = (Convert.ToInt16(rCount) + 1).ToString();
            }
            local.Close();
            lOpenSubKey.Close();
            lOpenSubKey2.Close();
            return rCount;
        }

        //将以上字符串拼接起来得到机器识别码，发给开发人员
        public string GetMachineSerialNumber()
        {
            // The three getters fill the fields that the concatenation reads, so they must run
            // first. GetRegistryCount is evaluated inline, between the disk serial and the install
            // text.
            this.GetCPUSerialNumber();

            this.GetDiskVolumeSerialNumber();
            this.GetSystemInstallTime();
            // The parts are joined with no separators: CPU id A, serial B, counter 3 and install
            // text CDEFG give AB3CDEFG. KGRegistry therefore strips them back off by content and
            // length.
            this.MachineSerialNumber = this.CPUSerialNumber + this.DiskVolumeSerialNumber + this.GetRegistryCount() + this.SystemInstallTime;
            return this.MachineSerialNumber;
        }


        //获取系统安装时间

        private string GetSystemInstallTime()
        {
            // Reads the MOF text of Win32_OperatingSystem. If several instances come back, the
            // last one wins.
            ObjectQuery moq = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
            ManagementObjectSearcher moCol = new ManagementObjectSearcher(new ManagementScope(), moq);
            ManagementObjectCollection mCol = moCol.Get();
            string one = "";
            foreach(ManagementObject mo in mCol)
            {
                one = mo.GetText(TextFormat.Mof);
            }
            // Takes the 14 characters that start 15 past the last occurrence of InstallDate, then
            // the 5 starting at offset 5 of those. For a run ABCDEFGHIJKLMN the result is FGHIJ.
            // KGRegistry depends on this being exactly 5 characters.
            this.SystemInstallTime = one.Substring(one.LastIndexOf("InstallDate")+15,14).Substring(5,5);
            return this.SystemInstallTime;
        }



        //获取machinenumber的hash码
        public string GetHashString(string machineNumber)
        {
            // DES-encrypts with a fixed key and IV and caches the Base64 text. Equal inputs give
            // equal output, which the comparison in KGRegistry relies on.
            this.HashString = this.DESEncrypt(machineNumber);
            return this.HashString;
        }

        //应用内置注册函数

        public bool KGRegistry(string hashNumber)
        {
            this.temppstring = "123";
            // Refreshes the CPU, disk and install-time fields used below to pick the counter out
            // of the decrypted code.
            this.GetMachineSerialNumber();
            string lowerString = this.CPUSerialNumber + this.DiskVolumeSerialNumber;
            // Strips the CPU-plus-disk prefix, then the 5 install characters from the end, leaving
            // the counter. For example, decrypted AB3CDEFG yields 3. The counter then names both
            // the subkey and the counter file.
            string foundNumber = DESDecrypt(hashNumber).Replace(lowerString, null);
            foundNumber = foundNumber.Remove(foundNumber.Length - 5, 5);
            string registryFileSavePath = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + RegistryKeyName + foundNumber;

            try
            {
                RegistryKey local = Registry.LocalMachine;
                RegistryKey lOpenSubKey = local.OpenSubKey("SOFTWARE", true);
                RegistryKey lCreateSubkey = lOpenSubKey.CreateSubKey(RegistryKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree);

                //判断是否存在注册记录
                string[] subKeys = lCreateSubkey.GetSubKeyNames();
                int subKeyNameCount = subKeys.Length;
                if (subKeyNameCount > 0)
                {
                    // Any existing subkey whose number is at least the new counter rejects the
                    // code, so each new registration needs a higher counter than all earlier ones.
                    // A non-numeric subkey name makes Convert.ToInt16 throw, which the catch turns
                    // into false.
                    for (int i = 0; i < subKeyNameCount; i++)
                    {
                        //已存在注册，返回false
                        if (Convert.ToInt16(subKeys[i]) >= Convert.ToInt16(foundNumber))
                        {
                            local.Close();
                            lOpenSubKey.Close();
                            lCreateSubkey.Close();
                            return false;
                        }
                    }
                }

                //通用信息定义完成，对注册信息进行正确性验证
                string tmp = this.CPUSerialNumber + this.DiskVolumeSerialNumber + foundNumber + this.SystemInstallTime;
                // Rebuilds the code from this machine's values and the extracted counter. The
                // supplied code is accepted only if it encrypts to exactly the same text.
                this.GetHashString(tmp);
                if (hashNumber != this.HashString)
                {
                    local.Close();
                    // DeleteSubKey throws if the key still has subkeys, which lands in the catch
                    // and also returns false.
                    lOpenSubKey.DeleteSubKey(this.RegistryKeyName);

                    lOpenSubKey.Close();
                    return false;
                }
                //更新KeyCount信息


                RegistryKey thSubKey = lCreateSubkey.CreateSubKey(foundNumber);
                // C keeps the accepted code for isRegistried to decrypt later. R starts the use
                // count at 0, matching the 0 written to the file below.
                thSubKey.SetValue("C", hashNumber);
                thSubKey.SetValue("R", 0);
                local.Close();
                lOpenSubKey.Close();
                lCreateSubkey.Close();


                //将注册数据写入文件

                StreamWriter regFile = new StreamWriter(new FileStream(registryFileSavePath, FileMode.Create));
                // The file's decrypted text must equal R as a string for isRegistried to accept
                // this subkey.
                string regInfo = AESEncrypt("0");
                regFile.WriteLine(regInfo);
                regFile.Close();
                return true;
            }
            catch
            {
                // Any failure inside the try, such as denied write access to HKLM or the system
                // folder, reports as not registered.
                return false;
            }

        }

        /// <summary>
        /// Counts one use by incrementing R in the subkey found by isRegistried and rewriting the
        /// counter file with the same number, AES-encrypted. For example, an R of 4 becomes 5 in
        /// both places. The two must move together, or the next isRegistried rejects this subkey.
        /// </summary>
        public void close()
        {
            try
            {
                RegistryKey local = Registry.LocalMachine;
                RegistryKey lOpenSubKey = local.OpenSubKey("SOFTWARE", true);
                RegistryKey lcSubKey = lOpenSubKey.OpenSubKey(this.RegistryKeyName, true);
                RegistryKey rIncSubKey = lcSubKey.OpenSubKey(foundKeyString, true);
                int hrccount = Convert.ToInt16(rIncSubKey.GetValue("R"));
                hrccount++;
                rIncSubKey.SetValue("R", hrccount);
                local.Close();
                lOpenSubKey.Close();
                lcSubKey.Close();
                rIncSubKey.Close();

                // Truncate requires an existing file. This path was opened successfully during
                // isRegistried.
                StreamWriter regFile = new StreamWriter(new FileStream(filePath, FileMode.Truncate));
                string number = hrccount.ToString();
                string regInfo = AESEncrypt(number);
                regFile.WriteLine(regInfo);
                regFile.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Refreshes the machine values, then scans each subkey under the app key for one whose
        /// decrypted code contains this CPU id, volume serial and install text. The first such
        /// subkey with R below the limit and a file counter equal to R is remembered for close()
        /// and yields true.
        /// </summary>
        public bool isRegistried()
        {
            this.GetMachineSerialNumber();
            RegistryKey local = Registry.LocalMachine;
            RegistryKey lOpenSubKey = local.OpenSubKey("SOFTWARE", false);
            RegistryKey lcSubKey = lOpenSubKey.OpenSubKey(this.RegistryKeyName, false);
            if (lcSubKey == null)
            {
                local.Close();
                lOpenSubKey.Close();
                return false;
            }
            string[] subKeyNames = lcSubKey.GetSubKeyNames();
            foreach (string subKeyName in subKeyNames)
            {
                RegistryKey sbKey = lcSubKey.OpenSubKey(subKeyName, false);
                string hashString = sbKey.GetValue("C").ToString();
                string computerInfo = this.DESDecrypt(hashString);
                // Containment rather than equality is checked, so the counter part of the code is
                // ignored here.
                if (computerInfo.Contains(this.CPUSerialNumber) == true && computerInfo.Contains(this.DiskVolumeSerialNumber) == true && computerInfo.Contains(this.SystemInstallTime) == true)
                {
                    // With the default limit of 20, an R of 19 is accepted if the file also holds
                    // 19, and an R of 20 is skipped.
                    int regCount = (int)sbKey.GetValue("R");
                    //已找到合适的注册文件且使用次数未达到上限
                    if (regCount < this.count)
                    {
                        //读取注册文件
                        try
                        {
                            string registryFilePath = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\" + this.RegistryKeyName + subKeyName;
                            StreamReader regFile = new StreamReader(new FileStream(registryFilePath, FileMode.Open));
                            string regInfo = regFile.ReadLine();
                            string iRegCount = AESDecrypt(regInfo);
                            //解密后的更改记录与读取到的KeyCount更改记录比较
                            if (iRegCount == regCount.ToString())
                            {
                                local.Close();
                                lOpenSubKey.Close();
                                lcSubKey.Close();
                                regFile.Close();
                                sbKey.Close();
                                this.filePath = registryFilePath;
                                this.foundKeyString = subKeyName;
                                return true;
                            }
                            regFile.Close();
                        }
                        catch
                        {
                            // A missing or unreadable counter file ends the scan with false
                            // instead of trying later subkeys.
                            local.Close();
                            lOpenSubKey.Close();
                            lcSubKey.Close();
                            sbKey.Close();
                            return false;
                        }
                    }
                }
                sbKey.Close();
            }
            local.Close();
            lOpenSubKey.Close();
            lcSubKey.Close();
            return false;
        }
        private string AESEncrypt(string toEncrypt)
        {
            // Uses the same fixed key, ECB mode and PKCS7 padding as AESDecrypt, so the two
            // round-trip. ECB uses no IV.
            byte[] key = Encoding.UTF8.GetBytes("PLACEHOLDER_AES_KEY_32_BYTES_000");
            RijndaelManaged rm = new RijndaelManaged
            {
                Key = key,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            byte[] inputByteArray = Encoding.UTF8.GetBytes(toEncrypt);
            ICryptoTransform cTransform = rm.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
            // Base64 keeps the ciphertext on the single line that isRegistried reads back.
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        private string AESDecrypt(string toDecrypt)
        {
            byte[] key = Encoding.UTF8.GetBytes("PLACEHOLDER_AES_KEY_32_BYTES_000");
            RijndaelManaged rm = new RijndaelManaged
            {
                Key = key,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };
            // Reverses AESEncrypt: Base64 decode, decrypt, then UTF-8. Malformed input throws,
            // which the catch in isRegistried turns into false.
            byte[] toDecryptArray = Convert.FromBase64String(toDecrypt);
            ICryptoTransform cTransform = rm.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);

            return Encoding.UTF8.GetString(resultArray);

        }


        /// <summary>
        /// Uses the provider's default CBC mode and PKCS7 padding with a fixed 8-byte key and a
        /// fixed IV in keys. DESDecrypt uses the same pair, so the two round-trip.
        /// </summary>
        private string DESEncrypt(string toEncrypt)
        {
            byte[] keys ={ 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] rgbKey = Encoding.UTF8.GetBytes("DES_KEY_");//密钥必须是8位
            byte[] inputByteArray = Encoding.UTF8.GetBytes(toEncrypt);
            DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
            byte[] resultArray = dCSP.CreateEncryptor(rgbKey, keys).TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Decodes the Base64 input and decrypts it with the same key and IV as DESEncrypt. Bad
        /// Base64 or bad padding throws.
        /// </summary>
        private string DESDecrypt(string toEncrypt)
        {
            byte[] keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            byte[] rgbKey = Encoding.UTF8.GetBytes("DES_KEY_");
            byte[] toEncryptArray = Convert.FromBase64String(toEncrypt);
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            byte[] resultArray = DCSP.CreateDecryptor(rgbKey, keys).TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Encoding.UTF8.GetString(resultArray);
        }

    }
}
