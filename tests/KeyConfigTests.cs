using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Config;
using Xunit;

public class KeyConfigTests
{
	const int WM_KEYDOWN = 0x100, WM_KEYUP = 0x101;

	// Posts a key message to the form's window through Mono's message queue, as the X server's
	// key events arrive, so that it passes the application's message filters while Form1 waits.
	static void PostKey(Form form, int message, Keys key)
	{
		MethodInfo post = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
			BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null,
			new[]{ typeof(IntPtr), typeof(Form).Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);
		post.Invoke(null, new object[]{ form.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, message), (IntPtr)(int)key, IntPtr.Zero });
	}

	// Runs step with the tick's number each tick while a button's click waits for input; once it
	// returns false, or after 20 seconds, presses キャンセル if the wait has not ended.
	static void ClickWhile(Form1 form, string buttonName, Func<int, bool> step)
	{
		int tick = 0;
		using(System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()){
			timer.Interval = 50;
			timer.Tick += delegate {
				if(!step(tick) || ++tick > 400){
					Button cancel = FormTests.Find<Button>(form, "button_KeyConfig_Cancel");
					if(cancel.Enabled){
						cancel.PerformClick();
					}
					timer.Stop();
				}
			};
			timer.Start();
			FormTests.Find<Button>(form, buttonName).PerformClick();
		}
	}

	[Fact]
	public void KeyboardAssignsTenKeysInOrder()
	{
		FormTests.WorkingFolder(null);
		using(Form1 form = new Form1()){
			form.Show();
			Keys[] keys = { Keys.Q, Keys.W, Keys.E, Keys.R, Keys.T, Keys.Y, Keys.U, Keys.I, Keys.O, Keys.P };
			// Each key is held for a moment: its key-down repeats before the key-up.
			ClickWhile(form, "button_KeyConfig_Keyboard", tick => {
				if(tick >= keys.Length * 3){
					return false;
				}
				PostKey(form, tick % 3 == 2 ? WM_KEYUP : WM_KEYDOWN, keys[tick / 3]);
				return true;
			});
			Assert.Equal(new[]{ "Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P" },
				new ArraySegment<string>((string[])FormTests.Field(form, "strKeyNameList"), 0, 10));
			Assert.Equal(new[]{ 16, 17, 18, 19, 20, 21, 22, 23, 24, 25 },
				new ArraySegment<int>((int[])FormTests.Field(form, "keyCodeList"), 0, 10));
			Assert.Equal("キーボードのキー設定が完了しました", FormTests.Field(form, "strExplanation"));
		}
	}

	static void AppendJsEvent(string path, short value, byte type, byte number)
	{
		using(FileStream js = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite)){
			byte[] record = new byte[8];
			BitConverter.GetBytes(value).CopyTo(record, 4);
			record[6] = type;
			record[7] = number;
			js.Write(record, 0, record.Length);
		}
	}

	[Fact]
	public void PadAssignsStickAndButtonsUntilCancel()
	{
		string js0 = Path.Combine(FormTests.WorkingFolder(
			"GamePad : 5 : 6 : 7 : 8 : 9 : 10 : 1 : 2 : 3 : 4\r\n"), "js0");
		File.WriteAllBytes(js0, new byte[0]);
		using(Form1 form = new Form1()){
			form.Show();
			// Axis 1 up, down; a nudge of axis 0 inside the dead zone; axis 0 left, right;
			// buttons 7 and 2, each pressed and let go. Type 2 is an axis and 1 a button.
			(byte type, byte number, short value)[] events = { (2, 1, -32767), (2, 1, 0), (2, 1, 32767), (2, 1, 0),
				(2, 0, 5000), (2, 0, 0), (2, 0, -32767), (2, 0, 0), (2, 0, 32767), (2, 0, 0),
				(1, 7, 1), (1, 7, 0), (1, 2, 1), (1, 2, 0) };
			Thread writer = new Thread(() => {
				Thread.Sleep(300);
				foreach(var e in events){
					AppendJsEvent(js0, e.value, e.type, e.number);
					Thread.Sleep(100);
				}
			});
			writer.Start();
			// キャンセル when the Menu slot is reached.
			ClickWhile(form, "button_KeyConfig_Pad", tick => (int)FormTests.Field(form, "keyConfigFocus") != 16);
			writer.Join();
			Assert.Equal(new[]{ "↑", "↓", "←", "→", "Button8", "Button3", "↓", "←", "→", "↑" },
				new ArraySegment<string>((string[])FormTests.Field(form, "strKeyNameList"), 10, 10));
			Assert.Equal(new[]{ 4, 1, 2, 3, 12, 7, 1, 2, 3, 4 },
				new ArraySegment<int>((int[])FormTests.Field(form, "keyCodeList"), 10, 10));
			Assert.True(FormTests.Find<Button>(form, "button_Save").Enabled);
			Assert.False(FormTests.Find<Button>(form, "button_KeyConfig_Cancel").Enabled);
		}
	}

	[Fact]
	public void PadWithoutPadSaysSo()
	{
		FormTests.WorkingFolder(null);
		using(Form1 form = new Form1()){
			form.Show();
			FormTests.Find<Button>(form, "button_KeyConfig_Pad").PerformClick();
			Assert.Equal("ゲームパッドが見つかりません", FormTests.Field(form, "strExplanation"));
			Assert.False(FormTests.Find<Button>(form, "button_KeyConfig_Cancel").Enabled);
		}
	}
}
