using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;
using System.Management;

namespace CommonExtend
{
    public static class Utils
	{
        /// <summary>
		/// 写入INI文件
		/// </summary>
		/// <param name="section">类名</param>
		/// <param name="key">键名</param>
		/// <param name="val">值</param>
		/// <param name="filePath">INI文件路径</param>
		/// <returns>写入的结果</returns>
		[DllImport("kernel32")]
		public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		/// <summary>
		/// 读出INI文件
		/// </summary>
		/// <param name="section">类名</param>
		/// <param name="key">键名</param>
		/// <param name="def">缺省值</param>
		/// <param name="retVal">读出的值</param>
		/// <param name="size">缓冲区大小</param>
		/// <param name="filePath">INI文件路径</param>
		/// <returns>返回的字节数</returns>
		[DllImport("kernel32")]
		public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
		/// <summary>
		/// 根据路径 文件名 类名 键名 获取值；
		/// </summary>
		/// <param name="path"></param>
		/// <param name="iniName"></param>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <param name="size"></param>
		/// <returns></returns>
		private static string GetProfileString(string path, string iniName, string section, string key, int size)
		{
			// Reads through the Win32 INI API; values longer than size - 1 characters are cut off,
			// and a missing key gives an empty string.
			StringBuilder stringBuilder = new StringBuilder(size);
			GetPrivateProfileString(section, key, "", stringBuilder, size, string.Format("{0}\\{1}.ini", path, iniName));
			return stringBuilder.ToString();
		}
		/// <summary>
		/// 读取配置文件指定key内容
		/// </summary>
		/// <param name="iniName"></param>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string ReadFromPrivateProfile(string iniName, string section, string key)
		{
			// Reads <base directory>\<iniName>.ini with a 500-character buffer.
			return Utils.GetProfileString(Utils.GetBaseDirectory(), iniName, section, key, 500);
		}
        /// <summary>
        /// 读取配置文件指定key内容
        /// </summary>
        /// <param name="path"></param>
        /// <param name="iniName"></param>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ReadFromPrivateProfile(string path, string iniName, string section, string key)
        {
            return Utils.GetProfileString(path, iniName, section, key, 500);
        }
		/// <summary>
		/// 写入配置文件方法
		/// </summary>
		/// <param name="iniName"></param>
		/// <param name="section"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static long WriteToPrivateProfile(string iniName, string section, string key, string value)
		{
			// Returns the Win32 result, where zero means failure.
			return Utils.WritePrivateProfileString(section, key, value, string.Format("{0}\\{1}.ini", Utils.GetBaseDirectory(), iniName));
		}

		/// <summary>
		/// 写入文件
		/// </summary>
		/// <param name="file"></param>
		/// <param name="content"></param>
		public static void WriteLog(string file, string content)
		{
            // Creates the file if it does not exist and appends content without adding a newline.
            System.IO.File.AppendAllText(file, content);
		}

		/// <summary>
		/// 获取工程目录
		/// </summary>
		/// <returns></returns>
		public static string GetBaseDirectory()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/// <summary>
		/// 生成Guid字符串
		/// </summary>
		/// <returns></returns>
		public static string NewGuid()
		{
			// 32 hex characters with the dashes removed.
			return Guid.NewGuid().ToString().Replace("-", "");
		}

		/// <summary>
		/// 获取当前时间
		/// </summary>
		/// <returns></returns>
		public static string DateTimeNowString()
		{
			return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// 获取注册表的值    parent=节点  key=建名 defaltValue=默认值 返回object
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="key"></param>
		/// <param name="defaltValue"></param>
		/// <returns></returns>
		public static object GetRegeditValue(string parent, string key, object defaltValue)
		{
			// CreateSubKey creates HKCU\Software\parent if it is missing, so even a read can leave
			// an empty key behind.
			RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\" + parent);
			object value = registryKey.GetValue(key, defaltValue);
			registryKey.Close();
			return value;
		}

		/// <summary>
		/// 设置注册表的值 parent=节点 key=建名 value=值
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public static void SetRegeditValue(string parent, string key, object value)
		{
			RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\" + parent);
			registryKey.SetValue(key, value);
			registryKey.Close();
		}

		/// <summary>
        /// 这里的path 是去掉第一个 SOFTWARE 剩下的部分。
		/// </summary>
		/// <param name="path"></param>
		/// <param name="name"></param>
		public static void DeleteRegSubKey(string path, string name)
		{
			RegistryKey registryKey = null;
			try
			{
				// Opened writable under HKCU\SOFTWARE\path; a missing key or subkey raises an
				// exception that the catch below swallows, so failures are silent.
				registryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + path, true);
                registryKey.DeleteSubKey(name);
			}
			catch (Exception)
			{

			}
			finally
			{
				if (registryKey != null)
				{
					registryKey.Close();
					registryKey = null;
				}
			}
		}

