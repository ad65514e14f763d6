/*
 * Lists paired Bluetooth devices that answer a query for one fixed service, writing each name and
 * address, tab-separated, to the file named by the first argument or else to the console; with no
 * adapter it writes a marker instead.
 */
using System;
using InTheHand.Net.Sockets;
using System.IO;
//Compile with:
//mono-csc find_bluetooth.cs -r:InTheHand.Net.Personal.dll
//Run with:
//mono find_bluetooth.exe

namespace find_bluetooth {
	class Program
	{
		static void Main(string[] args)
		{
			TextWriter fileout = null;
			if (args.Length > 0) {
				fileout = new StreamWriter(args[0]);
			}
			try {
				BluetoothClient client = new BluetoothClient();
				// Asks for up to 255 devices.
				BluetoothDeviceInfo[] discoveredDevices = client.DiscoverDevices(255, true, true, false, false);
				for (int i = 0; i < discoveredDevices.Length; i++) {
					if (discoveredDevices[i].Authenticated) {
						try {
							// The returned records are discarded; only a SocketException matters,
							// and it skips the device.
							discoveredDevices[i].GetServiceRecords(new Guid("{F13F471D-47CB-41d6-9609-BAD0690BF891}"));
							string devicenameaddr = discoveredDevices[i].DeviceName + "\t" + discoveredDevices[i].DeviceAddress;
							if (fileout != null) {
								fileout.WriteLine(devicenameaddr);
							} else {
								Console.WriteLine(devicenameaddr);
							}
						} catch (System.Net.Sockets.SocketException) { }
					}
				}
			} catch (PlatformNotSupportedException) {
				if (fileout != null) {
					fileout.WriteLine("nobluetoothadapter");
				} else {
					Console.WriteLine("nobluetoothadapter");
				}
			}
			if (fileout != null) {
				// Closing flushes buffered lines; any other exception escapes before this.
				fileout.Close();
			}
		}
	}
}
