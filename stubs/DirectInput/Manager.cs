// Stand-in for Managed DirectX (Microsoft.DirectX.DirectInput), which exists only on Windows.
// Game controllers are the Linux joystick devices js0, js1 ... in the folder named by
// JOYSTICK_DIR (/dev/input where it is unset).
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.DirectX.DirectInput
{
	public enum DeviceClass { GameControl }

	public enum EnumDevicesFlags { AttachedOnly }

	public static class SystemGuid
	{
		public static readonly Guid Keyboard = Guid.NewGuid();
	}

	public class DeviceInstance
	{
		public Guid InstanceGuid;
	}

	public class DeviceList : List<DeviceInstance> {}

	public static class Manager
	{
		static readonly Dictionary<Guid, string> joystickPaths = new Dictionary<Guid, string>();

		public static DeviceList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags)
		{
			string dir = Environment.GetEnvironmentVariable("JOYSTICK_DIR") ?? "/dev/input";
			DeviceList list = new DeviceList();
			if(!Directory.Exists(dir)){
				return list;
			}
			string[] paths = Directory.GetFiles(dir, "js*");
			Array.Sort(paths, StringComparer.Ordinal);
			foreach(string path in paths){
				DeviceInstance instance = new DeviceInstance();
				instance.InstanceGuid = Guid.NewGuid();
				joystickPaths[instance.InstanceGuid] = path;
				list.Add(instance);
			}
			return list;
		}

		internal static string JoystickPath(Guid instanceGuid)
		{
			return joystickPaths[instanceGuid];
		}
	}
}