		/// <summary>
        /// 设置注册表的值。pathType：1 ClassesRoot，2 CurrentConfig，4 LocalMachine，5 Users，其他为CurrentUser。
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="key"></param>
		/// <param name="value"></param>
		/// <param name="pathType"></param>
		public static void SetRegeditValue(string parent, string key, object value, int pathType)
		{
			RegistryKey regKey;
			// Case 3 and any other value fall to the default and use CurrentUser.
			switch (pathType)
			{
				case 1:
					regKey = Registry.ClassesRoot;
					break;
				case 2:
					regKey = Registry.CurrentConfig;
					break;
				default:
					regKey = Registry.CurrentUser;
					break;
				case 4:
					regKey = Registry.LocalMachine;
					break;
				case 5:
					regKey = Registry.Users;
					break;
			}
            // Unlike the other registry helpers, parent is not prefixed with "Software\\".
            // LocalMachine and ClassesRoot usually need elevated rights.
            regKey = regKey.CreateSubKey(parent);
			regKey.SetValue(key, value);
			regKey.Close();
		}
		/// <summary>
		/// 字典排序求签
		/// </summary>
		/// <returns></returns>
		public static string SignEx(IDictionary<string, string> parameters, string body, string secret)
		{
			// Keys are sorted by ordinal comparison so the string to sign is the same on every
			// machine and culture.
			IDictionary<string, string> dic = new SortedDictionary<string, string>(parameters, StringComparer.Ordinal);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(secret);
			foreach (KeyValuePair<string, string> keyValuePair in dic)
			{
				// Pairs with an empty key or value are skipped, so they have no effect on the
				// signature.
				if (!string.IsNullOrEmpty(keyValuePair.Key) && !string.IsNullOrEmpty(keyValuePair.Value))
				{
					stringBuilder.Append(keyValuePair.Key).Append(keyValuePair.Value);
				}
			}

			if (!string.IsNullOrEmpty(body))
			{
				stringBuilder.Append(body);
			}
			// Layout is secret + key1value1 + key2value2... + body + secret, hashed with MD5 over
			// UTF-8 and written as 32 uppercase hex characters.
			stringBuilder.Append(secret);
			byte[] array = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(stringBuilder.ToString()));
			StringBuilder stringBuilder2 = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				stringBuilder2.Append(array[i].ToString("X2"));
			}
			return stringBuilder2.ToString();
		}
         
		/// <summary>
		/// 获取图片文件的字节数组
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static byte[] GetImgBytes(string filePath)
		{
			// The file is opened without sharing and is not closed if Read throws.
			FileStream fs = new FileStream(filePath, FileMode.Open);
			byte[] imgByte = new byte[fs.Length];
			// A single Read call can return fewer bytes than requested, and files over 2 GB
			// overflow the int cast.
			fs.Read(imgByte, 0, (int)fs.Length);
			fs.Close();
			return imgByte;
		}


		/// <summary>  
		/// 数组转化为图片  
		/// </summary>  
		/// <param name="Bytes">字节数组</param>  
		/// <returns>图片</returns>  
		public static Image ByteArrayToImage(Byte[] Bytes)
		{
			// The stream is left open because GDI+ needs the source stream for the whole life of
			// the Image.
			MemoryStream memStream = new MemoryStream(Bytes);
			Image image = System.Drawing.Image.FromStream(memStream);
			return image;
		}

		/// <summary>
		/// 获取设备 IPV4 地址
		/// </summary>
		/// <returns></returns>
		public static string GetIPv4Address()
		{
			try
			{
				ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

				ManagementObjectCollection moc = mc.GetInstances();
				foreach (ManagementObject mo in moc)
				{
					if ((bool)mo["IPEnabled"])
					{
						string strDeviceType = mo["Description"].ToString();
						// Only adapters whose description contains "PCIe" are checked; otherwise
						// the code falls back to DNS below.
						if (strDeviceType.Contains("PCIe"))
						{
							String[] ipArr = (string[])mo["IPAddress"];
							foreach (string ip in ipArr)
							{
								//判断IP地址是否是IPv4地址的格式
								if (Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
								{
									return ip;
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}

			// Fallback: returns the first IPv4 address DNS gives for the host name, which may be a
			// virtual or loopback adapter.
			IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());

			foreach (IPAddress ip in ips)
			{
				//判断IP地址是否是IPV4
				if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
				{
					return ip.ToString();
				}
			}

			return "";
		}

		/// <summary>
		///  获取默认的网关地址
		/// </summary>
		/// <returns></returns>
		public static string GetDefaultIPGateway()
		{
			try
			{
				ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
				ManagementObjectCollection moc = mc.GetInstances();
				foreach (ManagementObject mo in moc)
				{
					if ((bool)mo["IPEnabled"])
					{
						string strDeviceType = mo["Description"].ToString();
						if (strDeviceType.Contains("PCIe"))
						{
							// DefaultIPGateway is null for an adapter without a gateway, which
							// then has no address to give and the next adapter is checked.
							String[] ipArr = (string[])mo["DefaultIPGateway"];
							foreach (string ip in ipArr ?? new string[0])
							{
								//判断IP地址是否是IPv4地址的格式
								if (Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$"))
								{
									return ip;
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}

			return "";
		}

		/// <summary>
		/// 获取MAC地址 
		/// </summary>
		/// <returns></returns>
		public static string GetMacAddress()
		{
			return GetMacAddress(System.Net.NetworkInformation.NetworkInterfaceType.Ethernet, System.Net.NetworkInformation.OperationalStatus.Up, null);
		}

		/// <summary>  获取本机MAC地址  </summary>
		/// <param name="networkType">网络类型 ： Wireless80211：无线网络    Ethernet：以太网</param>
		/// <param name="status">设备状态 Up： 可用   </param>
		/// <param name="macAddressFormatHanlder">mac地址格式处理函数</param>
		/// <returns> MAC地址 </returns>
		public static string GetMacAddress(System.Net.NetworkInformation.NetworkInterfaceType networkType, System.Net.NetworkInformation.OperationalStatus status, Func<string, string> macAddressFormatHanlder)
		{
			string macAddress = string.Empty;

			foreach (System.Net.NetworkInformation.NetworkInterface adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
			{
				if (adapter.NetworkInterfaceType == networkType && adapter.OperationalStatus == status)
				{
					macAddress = adapter.GetPhysicalAddress().ToString();
					// Stops at the first adapter with a non-empty address; if none match, an empty
					// string goes to the formatter.
					if (!string.IsNullOrEmpty(macAddress)) { break; }
				}
			}

			if (macAddressFormatHanlder != null)
			{
				//交给用户处理 mac地址转换为用户自己想要的格式  比如 FFFF:FFFF:FFFF或者FFFF-FFFF-FFFF
				macAddress = macAddressFormatHanlder(macAddress);
			}
			return macAddress;
		}

		/// <summary>
		/// 生成随机密码。
		/// </summary>
		/// <param name="len"></param>
		/// <returns></returns>
		public static string MakePassword(int len)
		{
			int num;
			char[] pwdChars = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
			int max = pwdChars.Length;
			StringBuilder pwd = new StringBuilder();
			using (RandomNumberGenerator rand = RandomNumberGenerator.Create())
			{
				byte[] buffer = new byte[4];
				for (int i = 0; i < len; i++)
				{
					rand.GetBytes(buffer);
					// 2^32 is not a multiple of 62, so the modulo makes the first few characters
					// slightly more likely.
					num = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)max);
					pwd.Append(pwdChars[num]);
				}
			}
			return pwd.ToString();
		}

		public static long GetTimestamp()
		{
			// Whole seconds since the Unix epoch; the local time is converted with its offset, so
			// the result is UTC-based.
			return new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds();
		}
	}
}
