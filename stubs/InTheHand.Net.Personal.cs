/*
 * Stand-in for InTheHand.Net.Personal.dll (32feet.NET 3.x) and the Bluetooth adapter behind it.
 * The adapter is the file named by BLUETOOTH_DEVICES, one device a line, tab-separated: name,
 * address, paired, in range (true or false). The variable unset, or no such file: no adapter.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace InTheHand.Net.Sockets {
	public class BluetoothClient
	{
		string[] lines;

		public BluetoothClient()
		{
			string path = Environment.GetEnvironmentVariable("BLUETOOTH_DEVICES");
			if (path == null || !File.Exists(path)) {
				throw new PlatformNotSupportedException("No Bluetooth adapter.");
			}
			lines = File.ReadAllLines(path);
		}

		// Every device in the file is remembered; discoverableOnly keeps those in range.
		public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly)
		{
			return lines.Select(l => new BluetoothDeviceInfo(l.Split('\t')))
				.Where(d => (remembered || authenticated && d.Authenticated) && (!discoverableOnly || d.inRange))
				.Take(maxDevices).ToArray();
		}
	}

	public class BluetoothDeviceInfo
	{
		public string DeviceName, DeviceAddress;
		public bool Authenticated;
		internal bool inRange;

		internal BluetoothDeviceInfo(string[] fields)
		{
			DeviceName = fields[0];
			DeviceAddress = fields[1];
			Authenticated = bool.Parse(fields[2]);
			inRange = bool.Parse(fields[3]);
		}

		public void GetServiceRecords(Guid service)
		{
			if (!inRange) {
				throw new SocketException(10060);
			}
		}
	}
}
