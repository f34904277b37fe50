/*
 * Checks the Save button, which writes Config.ini and ends the process, and checks that when
 * writing fails the form stays open with an error. Because saving ends the process, SaveEntry.Main
 * runs as a child mono process in the working folder. It sets the choices once the form is shown
 * and clicks Save. The parent test then checks the exit code, the written lines and a reload by a
 * new Form1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Config;
using Xunit;

// 保存と終了 ends the process, so SaveTests runs it here, in a child process of its own.
static class SaveEntry
{
	[STAThread]
	static void Main()
	{
		Form1 form = new Form1();
		form.Shown += delegate {
			FormTests.Find<RadioButton>(form, "WindowMode").Checked = true;
			FormTests.Find<RadioButton>(form, "radioButton_Timer").Checked = true;
			FormTests.Find<CheckBox>(form, "checkBox_DrawSkip").Checked = false;
			FormTests.Find<CheckBox>(form, "checkBox_shadow").Checked = false;
			// 81 and 30 are written as 206 and 76, as the expected lines show.
			FormTests.Find<TrackBar>(form, "trackBar_Bgm").Value = 81;
			FormTests.Find<TrackBar>(form, "trackBar_Se").Value = 30;
			FormTests.Find<Button>(form, "button_Save").PerformClick();
		};
		Application.Run(form);
	}
}

public class SaveTests
{
	[Fact]
	public void SaveWritesConfigIniAndExitsWithZero()
	{
		string dir = FormTests.WorkingFolder(
			"KeyBoard : 16 : 17 : 18 : 19 : 20 : 21 : 22 : 23 : 24 : 25\r\nGamePad : 5 : 6 : 7 : 8 : 9 : 10 : 1 : 2 : 3 : 4\r\n");
		// CodeBase, not Location: the test runner may run a shadow copy without its neighbours.
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(SaveEntry).Assembly.CodeBase).LocalPath + "\"");
		// The child writes Config.ini here, the same folder the parent reads it from as its own
		// current directory.
		start.WorkingDirectory = dir;
		start.UseShellExecute = false;
		using(Process child = Process.Start(start)){
			Assert.True(child.WaitForExit(60000));
			Assert.Equal(0, child.ExitCode);
		}
		Assert.Equal(new[]{
			"Version        : 19",
			"ScreenMode     : WINDOW",
			"WaitVSync      : FALSE",
			"DrawSkip       : FALSE",
			"Shadow         : FALSE",
			"BgmVolume      : 206",
			"SeVolume       : 76",
			"KeyBoard       : 16 : 17 : 18 : 19 : 20 : 21 : 22 : 23 : 24 : 25",
			"GamePad        : 5 : 6 : 7 : 8 : 9 : 10 : 1 : 2 : 3 : 4" }, File.ReadAllLines("Config.ini"));

		// Reloading gives back 81 and 30, so the stored volumes round-trip.
		using(Form1 form = new Form1()){
			FormTests.AssertChoices(form, false, 81, 30);
			Assert.Equal(16, ((int[])FormTests.Field(form, "keyCodeList"))[0]);
		}
	}

	[Fact]
	public void WhenConfigIniCannotBeWrittenTheFormStaysAndShowsTheError()
	{
		// A folder named Config.ini makes writing the file fail.
		Directory.CreateDirectory(Path.Combine(FormTests.WorkingFolder(null), "Config.ini"));
		using(Form1 form = new Form1()){
			form.Show();
			FormTests.Find<Button>(form, "button_Save").PerformClick();
			Assert.True(form.Visible);
			Assert.Equal("エラー：\r\n設定を保存できませんでした", FormTests.Field(form, "strExplanation"));
		}
	}
}
