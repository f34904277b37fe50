/*
 * Checks how Form1 loads Config.ini, falls back to its defaults, restores them on the Default
 * button, skips bad entries and shows a control's explanation. Each test first calls
 * WorkingFolder. It makes a fresh temporary folder both the current directory and the joystick
 * folder, so the form reads only the Config.ini written there and finds no pad. Find and Field
 * then read controls by name and private fields by reflection. Tests run one at a time because the
 * current directory and JOYSTICK_DIR belong to the whole process.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Config;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
	/// <summary>
	/// Every entry differs from the defaults; the volumes 206 and 102 show on the track bars as 81
	/// and 40.
	/// </summary>
	const string NonDefaultIni =
		"Version        : 19\r\n" +
		"ScreenMode     : WINDOW\r\n" +
		"WaitVSync      : FALSE\r\n" +
		"DrawSkip       : FALSE\r\n" +
		"Shadow         : FALSE\r\n" +
		"BgmVolume      : 206\r\n" +
		"SeVolume       : 102\r\n" +
		"KeyBoard       : 16 : 17 : 18 : 19 : 20 : 21 : 22 : 23 : 24 : 25\r\n" +
		"GamePad        : 5 : 6 : 7 : 8 : 9 : 10 : 1 : 2 : 3 : 4\r\n";
	/// <summary>
	/// Scan codes 16 to 25 name Q to P; pad codes 5 to 10 name Button1 to Button6, and 1 to 4 name
	/// ↓, ←, →, ↑.
	/// </summary>
	static readonly string[] NonDefaultNames = {
		"Q", "W", "E", "R", "T", "Y", "U", "I", "O", "P",
		"Button1", "Button2", "Button3", "Button4", "Button5", "Button6", "↓", "←", "→", "↑" };
	static readonly string[] DefaultNames = {
		"UpArrow", "DownArrow", "LeftArrow", "RightArrow", "Z", "X", "C", "A", "S", "D",
		"↑", "↓", "←", "→", "Button1", "Button2", "Button3", "Button4", "Button5", "Button6" };

	// Makes a new working folder, with Config.ini holding ini unless it is null, and no pad.
	internal static string WorkingFolder(string ini)
	{
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		if(ini != null){
			File.WriteAllText(Path.Combine(dir, "Config.ini"), ini);
		}
		// Form1 looks for Config.ini in the current directory, which these tests rely on.
		Directory.SetCurrentDirectory(dir);
		// No js* file exists here unless a test writes one, so no pad is found.
		Environment.SetEnvironmentVariable("JOYSTICK_DIR", dir);
		return dir;
	}

	internal static T Find<T>(Form form, string name) where T : Control
	{
		// Searches nested containers too, and throws when no control has the name.
		return (T)form.Controls.Find(name, true)[0];
	}

	internal static object Field(Form1 form, string name)
	{
		return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	[Fact]
	public void LoadsEveryEntryOfConfigIni()
	{
		WorkingFolder(NonDefaultIni);
		using(Form1 form = new Form1()){
			AssertChoices(form, false, 81, 40);
			Assert.Equal(NonDefaultNames, (string[])Field(form, "strKeyNameList"));
		}
	}

	[Fact]
	public void WithoutConfigIniTheDefaultsStay()
	{
		WorkingFolder(null);
		using(Form1 form = new Form1()){
			AssertDefaults(form);
		}
	}

	[Fact]
	public void DefaultButtonBringsBackTheDefaults()
	{
		WorkingFolder(NonDefaultIni);
		using(Form1 form = new Form1()){
			form.Show();
			Find<RadioButton>(form, "WindowMode").Checked = true;
			Find<RadioButton>(form, "radioButton_Timer").Checked = true;
			Find<Button>(form, "button_Default").PerformClick();
			AssertDefaults(form);
		}
	}

	static void AssertDefaults(Form1 form)
	{
		AssertChoices(form, true, 80, 80);
		Assert.Equal(DefaultNames, (string[])Field(form, "strKeyNameList"));
	}

	// The radio buttons and checkboxes all at their defaults, or all at the other choice.
	internal static void AssertChoices(Form1 form, bool defaults, int bgmVolume, int seVolume)
	{
		Assert.Equal(defaults, Find<RadioButton>(form, "FullScreenMode").Checked);
		Assert.Equal(!defaults, Find<RadioButton>(form, "WindowMode").Checked);
		Assert.Equal(defaults, Find<RadioButton>(form, "radioButton_VSync").Checked);
		Assert.Equal(!defaults, Find<RadioButton>(form, "radioButton_Timer").Checked);
		Assert.Equal(defaults, Find<CheckBox>(form, "checkBox_DrawSkip").Checked);
		Assert.Equal(defaults, Find<CheckBox>(form, "checkBox_shadow").Checked);
		Assert.Equal(bgmVolume, Find<TrackBar>(form, "trackBar_Bgm").Value);
		Assert.Equal(seVolume, Find<TrackBar>(form, "trackBar_Se").Value);
	}

	[Fact]
	public void BadEntriesAreSkipped()
	{
		// 300 and loud both leave the volumes at 80. In KeyBoard, the bad third field and the
		// fourth keep their defaults, LeftArrow and RightArrow, while Q and W load.
		WorkingFolder("BgmVolume : 300\r\nSeVolume : loud\r\nKeyBoard : 16 : 17 : x : 19 : 20 : 21 : 22 : 23 : 24 : 25\r\n");
		using(Form1 form = new Form1()){
			Assert.Equal(80, Find<TrackBar>(form, "trackBar_Bgm").Value);
			Assert.Equal(80, Find<TrackBar>(form, "trackBar_Se").Value);
			string[] names = (string[])Field(form, "strKeyNameList");
			Assert.Equal(new[]{ "Q", "W", "LeftArrow", "RightArrow" }, new ArraySegment<string>(names, 0, 4));
		}
	}

	[Fact]
	public void PointingAtAControlShowsItsExplanation()
	{
		WorkingFolder(null);
		using(Form1 form = new Form1()){
			CheckBox drawSkip = Find<CheckBox>(form, "checkBox_DrawSkip");
			// OnMouseEnter is protected, so it is invoked by reflection to act as the pointer
			// entering the checkbox.
			typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(drawSkip, new object[]{ EventArgs.Empty });
			Assert.Equal("処理落ち時に描画をスキップし、可能な限り\r\n元のゲーム速度を保ちます\n", Field(form, "strExplanation"));
		}
	}
}
