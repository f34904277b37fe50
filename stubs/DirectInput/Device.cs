// Stand-in for Managed DirectX (Microsoft.DirectX.DirectInput), which exists only on Windows.
// The keyboard follows this application's own key messages; a game controller reads the
// 8-byte js_event records (time, value, type, number) of a Linux joystick device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
	[Flags]
	public enum CooperativeLevelFlags { NonExclusive = 2, Background = 8 }

	public enum DeviceDataFormat { Joystick }

	public enum DeviceObjectTypeFlags { Axis, Button }

	public enum ParameterHow { ById }

	public struct InputRange
	{
		internal int Min, Max;

		public InputRange(int min, int max)
		{
			Min = min;
			Max = max;
		}
	}

	public class DeviceObjectInstance
	{
		public int ObjectId;
	}

	public class DeviceObjectList : List<DeviceObjectInstance> {}

	public struct JoystickState
	{
		public int X, Y;
		internal byte[] Buttons;

		public byte[] GetButtons()
		{
			return Buttons;
		}
	}

	public class DeviceProperties
	{
		// Axis ranges by object id: 1 is X and 2 is Y.
		internal InputRange[] Ranges = { new InputRange(-32767, 32767), new InputRange(-32767, 32767) };

		public void SetRange(ParameterHow how, int objectId, InputRange range)
		{
			Ranges[objectId - 1] = range;
		}
	}

	public class Device
	{
		const int BUTTON_COUNT = 32;
		const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101, WM_SYSKEYDOWN = 0x104, WM_SYSKEYUP = 0x105;
		static readonly Dictionary<Keys, Key> keyOfVirtualKey = new Dictionary<Keys, Key>();

		readonly string joystickPath;
		FileStream joystick;
		readonly int[] axes = new int[2];
		readonly byte[] buttons = new byte[BUTTON_COUNT];
		readonly List<Key> pressedKeys = new List<Key>();
		public DeviceProperties Properties = new DeviceProperties();

		static Device()
		{
			// Letters, digits, Space, Return and Escape carry the same names in both enums.
			foreach(Key key in Enum.GetValues(typeof(Key))){
				Keys virtualKey;
				if(Enum.TryParse(key.ToString(), out virtualKey)){
					keyOfVirtualKey[virtualKey] = key;
				}
			}
			keyOfVirtualKey[Keys.Up] = Key.UpArrow;
			keyOfVirtualKey[Keys.Down] = Key.DownArrow;
			keyOfVirtualKey[Keys.Left] = Key.LeftArrow;
			keyOfVirtualKey[Keys.Right] = Key.RightArrow;
			// The key messages tell no left from right for Shift and Control.
			keyOfVirtualKey[Keys.ShiftKey] = Key.LeftShift;
			keyOfVirtualKey[Keys.ControlKey] = Key.LeftControl;
		}

		public Device(Guid deviceGuid)
		{
			if(deviceGuid != SystemGuid.Keyboard){
				joystickPath = Manager.JoystickPath(deviceGuid);
			}
		}

		public void SetCooperativeLevel(Control parent, CooperativeLevelFlags flags)
		{
		}

		public void SetDataFormat(DeviceDataFormat format)
		{
		}

		public DeviceObjectList GetObjects(DeviceObjectTypeFlags flags)
		{
			DeviceObjectList list = new DeviceObjectList();
			int first = flags == DeviceObjectTypeFlags.Axis ? 1 : 1 + axes.Length;
			int count = flags == DeviceObjectTypeFlags.Axis ? axes.Length : BUTTON_COUNT;
			for(int i = 0; i < count; ++i){
				DeviceObjectInstance instance = new DeviceObjectInstance();
				instance.ObjectId = first + i;
				list.Add(instance);
			}
			return list;
		}

		public void Acquire()
		{
			if(joystickPath == null){
				Application.AddMessageFilter(new KeyMessageFilter(this));
			}else if(joystick == null){
				joystick = new FileStream(joystickPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 8);
				Thread reader = new Thread(ReadJoystickEvents);
				reader.IsBackground = true;
				reader.Start();
			}
		}

		// Records are read as they come; at the end of a plain file the reader waits for more.
		void ReadJoystickEvents()
		{
			byte[] record = new byte[8];
			int length = 0;
			try{
				while(true){
					int read = joystick.Read(record, length, record.Length - length);
					if(read == 0){
						Thread.Sleep(5);
						continue;
					}
					length += read;
					if(length < record.Length){
						continue;
					}
					length = 0;
					short value = BitConverter.ToInt16(record, 4);
					int type = record[6] & ~0x80;
					int number = record[7];
					lock(buttons){
						if(type == 1 && number < BUTTON_COUNT){
							buttons[number] = (byte)(value != 0 ? 0x80 : 0);
						}else if(type == 2 && number < axes.Length){
							axes[number] = value;
						}
					}
				}
			}catch(IOException){
			}
		}

		public void Poll()
		{
		}

		public JoystickState CurrentJoystickState
		{
			get{
				JoystickState state = new JoystickState();
				lock(buttons){
					state.X = Scale(axes[0], Properties.Ranges[0]);
					state.Y = Scale(axes[1], Properties.Ranges[1]);
					state.Buttons = (byte[])buttons.Clone();
				}
				return state;
			}
		}

		static int Scale(int value, InputRange range)
		{
			value = Math.Max(-32767, Math.Min(32767, value));
			return range.Min + (int)((long)(value + 32767) * (range.Max - range.Min) / 65534);
		}

		// The keys held now, the newest last.
		public Key[] GetPressedKeys()
		{
			return pressedKeys.ToArray();
		}

		class KeyMessageFilter : IMessageFilter
		{
			readonly Device keyboard;

			public KeyMessageFilter(Device keyboard)
			{
				this.keyboard = keyboard;
			}

			public bool PreFilterMessage(ref Message m)
			{
				bool down = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN;
				Key key;
				if((down || m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
					&& keyOfVirtualKey.TryGetValue((Keys)(long)m.WParam, out key)){
					// A key held down repeats its key-down; it stays where it was first pressed.
					if(!down){
						keyboard.pressedKeys.Remove(key);
					}else if(!keyboard.pressedKeys.Contains(key)){
						keyboard.pressedKeys.Add(key);
					}
				}
				return false;
			}
		}
	}
}
