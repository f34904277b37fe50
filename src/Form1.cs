/*
 * A settings dialog that loads, edits and saves a plain-text Config.ini holding display mode,
 * sync, draw-skip, shadow, two volumes and ten keyboard plus ten game-pad bindings. The
 * constructor applies the defaults, opens DirectInput devices, then lets each recognised file line
 * override them. Bindings live in two parallel 20-slot arrays, with slots 0-9 for the keyboard and
 * 10-19 for the pad, drawn by panel_Key_Paint through each panel's TabIndex. Key capture disables
 * the form, polls a device on the UI thread while pumping messages, and stores each new press
 * until all ten are set or Cancel is clicked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;
using Microsoft.DirectX;
using System.IO;

namespace Config
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used both as the pad axis range (-100..100) and as the volume track-bar scale, which
		/// matches the designer's Maximum of 100.
		/// </summary>
		private const int RANGE = 100;
		/// <summary>
		/// An axis value must pass 20 of 100 away from centre, either way, to count as a stick
		/// direction during pad capture.
		/// </summary>
		private const int DEAD_ZONE = 20;
		private static int KEY_NUM = 10;
		/// <summary>
		/// Prompt names for the ten actions, shared by keyboard slot i and pad slot i+KEY_NUM.
		/// </summary>
		private string[]strKeyConfig = new string[]{"↑","↓","←","→","Attack","Cancel","Menu","カメラ左回転","カメラ右回転","加速"};
		/// <summary>
		/// Display text per slot: 0-9 keyboard, 10-19 pad; read by panel_Key_Paint using the
		/// panel's TabIndex as the index.
		/// </summary>
		private string[]strKeyNameList = new string[KEY_NUM*2];
		/// <summary>
		/// Codes written to the file: keyboard slots hold the numeric Key value, and pad slots hold
		/// the codes that getPadKeyName decodes.
		/// </summary>
		private int[]keyCodeList = new int[KEY_NUM*2];
		/// <summary>
		/// Entry n must be the panel whose TabIndex is n, since panel_Key_Paint picks its text by
		/// TabIndex; the designer gives panel_Key_Up 0 through panel_Pad_Boost 19.
		/// </summary>
		private System.Windows.Forms.Panel[]panelKeyName = new Panel[KEY_NUM*2];
		private System.Windows.Forms.RadioButton FullScreenMode;
		private System.Windows.Forms.RadioButton WindowMode;
		private System.Windows.Forms.GroupBox groupBox_Window;
		private System.Windows.Forms.Button button_Save;
		private System.Windows.Forms.TrackBar trackBar_Bgm;
		private System.Windows.Forms.Label label_BgmVolume;
		private System.Windows.Forms.Label label_SeVolume;
		private System.Windows.Forms.TrackBar trackBar_Se;
		private System.Windows.Forms.GroupBox groupBox_Volume;
		private System.Windows.Forms.Panel panel_Explanation;
		private System.Windows.Forms.GroupBox groupBox_Sync;
		private System.Windows.Forms.RadioButton radioButton_Timer;
		private System.Windows.Forms.RadioButton radioButton_VSync;
		private System.Windows.Forms.Button button_Default;
		private System.Windows.Forms.Button button_KeyConfig_Keyboard;
		private System.Windows.Forms.Label label_Key_Up;
		private System.Windows.Forms.GroupBox groupBox_KeyConfig;
		private System.Windows.Forms.Label label_Key_Right;
		private System.Windows.Forms.Label label_Key_Left;
		private System.Windows.Forms.Label label_Key_Down;
		private System.Windows.Forms.Label label_Key_Attack;
		private System.Windows.Forms.Label label_Key_Menu;
		private System.Windows.Forms.Label label_Key_Cancel;
		private System.Windows.Forms.Button button_KeyConfig_Pad;
		private System.Windows.Forms.Label label_Key_Camera_R_Rot;
		private System.Windows.Forms.Label label_Key_Camera_L_Rot;
		private System.Windows.Forms.Panel panel_Key_L_Rot;
		private System.Windows.Forms.Panel panel_Key_R_Rot;
		private System.Windows.Forms.Panel panel_Key_Cancel;
		private System.Windows.Forms.Panel panel_Key_Menu;
		private System.Windows.Forms.Panel panel_Key_Right;
		private System.Windows.Forms.Panel panel_Key_Attack;
		private System.Windows.Forms.Panel panel_Key_Down;
		private System.Windows.Forms.Panel panel_Key_Left;
		private System.Windows.Forms.Panel panel_Key_Up;
		private System.Windows.Forms.Panel panel_Pad_L_Rot;
		private System.Windows.Forms.Panel panel_Pad_R_Rot;
		private System.Windows.Forms.Panel panel_Pad_Cancel;
		private System.Windows.Forms.Panel panel_Pad_Menu;
		private System.Windows.Forms.Panel panel_Pad_Right;
		private System.Windows.Forms.Panel panel_Pad_Attack;
		private System.Windows.Forms.Panel panel_Pad_Down;
		private System.Windows.Forms.Panel panel_Pad_Left;
		private System.Windows.Forms.Panel panel_Pad_Up;
		private System.Windows.Forms.Button button_KeyConfig_Cancel;
		private System.Windows.Forms.Panel panel_Pad_Boost;
		private System.Windows.Forms.Panel panel_Key_Boost;
		private System.Windows.Forms.Label label_Key_Boost;
		/// <summary>
		/// Slot being captured, whose panel is painted highlighted; 99 at start and KEY_NUM*2
		/// afterwards both lie outside 0-19, so no panel is highlighted then.
		/// </summary>
		private int keyConfigFocus = 99;
		private System.Windows.Forms.CheckBox checkBox_DrawSkip;
		private string strExplanation;
		private Microsoft.DirectX.DirectInput.Device DInKeyDev;
		private System.Windows.Forms.CheckBox checkBox_shadow;
		/// <summary>
		/// One device per attached game controller, in enumeration order; capture reads only the
		/// first.
		/// </summary>
		private Device[]DInPadDev;
		/// <summary>
		/// Button count per pad, which bounds the button scan in getPadInput.
		/// </summary>
		private int[] buttonNum;
		/// <summary>
		/// Set by the Cancel button and checked by both poll loops; StartKeyConfig clears it.
		/// </summary>
		private bool keyConfigFocusSkip = false;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The panel map must be filled before makeDefault, which invalidates every
			// panelKeyName entry and would fail on a null one.
			panelKeyName[19] = panel_Pad_Boost;
			panelKeyName[18] = panel_Pad_R_Rot;
			panelKeyName[17] = panel_Pad_L_Rot;
			panelKeyName[16] = panel_Pad_Menu;
			panelKeyName[15] = panel_Pad_Cancel;
			panelKeyName[14] = panel_Pad_Attack;
			panelKeyName[13] = panel_Pad_Right;
			panelKeyName[12] = panel_Pad_Left;
			panelKeyName[11] = panel_Pad_Down;
			panelKeyName[10] = panel_Pad_Up;
			panelKeyName[9] = panel_Key_Boost;
			panelKeyName[8] = panel_Key_R_Rot;
			panelKeyName[7] = panel_Key_L_Rot;
			panelKeyName[6] = panel_Key_Menu;
			panelKeyName[5] = panel_Key_Cancel;
			panelKeyName[4] = panel_Key_Attack;
			panelKeyName[3] = panel_Key_Right;
			panelKeyName[2] = panel_Key_Left;
			panelKeyName[1] = panel_Key_Down;
			panelKeyName[0] = panel_Key_Up;
			// Defaults go in first so any setting the file omits, or that fails to parse, keeps
			// its default value.
			makeDefault();
			//keyboardデバイス作成
			DInKeyDev = new Device(SystemGuid.Keyboard);
			// getKeyInput reads this device through GetPressedKeys.
			DInKeyDev.Acquire();
			//pad取得
			DeviceList deviceList = Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly);
			int i = 0;
			DInPadDev = new Device[deviceList.Count];
			buttonNum = new int[deviceList.Count];
			foreach(DeviceInstance instance in deviceList){
				DInPadDev[i] = new Device(instance.InstanceGuid);
				// Non-exclusive background access lets the pad be read while other windows are
				// active and without locking other programs out.
				DInPadDev[i].SetCooperativeLevel(this,
					CooperativeLevelFlags.NonExclusive
					| CooperativeLevelFlags.Background);
				DInPadDev[i].SetDataFormat(DeviceDataFormat.Joystick);
				DeviceObjectList objectInstanceList = DInPadDev[i].GetObjects(
					DeviceObjectTypeFlags.Axis);
				foreach(DeviceObjectInstance objInstance in objectInstanceList){
					if(objInstance.ObjectId != 0){
						// Rescales each axis to -RANGE..RANGE so DEAD_ZONE is a fixed fraction of
						// travel on any pad.
						DInPadDev[i].Properties.SetRange(ParameterHow.ById, objInstance.ObjectId, new InputRange(-1 * RANGE, RANGE));
					}
				}
				objectInstanceList = DInPadDev[i].GetObjects(DeviceObjectTypeFlags.Button);
				buttonNum[i] = objectInstanceList.Count;
				// Acquire comes after the data format and ranges are set, because those properties
				// can't be changed on an acquired device.
				DInPadDev[i].Acquire();
				i++;
			}
			// 設定ファイル読み込み
			StreamReader reader = null;
			try{
				// A missing or unreadable file is ignored by the outer catch, leaving the defaults
				// from makeDefault in place; the catch closes the file if it was opened.
				reader = new StreamReader("Config.ini");
				string strBuffer;
				string[] conf;
				while((strBuffer = reader.ReadLine())!= null)
				{
					// Lines are "Name : value" or, for key lines, "Name : v1 : ... : v10"; keys
					// are matched by substring, so the order of the else-if tests matters if one
					// name contains another. A line without a colon is skipped.
					conf = strBuffer.Split(new char[]{':'});
					if(conf.Length < 2){
						continue;
					}
					// The version entry is read but nothing is done with it.
					if(conf[0].IndexOf("Version") >= 0){
					}else if(conf[0].IndexOf("ScreenMode") >= 0){
						// Only a value containing WINDOW changes the mode; any other value keeps
						// full screen from makeDefault.
						if(conf[1].IndexOf("WINDOW") >= 0){
							WindowMode.Checked = true;
						}
					}else if(conf[0].IndexOf("WaitVSync") >= 0){
						// Only FALSE selects the timer; any other value keeps VSync.
						if(conf[1].IndexOf("FALSE") >= 0){
							radioButton_Timer.Checked = true;
						}
					}else if(conf[0].IndexOf("DrawSkip") >= 0){
						if(conf[1].IndexOf("FALSE") >= 0){
							checkBox_DrawSkip.Checked = false;
						}
					}else if(conf[0].IndexOf("Shadow") >= 0){
						if(conf[1].IndexOf("FALSE") >= 0){
							checkBox_shadow.Checked = false;
						}
					}else if(conf[0].IndexOf("BgmVolume") >= 0){
						try{
							// int.Parse accepts the spaces around the number that the save format
							// puts after the colon.
							int BgmVolume = int.Parse(conf[1]);
							// The file stores volume as 0-255 and the track bars use 0-RANGE,
							// rounded to the nearest so that every saved value reads back the same;
							// for example 204 gives 80 and 206 gives 81. A value above 256 would go
							// over the track bar Maximum and throw, and that entry is then skipped.
							trackBar_Bgm.Value = (BgmVolume * RANGE + 255 / 2) / 255;
						}catch{}
					}else if(conf[0].IndexOf("SeVolume") >= 0){
						try{
							int SeVolume = int.Parse(conf[1]);
							trackBar_Se.Value = (SeVolume * RANGE + 255 / 2) / 255;
						}catch{}
					}else if(conf[0].IndexOf("KeyBoard") >= 0){
						// キーボードの設定
						try{
							// If the line has fewer than ten values or a bad one, the exception
							// stops the loop partway: with five values, slots 0-4 are updated and
							// 5-9 keep their earlier bindings.
							for(int j=0;j<KEY_NUM;++j){
								// Any integer is accepted; a value with no Key name shows as its
								// number.
								Key key = (Key)int.Parse(conf[j+1]);
								strKeyNameList[j] = key.ToString();
								panelKeyName[j].Invalidate();
								// GetHashCode on this int-based enum gives its numeric value, so
								// keyCodeList holds the same number that was read from the file.
								keyCodeList[j] = key.GetHashCode();
							}
						}catch{}
					}else if(conf[0].IndexOf("GamePad") >= 0){
						// ゲームパッドの設定
						try{
							for(int j=0;j<KEY_NUM;++j){
								int key = int.Parse(conf[j+1]);
								// Pad codes are stored as read, and any value, negative included,
								// gets a display name from getPadKeyName.
								strKeyNameList[j+KEY_NUM] = getPadKeyName(key);
								panelKeyName[j+KEY_NUM].Invalidate();
								keyCodeList[j+KEY_NUM] = key;
							}
						}catch{}
					}

				}
				reader.Close();
			}catch{
				if(reader != null){
					reader.Close();
				}
			}
		}
		private void button_Default_Click(object sender, System.EventArgs e)
		{
			makeDefault();
		}
		/// <summary>
		/// Also run by the Default button; it changes only the controls and the arrays, and nothing
		/// reaches the file until Save.
		/// </summary>
		private void makeDefault(){
			FullScreenMode.Checked = true;
			radioButton_VSync.Checked = true;
			checkBox_DrawSkip.Checked = true;
			checkBox_shadow.Checked = true;
			// 100 * 8 / 10 = 80, which saves as 204.
			trackBar_Bgm.Value = RANGE * 8 / 10;
			trackBar_Se.Value = RANGE * 8 / 10;
			Key[]deKeyCode = new Key[]{Key.UpArrow,Key.DownArrow,Key.LeftArrow,
										  Key.RightArrow,Key.Z,Key.X,Key.C,Key.A,Key.S,Key.D};
			for(int i=0;i<KEY_NUM;++i){
				strKeyNameList[i] = deKeyCode[i].ToString();
				panelKeyName[i].Invalidate();
				keyCodeList[i] = deKeyCode[i].GetHashCode();
			}
			// ゲームパッドの設定
			int[]deKeyPadCode = new int[]{4,1,2,3,5,6,7,8,9,10};
			for(int j=0;j<KEY_NUM;++j){
				strKeyNameList[j+KEY_NUM] = getPadKeyName(deKeyPadCode[j]);
				panelKeyName[j+KEY_NUM].Invalidate();
				keyCodeList[j+KEY_NUM] = deKeyPadCode[j];
			}
		}
		/// <summary>
		/// Maps a pad code to display text: 0 is the value getPadInput returns when capture ends
		/// without input, 1-4 are stick directions, and larger codes are buttons numbered from 1,
		/// so 7 gives Button3.
		/// </summary>
		private string getPadKeyName(int code){
			switch(code){
				case 0:
					return "null";
				case 1:
					return "↓";
				case 2:
					return "←";
				case 3:
					return "→";
				case 4:
					return "↑";
				default:
					return "Button" + (code - 4);
			}
		}
		private void button_Save_Click(object sender, System.EventArgs e)
		{
			try{
				// The relative path resolves against the current working directory, the same as
				// the reader in the constructor.
				StreamWriter writer = new StreamWriter("Config.ini");
				writer.WriteLine("Version        : 19");
				writer.WriteLine("ScreenMode     : " + (WindowMode.Checked ? "WINDOW":"FULLSCREEN"));
				writer.WriteLine("WaitVSync      : " + (radioButton_Timer.Checked ? "FALSE":"TRUE"));
				writer.WriteLine("DrawSkip       : " + (checkBox_DrawSkip.Checked ? "TRUE":"FALSE"));
				writer.WriteLine("Shadow         : " + (checkBox_shadow.Checked ? "TRUE":"FALSE"));
				// Inverse of the load scaling: 80 * 255 / 100 = 204.
				writer.WriteLine("BgmVolume      : " + (trackBar_Bgm.Value * 255 / RANGE).ToString());
				writer.WriteLine("SeVolume       : " + (trackBar_Se.Value * 255 / RANGE).ToString());
				// Writes e.g. "KeyBoard       : 200 : 208 ...", which the loader splits on ':'
				// into the name plus conf[1..10].
				writer.Write("KeyBoard      ");
				for(int i=0;i<KEY_NUM;++i){
					writer.Write(" : " + keyCodeList[i]);
				}
				writer.Write("\r\n");
				writer.Write("GamePad       ");
				for(int i=0;i<KEY_NUM;++i){
					writer.Write(" : " + keyCodeList[i + KEY_NUM]);
				}
				writer.Write("\r\n");
				writer.Flush();
				writer.Close();
				// On success the process ends right away, so saving also closes the dialog.
				Environment.Exit(0);
			}catch{
				// On failure the dialog stays open and the error text is shown in the explanation
				// panel.
				strExplanation = "エラー：\r\n設定を保存できませんでした";
				panel_Explanation.Invalidate();
			}
		}

		private void panel_Explanation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Repainted whenever a handler changes strExplanation and invalidates this panel.
			e.Graphics.DrawString(this.strExplanation,
				this.Font,
				Brushes.Black,
				0.0f,0.0f);
		}

		/// <summary>
		/// Each MouseEnter handler below sets the hint text and invalidates the explanation panel
		/// so it redraws.
		/// </summary>
		private void FullScreenMode_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "起動時にフルスクリーンで起動します";
			panel_Explanation.Invalidate();
		}

		private void windowMode_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "起動時にウィンドウで起動します";
			panel_Explanation.Invalidate();
		}

		private void radioButton_VSync_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "描画時にＣＲＴの垂直同期信号を待ちます\r\n滑らかに見えますが処理落ち時には\r\nFPS60の次にはFPS30程度と、\r\n段々にFPSが低下するようになります";
			panel_Explanation.Invalidate();
		}

		private void radioButton_Timer_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "描画時にＣＲＴの垂直同期信号を待ちません\r\n可能な限り60FPSに近い速度で動きますが、\r\n処理落ち時に少し画面がカクカクするかもしれ\r\nません";
			panel_Explanation.Invalidate();
		}

		private void checkBox_DrawSkip_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "処理落ち時に描画をスキップし、可能な限り\r\n元のゲーム速度を保ちます\n";
			panel_Explanation.Invalidate();
		}

		private void checkBox_shadow_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "影描画を半透明(減算処理)にします\n";
			panel_Explanation.Invalidate();
		}

		private void label_BgmVolume_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "音楽の音量です\r\n右に行くほど大きい音になります";
			panel_Explanation.Invalidate();
		}

		private void label_SeVolume_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "効果音の音量です\r\n右に行くほど大きい音になります";
			panel_Explanation.Invalidate();
		}

		private void button_KeyConfig_Keyboard_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "キーボードのキーを変更します";
			panel_Explanation.Invalidate();
		}

		private void button_KeyConfig_Pad_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "パッドのキーを変更します";
			panel_Explanation.Invalidate();
		}

		private void label_Key_Move_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "メニュー選択、移動キーです";
			panel_Explanation.Invalidate();
		}

		private void label_Key_Attack_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "攻撃、決定キーです";
			panel_Explanation.Invalidate();
		}

		private void label_Key_Cancel_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "キャンセルキーです";
			panel_Explanation.Invalidate();
		}

		private void label_Key_Menu_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "メニューキーです";
			panel_Explanation.Invalidate();
		}

		private void label_Key_Camera_L_Rot_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "視点切り替えキーです";
			panel_Explanation.Invalidate();
		}

		private void label_Key_Camera_R_Rot_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "視点切り替えキーです";
			panel_Explanation.Invalidate();
		}

		private void label_Key_Boost_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "加速キーです\r\nゲーム進行を2倍で進めます";
			panel_Explanation.Invalidate();
		}

		private void radioButton2_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "処理落ち時に描画をスキップします";
			panel_Explanation.Invalidate();
		}

		private void radioButton1_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "処理落ち時に描画をスキップしません";
			panel_Explanation.Invalidate();
		}

		private void button_Save_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "設定を保存して終了します";
			panel_Explanation.Invalidate();
		}

		private void button_Default_MouseEnter(object sender, System.EventArgs e)
		{
			strExplanation = "設定をデフォルトに戻します\r\n押しても保存はされません";
			panel_Explanation.Invalidate();
		}
		/// <summary>
		/// Depth-first list of every descendant control, with each parent before its children; the
		/// form itself is not included.
		/// </summary>
		private Control[] GetAllControls(Control top)
		{
			ArrayList allControls = new ArrayList();
			foreach (Control ctrl in top.Controls)
			{
				allControls.Add(ctrl);
				allControls.AddRange(GetAllControls(ctrl));
			}
			return (Control[])allControls.ToArray(typeof(Control));
		}
		// キーコンフィグ処理開始
		private void StartKeyConfig(bool flag){
			Control[] conts = GetAllControls(this);
			foreach(Control cont in conts){
				cont.Enabled = flag;
			}
			this.Enabled = true;
			groupBox_KeyConfig.Enabled = true;
			button_KeyConfig_Cancel.Enabled = !flag;
			if(!flag){
				button_KeyConfig_Cancel.Focus();
			}
			// Clearing the flag here keeps an earlier cancel from skipping the first prompt of the
			// next run.
			keyConfigFocusSkip = false;
		}

		private void button_KeyConfig_Keyboard_Click(object sender, System.EventArgs e)
		{
			// Runs the whole capture inside this click handler; getKeyInput pumps messages, so the
			// form stays responsive while it waits.
			StartKeyConfig(false);
			for(int i=0;i<KEY_NUM;++i){
				keyConfigFocus = i;
				panelKeyName[i].Invalidate();
				strExplanation = strKeyConfig[i] + "に割り当てるキーボードの\r\nキーを押してください";
				panel_Explanation.Invalidate();
				Key k = getKeyInput();
				if(keyConfigFocusSkip){
					// A cancel sets keyConfigFocus to KEY_NUM*2, so this makes i reach KEY_NUM*2
					// after the loop's ++i, ending the loop without storing the Key.Unlabeled that
					// getKeyInput returned.
					i = keyConfigFocus -1;
					keyConfigFocusSkip = false;
				}else{
					strKeyNameList[i] = k.ToString();
					panelKeyName[i].Invalidate();
					keyCodeList[i] = k.GetHashCode();
				}
			}
			// Moves the highlight off every panel; bindings captured before a cancel are kept.
			keyConfigFocus = KEY_NUM*2;
			strExplanation = "キーボードのキー設定が完了しました";
			panel_Explanation.Invalidate();
			StartKeyConfig(true);
		}

		private void button_KeyConfig_Pad_Click(object sender, System.EventArgs e)
		{
			// Without a pad, getPadInput would index an empty device array, so the dialog shows a
			// message instead.
			if(DInPadDev.Length == 0){
				strExplanation = "ゲームパッドが見つかりません";
				panel_Explanation.Invalidate();
				return;
			}
			StartKeyConfig(false);
			for(int i=KEY_NUM;i<KEY_NUM*2;++i){
				keyConfigFocus = i;
				panelKeyName[i].Invalidate();
				strExplanation = strKeyConfig[i-KEY_NUM] + "に割り当てるゲームパッドの\r\nキーを押してください";
				panel_Explanation.Invalidate();
				int num = getPadInput();
				if(keyConfigFocusSkip){
					// A cancel makes i equal KEY_NUM*2-1 here, so the loop's ++i reaches its bound
					// and ends without storing the 0 that getPadInput returned.
					i = keyConfigFocus -1;
					keyConfigFocusSkip = false;
				}else{
					strKeyNameList[i] = getPadKeyName(num);
					panelKeyName[i].Invalidate();
					keyCodeList[i] = num;
				}
			}
			keyConfigFocus = KEY_NUM*2;
			strExplanation = "ゲームパッドのキー設定が完了しました";
			panel_Explanation.Invalidate();
			StartKeyConfig(true);
		}
		private Key getKeyInput(){
			// baseTime sets a poll every 10 ms; if the loop falls behind, it polls back to back
			// until baseTime catches up with TickCount.
			int baseTime = Environment.TickCount;
			Key[]preInputKey;
			Key[]inputKey;
			inputKey = DInKeyDev.GetPressedKeys();
			// Keys already held when capture starts are in the baseline, so they don't count as a
			// new press.
			preInputKey = DInKeyDev.GetPressedKeys();
			// This poll loop runs on the UI thread; Application.DoEvents keeps the form painting
			// and lets the cancel button's click set keyConfigFocusSkip. Closing the form clears
			// Created and also ends the wait.
			while(this.Created && !keyConfigFocusSkip){
				if(Environment.TickCount >= baseTime){
					preInputKey = inputKey;
					inputKey = DInKeyDev.GetPressedKeys();
					// A press is detected when the count of held keys rises, e.g. from 1 to 2, and
					// the last entry in the new array is returned; a press and a release in the
					// same 10 ms leave the count unchanged and go unnoticed.
					if(inputKey.Length > preInputKey.Length){
						return inputKey[inputKey.Length - 1];
					}
					baseTime += 10;
				}
				Application.DoEvents();
			}
			// Returned on cancel or when the form is gone; after a cancel the caller ignores it.
			return Key.Unlabeled;
		}
		private int getPadInput(){
			int baseTime = Environment.TickCount;
			JoystickState inputState;
			JoystickState preInputState;
			inputState = DInPadDev[0].CurrentJoystickState;
			while(this.Created && !keyConfigFocusSkip){
				if(Environment.TickCount >= baseTime){
					// Poll refreshes the device state before CurrentJoystickState is read.
					DInPadDev[0].Poll();
					preInputState = inputState;
					inputState = DInPadDev[0].CurrentJoystickState;
					// Detection is edge-based: an axis counts only if it was inside the dead zone
					// on the previous poll, so a stick held over from the last prompt doesn't bind
					// again. X is tested before Y, so a diagonal push from centre binds left or
					// right; X going from 5 to 60 returns 3.
					if(Math.Abs(preInputState.X) < DEAD_ZONE){
						// Pad codes: 1 down, 2 left, 3 right, 4 up (positive Y is down), and 5 and
						// above for buttons, matching getPadKeyName.
						if(DEAD_ZONE < inputState.X) return 3;
						if(-1 * DEAD_ZONE > inputState.X) return 2;
					}
					if(Math.Abs(preInputState.Y) < DEAD_ZONE){
						if(DEAD_ZONE < inputState.Y) return 1;
						if(-1 * DEAD_ZONE > inputState.Y) return 4;
					}
					byte[] prePress = preInputState.GetButtons();
					byte[] press = inputState.GetButtons();
					// The first button that went from released to pressed wins; button index 0
					// gives code 5, shown as Button1.
					for(int i=0;i<buttonNum[0];++i){
						if(prePress[i] == 0 && press[i] != 0){
							return 5 + i;
						}
					}
					baseTime += 10;
				}
				Application.DoEvents();
			}
			// The 0 maps to "null" in getPadKeyName.
			return 0;
		}

		private void panel_Key_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// The panel whose TabIndex equals keyConfigFocus is drawn lighter to mark the slot
			// awaiting input.
			if(((Panel)sender).TabIndex == keyConfigFocus){
				((Panel)sender).BackColor = SystemColors.ControlLightLight;
			}else{
				((Panel)sender).BackColor = SystemColors.Control;
			}
			e.Graphics.DrawString(this.strKeyNameList[((Panel)sender).TabIndex],
				this.Font,
				Brushes.Black,
				0.0f,0.0f);
		}

		private void button_KeyConfig_Cancel_Click(object sender, System.EventArgs e)
		{
			// Both poll loops check this flag each pass, so the pending getKeyInput or getPadInput
			// returns on its next turn.
			keyConfigFocusSkip = true;
			// The capture loops read this to move their index to the end, and it also clears the
			// highlight.
			keyConfigFocus = KEY_NUM*2;
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the base call disposes the form's
			// child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.FullScreenMode = new System.Windows.Forms.RadioButton();
			this.WindowMode = new System.Windows.Forms.RadioButton();
			this.groupBox_Window = new System.Windows.Forms.GroupBox();
			this.button_Save = new System.Windows.Forms.Button();
			this.trackBar_Bgm = new System.Windows.Forms.TrackBar();
			this.label_BgmVolume = new System.Windows.Forms.Label();
			this.label_SeVolume = new System.Windows.Forms.Label();
			this.trackBar_Se = new System.Windows.Forms.TrackBar();
			this.groupBox_Volume = new System.Windows.Forms.GroupBox();
			this.panel_Explanation = new System.Windows.Forms.Panel();
			this.groupBox_Sync = new System.Windows.Forms.GroupBox();
			this.radioButton_Timer = new System.Windows.Forms.RadioButton();
			this.radioButton_VSync = new System.Windows.Forms.RadioButton();
			this.button_Default = new System.Windows.Forms.Button();
			this.button_KeyConfig_Keyboard = new System.Windows.Forms.Button();
			this.label_Key_Up = new System.Windows.Forms.Label();
			this.groupBox_KeyConfig = new System.Windows.Forms.GroupBox();
			this.panel_Pad_Boost = new System.Windows.Forms.Panel();
			this.panel_Key_Boost = new System.Windows.Forms.Panel();
			this.label_Key_Boost = new System.Windows.Forms.Label();
			this.button_KeyConfig_Cancel = new System.Windows.Forms.Button();
			this.panel_Pad_L_Rot = new System.Windows.Forms.Panel();
			this.panel_Key_L_Rot = new System.Windows.Forms.Panel();
			this.panel_Pad_R_Rot = new System.Windows.Forms.Panel();
			this.panel_Key_R_Rot = new System.Windows.Forms.Panel();
			this.panel_Pad_Cancel = new System.Windows.Forms.Panel();
			this.panel_Key_Cancel = new System.Windows.Forms.Panel();
			this.panel_Pad_Menu = new System.Windows.Forms.Panel();
			this.panel_Key_Menu = new System.Windows.Forms.Panel();
			this.panel_Pad_Right = new System.Windows.Forms.Panel();
			this.panel_Key_Right = new System.Windows.Forms.Panel();
			this.panel_Pad_Attack = new System.Windows.Forms.Panel();
			this.panel_Key_Attack = new System.Windows.Forms.Panel();
			this.panel_Pad_Down = new System.Windows.Forms.Panel();
			this.panel_Key_Down = new System.Windows.Forms.Panel();
			this.panel_Pad_Left = new System.Windows.Forms.Panel();
			this.panel_Key_Left = new System.Windows.Forms.Panel();
			this.panel_Pad_Up = new System.Windows.Forms.Panel();
			this.panel_Key_Up = new System.Windows.Forms.Panel();
			this.button_KeyConfig_Pad = new System.Windows.Forms.Button();
			this.label_Key_Camera_R_Rot = new System.Windows.Forms.Label();
			this.label_Key_Camera_L_Rot = new System.Windows.Forms.Label();
			this.label_Key_Menu = new System.Windows.Forms.Label();
			this.label_Key_Cancel = new System.Windows.Forms.Label();
			this.label_Key_Attack = new System.Windows.Forms.Label();
			this.label_Key_Right = new System.Windows.Forms.Label();
			this.label_Key_Left = new System.Windows.Forms.Label();
			this.label_Key_Down = new System.Windows.Forms.Label();
			this.checkBox_DrawSkip = new System.Windows.Forms.CheckBox();
			this.checkBox_shadow = new System.Windows.Forms.CheckBox();
			this.groupBox_Window.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_Bgm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_Se)).BeginInit();
			this.groupBox_Volume.SuspendLayout();
			this.groupBox_Sync.SuspendLayout();
			this.groupBox_KeyConfig.SuspendLayout();
			this.SuspendLayout();
			// 
			// FullScreenMode
			// 
			this.FullScreenMode.AccessibleName = "";
			this.FullScreenMode.AutoSize = true;
			this.FullScreenMode.Checked = true;
			this.FullScreenMode.Location = new System.Drawing.Point(23, 13);
			this.FullScreenMode.Name = "FullScreenMode";
			this.FullScreenMode.Size = new System.Drawing.Size(77, 16);
			this.FullScreenMode.TabIndex = 0;
			this.FullScreenMode.TabStop = true;
			this.FullScreenMode.Text = "FullScreen";
			this.FullScreenMode.UseVisualStyleBackColor = true;
			this.FullScreenMode.MouseEnter += new System.EventHandler(this.FullScreenMode_MouseEnter);
			// 
			// WindowMode
			// 
			this.WindowMode.AccessibleName = "";
			this.WindowMode.AutoSize = true;
			this.WindowMode.Location = new System.Drawing.Point(116, 13);
			this.WindowMode.Name = "WindowMode";
			this.WindowMode.Size = new System.Drawing.Size(61, 16);
			this.WindowMode.TabIndex = 1;
			this.WindowMode.TabStop = true;
			this.WindowMode.Text = "Window";
			this.WindowMode.UseVisualStyleBackColor = true;
			this.WindowMode.MouseEnter += new System.EventHandler(this.windowMode_MouseEnter);
			// 
			// groupBox_Window
			// 
			this.groupBox_Window.Controls.Add(this.WindowMode);
			this.groupBox_Window.Controls.Add(this.FullScreenMode);
			this.groupBox_Window.Location = new System.Drawing.Point(0, 0);
			this.groupBox_Window.Name = "groupBox_Window";
			this.groupBox_Window.Size = new System.Drawing.Size(221, 33);
			this.groupBox_Window.TabIndex = 0;
			this.groupBox_Window.TabStop = false;
			this.groupBox_Window.Text = "WindowStyle";
			// 
			// button_Save
			// 
			this.button_Save.Location = new System.Drawing.Point(161, 236);
			this.button_Save.Name = "button_Save";
			this.button_Save.Size = new System.Drawing.Size(75, 23);
			this.button_Save.TabIndex = 31;
			this.button_Save.Text = "保存と終了";
			this.button_Save.UseVisualStyleBackColor = true;
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			this.button_Save.MouseEnter += new System.EventHandler(this.button_Save_MouseEnter);
			// 
			// trackBar_Bgm
			// 
			this.trackBar_Bgm.Location = new System.Drawing.Point(6, 22);
			this.trackBar_Bgm.Maximum = 100;
			this.trackBar_Bgm.Name = "trackBar_Bgm";
			this.trackBar_Bgm.Size = new System.Drawing.Size(221, 45);
			this.trackBar_Bgm.TabIndex = 4;
			this.trackBar_Bgm.TickFrequency = 10;
			this.trackBar_Bgm.Value = 80;
			this.trackBar_Bgm.MouseEnter += new System.EventHandler(this.label_BgmVolume_MouseEnter);
			// 
			// label_BgmVolume
			// 
			this.label_BgmVolume.AutoSize = true;
			this.label_BgmVolume.Location = new System.Drawing.Point(13, 14);
			this.label_BgmVolume.Name = "label_BgmVolume";
			this.label_BgmVolume.Size = new System.Drawing.Size(66, 12);
			this.label_BgmVolume.TabIndex = 99;
			this.label_BgmVolume.Text = "BgmVolume";
			this.label_BgmVolume.MouseEnter += new System.EventHandler(this.label_BgmVolume_MouseEnter);
			// 
			// label_SeVolume
			// 
			this.label_SeVolume.AutoSize = true;
			this.label_SeVolume.Location = new System.Drawing.Point(13, 66);
			this.label_SeVolume.Name = "label_SeVolume";
			this.label_SeVolume.Size = new System.Drawing.Size(56, 12);
			this.label_SeVolume.TabIndex = 99;
			this.label_SeVolume.Text = "SeVolume";
			this.label_SeVolume.MouseEnter += new System.EventHandler(this.label_SeVolume_MouseEnter);
			// 
			// trackBar_Se
			// 
			this.trackBar_Se.Location = new System.Drawing.Point(7, 73);
			this.trackBar_Se.Maximum = 100;
			this.trackBar_Se.Name = "trackBar_Se";
			this.trackBar_Se.Size = new System.Drawing.Size(221, 45);
			this.trackBar_Se.TabIndex = 5;
			this.trackBar_Se.TickFrequency = 10;
			this.trackBar_Se.Value = 80;
			this.trackBar_Se.MouseEnter += new System.EventHandler(this.label_SeVolume_MouseEnter);
			// 
			// groupBox_Volume
			// 
			this.groupBox_Volume.Controls.Add(this.label_BgmVolume);
			this.groupBox_Volume.Controls.Add(this.trackBar_Bgm);
			this.groupBox_Volume.Controls.Add(this.label_SeVolume);
			this.groupBox_Volume.Controls.Add(this.trackBar_Se);
			this.groupBox_Volume.Location = new System.Drawing.Point(-3, 115);
			this.groupBox_Volume.Name = "groupBox_Volume";
			this.groupBox_Volume.Size = new System.Drawing.Size(240, 119);
			this.groupBox_Volume.TabIndex = 10;
			this.groupBox_Volume.TabStop = false;
			this.groupBox_Volume.Text = "Volume";
			// 
			// panel_Explanation
			// 
			this.panel_Explanation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Explanation.Location = new System.Drawing.Point(12, 265);
			this.panel_Explanation.Name = "panel_Explanation";
			this.panel_Explanation.Size = new System.Drawing.Size(224, 103);
			this.panel_Explanation.TabIndex = 99;
			this.panel_Explanation.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Explanation_Paint);
			// 
			// groupBox_Sync
			// 
			this.groupBox_Sync.Controls.Add(this.radioButton_Timer);
			this.groupBox_Sync.Controls.Add(this.radioButton_VSync);
			this.groupBox_Sync.Location = new System.Drawing.Point(0, 35);
			this.groupBox_Sync.Name = "groupBox_Sync";
			this.groupBox_Sync.Size = new System.Drawing.Size(221, 34);
			this.groupBox_Sync.TabIndex = 1;
			this.groupBox_Sync.TabStop = false;
			this.groupBox_Sync.Text = "Sync";
			// 
			// radioButton_Timer
			// 
			this.radioButton_Timer.AccessibleName = "";
			this.radioButton_Timer.AutoSize = true;
			this.radioButton_Timer.Location = new System.Drawing.Point(116, 13);
			this.radioButton_Timer.Name = "radioButton_Timer";
			this.radioButton_Timer.Size = new System.Drawing.Size(52, 16);
			this.radioButton_Timer.TabIndex = 3;
			this.radioButton_Timer.TabStop = true;
			this.radioButton_Timer.Text = "Timer";
			this.radioButton_Timer.UseVisualStyleBackColor = true;
			this.radioButton_Timer.MouseEnter += new System.EventHandler(this.radioButton_Timer_MouseEnter);
			// 
			// radioButton_VSync
			// 
			this.radioButton_VSync.AccessibleName = "";
			this.radioButton_VSync.AutoSize = true;
			this.radioButton_VSync.Checked = true;
			this.radioButton_VSync.Location = new System.Drawing.Point(23, 13);
			this.radioButton_VSync.Name = "radioButton_VSync";
			this.radioButton_VSync.Size = new System.Drawing.Size(56, 16);
			this.radioButton_VSync.TabIndex = 2;
			this.radioButton_VSync.TabStop = true;
			this.radioButton_VSync.Text = "VSync";
			this.radioButton_VSync.UseVisualStyleBackColor = true;
			this.radioButton_VSync.MouseEnter += new System.EventHandler(this.radioButton_VSync_MouseEnter);
			// 
			// button_Default
			// 
			this.button_Default.Location = new System.Drawing.Point(80, 236);
			this.button_Default.Name = "button_Default";
			this.button_Default.Size = new System.Drawing.Size(75, 23);
			this.button_Default.TabIndex = 30;
			this.button_Default.Text = "デフォルト";
			this.button_Default.UseVisualStyleBackColor = true;
			this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
			this.button_Default.MouseEnter += new System.EventHandler(this.button_Default_MouseEnter);
			// 
			// button_KeyConfig_Keyboard
			// 
			this.button_KeyConfig_Keyboard.Location = new System.Drawing.Point(94, 13);
			this.button_KeyConfig_Keyboard.Name = "button_KeyConfig_Keyboard";
			this.button_KeyConfig_Keyboard.Size = new System.Drawing.Size(75, 23);
			this.button_KeyConfig_Keyboard.TabIndex = 0;
			this.button_KeyConfig_Keyboard.Text = "キーボード";
			this.button_KeyConfig_Keyboard.UseVisualStyleBackColor = true;
			this.button_KeyConfig_Keyboard.Click += new System.EventHandler(this.button_KeyConfig_Keyboard_Click);
			this.button_KeyConfig_Keyboard.MouseEnter += new System.EventHandler(this.button_KeyConfig_Keyboard_MouseEnter);
			// 
			// label_Key_Up
			// 
			this.label_Key_Up.AutoSize = true;
			this.label_Key_Up.Location = new System.Drawing.Point(67, 50);
			this.label_Key_Up.Name = "label_Key_Up";
			this.label_Key_Up.Size = new System.Drawing.Size(17, 12);
			this.label_Key_Up.TabIndex = 101;
			this.label_Key_Up.Text = "↑";
			this.label_Key_Up.MouseEnter += new System.EventHandler(this.label_Key_Move_MouseEnter);
			// 
			// groupBox_KeyConfig
			// 
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Boost);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Boost);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Boost);
			this.groupBox_KeyConfig.Controls.Add(this.button_KeyConfig_Cancel);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_L_Rot);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_L_Rot);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_R_Rot);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_R_Rot);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Cancel);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Cancel);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Menu);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Menu);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Right);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Right);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Attack);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Attack);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Down);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Down);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Left);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Left);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Pad_Up);
			this.groupBox_KeyConfig.Controls.Add(this.panel_Key_Up);
			this.groupBox_KeyConfig.Controls.Add(this.button_KeyConfig_Pad);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Camera_R_Rot);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Camera_L_Rot);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Menu);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Cancel);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Attack);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Right);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Left);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Down);
			this.groupBox_KeyConfig.Controls.Add(this.button_KeyConfig_Keyboard);
			this.groupBox_KeyConfig.Controls.Add(this.label_Key_Up);
			this.groupBox_KeyConfig.Location = new System.Drawing.Point(249, 0);
			this.groupBox_KeyConfig.Name = "groupBox_KeyConfig";
			this.groupBox_KeyConfig.Size = new System.Drawing.Size(272, 301);
			this.groupBox_KeyConfig.TabIndex = 20;
			this.groupBox_KeyConfig.TabStop = false;
			this.groupBox_KeyConfig.Text = "KeyConfig";
			// 
			// panel_Pad_Boost
			// 
			this.panel_Pad_Boost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Boost.Location = new System.Drawing.Point(175, 227);
			this.panel_Pad_Boost.Name = "panel_Pad_Boost";
			this.panel_Pad_Boost.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Boost.TabIndex = 19;
			this.panel_Pad_Boost.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Boost
			// 
			this.panel_Key_Boost.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Boost.Location = new System.Drawing.Point(94, 227);
			this.panel_Key_Boost.Name = "panel_Key_Boost";
			this.panel_Key_Boost.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Boost.TabIndex = 9;
			this.panel_Key_Boost.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// label_Key_Boost
			// 
			this.label_Key_Boost.AutoSize = true;
			this.label_Key_Boost.Location = new System.Drawing.Point(55, 227);
			this.label_Key_Boost.Name = "label_Key_Boost";
			this.label_Key_Boost.Size = new System.Drawing.Size(29, 12);
			this.label_Key_Boost.TabIndex = 112;
			this.label_Key_Boost.Text = "加速";
			this.label_Key_Boost.MouseEnter += new System.EventHandler(this.label_Key_Boost_MouseEnter);
			// 
			// button_KeyConfig_Cancel
			// 
			this.button_KeyConfig_Cancel.Enabled = false;
			this.button_KeyConfig_Cancel.Location = new System.Drawing.Point(175, 253);
			this.button_KeyConfig_Cancel.Name = "button_KeyConfig_Cancel";
			this.button_KeyConfig_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_KeyConfig_Cancel.TabIndex = 2;
			this.button_KeyConfig_Cancel.Text = "キャンセル";
			this.button_KeyConfig_Cancel.UseVisualStyleBackColor = true;
			this.button_KeyConfig_Cancel.Click += new System.EventHandler(this.button_KeyConfig_Cancel_Click);
			// 
			// panel_Pad_L_Rot
			// 
			this.panel_Pad_L_Rot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_L_Rot.Location = new System.Drawing.Point(175, 187);
			this.panel_Pad_L_Rot.Name = "panel_Pad_L_Rot";
			this.panel_Pad_L_Rot.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_L_Rot.TabIndex = 17;
			this.panel_Pad_L_Rot.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_L_Rot
			// 
			this.panel_Key_L_Rot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_L_Rot.Location = new System.Drawing.Point(94, 187);
			this.panel_Key_L_Rot.Name = "panel_Key_L_Rot";
			this.panel_Key_L_Rot.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_L_Rot.TabIndex = 7;
			this.panel_Key_L_Rot.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_R_Rot
			// 
			this.panel_Pad_R_Rot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_R_Rot.Location = new System.Drawing.Point(175, 207);
			this.panel_Pad_R_Rot.Name = "panel_Pad_R_Rot";
			this.panel_Pad_R_Rot.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_R_Rot.TabIndex = 18;
			this.panel_Pad_R_Rot.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_R_Rot
			// 
			this.panel_Key_R_Rot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_R_Rot.Location = new System.Drawing.Point(94, 207);
			this.panel_Key_R_Rot.Name = "panel_Key_R_Rot";
			this.panel_Key_R_Rot.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_R_Rot.TabIndex = 8;
			this.panel_Key_R_Rot.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_Cancel
			// 
			this.panel_Pad_Cancel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Cancel.Location = new System.Drawing.Point(175, 147);
			this.panel_Pad_Cancel.Name = "panel_Pad_Cancel";
			this.panel_Pad_Cancel.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Cancel.TabIndex = 15;
			this.panel_Pad_Cancel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Cancel
			// 
			this.panel_Key_Cancel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Cancel.Location = new System.Drawing.Point(94, 147);
			this.panel_Key_Cancel.Name = "panel_Key_Cancel";
			this.panel_Key_Cancel.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Cancel.TabIndex = 5;
			this.panel_Key_Cancel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_Menu
			// 
			this.panel_Pad_Menu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Menu.Location = new System.Drawing.Point(175, 167);
			this.panel_Pad_Menu.Name = "panel_Pad_Menu";
			this.panel_Pad_Menu.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Menu.TabIndex = 16;
			this.panel_Pad_Menu.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Menu
			// 
			this.panel_Key_Menu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Menu.Location = new System.Drawing.Point(94, 167);
			this.panel_Key_Menu.Name = "panel_Key_Menu";
			this.panel_Key_Menu.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Menu.TabIndex = 6;
			this.panel_Key_Menu.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_Right
			// 
			this.panel_Pad_Right.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Right.Location = new System.Drawing.Point(175, 107);
			this.panel_Pad_Right.Name = "panel_Pad_Right";
			this.panel_Pad_Right.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Right.TabIndex = 13;
			this.panel_Pad_Right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Right
			// 
			this.panel_Key_Right.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Right.Location = new System.Drawing.Point(94, 107);
			this.panel_Key_Right.Name = "panel_Key_Right";
			this.panel_Key_Right.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Right.TabIndex = 3;
			this.panel_Key_Right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_Attack
			// 
			this.panel_Pad_Attack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Attack.Location = new System.Drawing.Point(175, 127);
			this.panel_Pad_Attack.Name = "panel_Pad_Attack";
			this.panel_Pad_Attack.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Attack.TabIndex = 14;
			this.panel_Pad_Attack.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Attack
			// 
			this.panel_Key_Attack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Attack.Location = new System.Drawing.Point(94, 127);
			this.panel_Key_Attack.Name = "panel_Key_Attack";
			this.panel_Key_Attack.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Attack.TabIndex = 4;
			this.panel_Key_Attack.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_Down
			// 
			this.panel_Pad_Down.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Down.Location = new System.Drawing.Point(175, 67);
			this.panel_Pad_Down.Name = "panel_Pad_Down";
			this.panel_Pad_Down.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Down.TabIndex = 11;
			this.panel_Pad_Down.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Down
			// 
			this.panel_Key_Down.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Down.Location = new System.Drawing.Point(94, 67);
			this.panel_Key_Down.Name = "panel_Key_Down";
			this.panel_Key_Down.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Down.TabIndex = 1;
			this.panel_Key_Down.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_Left
			// 
			this.panel_Pad_Left.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Left.Location = new System.Drawing.Point(175, 87);
			this.panel_Pad_Left.Name = "panel_Pad_Left";
			this.panel_Pad_Left.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Left.TabIndex = 12;
			this.panel_Pad_Left.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Left
			// 
			this.panel_Key_Left.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Left.Location = new System.Drawing.Point(94, 87);
			this.panel_Key_Left.Name = "panel_Key_Left";
			this.panel_Key_Left.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Left.TabIndex = 2;
			this.panel_Key_Left.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Pad_Up
			// 
			this.panel_Pad_Up.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Pad_Up.Location = new System.Drawing.Point(175, 47);
			this.panel_Pad_Up.Name = "panel_Pad_Up";
			this.panel_Pad_Up.Size = new System.Drawing.Size(75, 16);
			this.panel_Pad_Up.TabIndex = 10;
			this.panel_Pad_Up.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// panel_Key_Up
			// 
			this.panel_Key_Up.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Key_Up.Location = new System.Drawing.Point(94, 47);
			this.panel_Key_Up.Name = "panel_Key_Up";
			this.panel_Key_Up.Size = new System.Drawing.Size(75, 16);
			this.panel_Key_Up.TabIndex = 0;
			this.panel_Key_Up.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Key_Paint);
			// 
			// button_KeyConfig_Pad
			// 
			this.button_KeyConfig_Pad.Location = new System.Drawing.Point(175, 13);
			this.button_KeyConfig_Pad.Name = "button_KeyConfig_Pad";
			this.button_KeyConfig_Pad.Size = new System.Drawing.Size(75, 23);
			this.button_KeyConfig_Pad.TabIndex = 1;
			this.button_KeyConfig_Pad.Text = "パッド";
			this.button_KeyConfig_Pad.UseVisualStyleBackColor = true;
			this.button_KeyConfig_Pad.Click += new System.EventHandler(this.button_KeyConfig_Pad_Click);
			this.button_KeyConfig_Pad.MouseEnter += new System.EventHandler(this.button_KeyConfig_Pad_MouseEnter);
			// 
			// label_Key_Camera_R_Rot
			// 
			this.label_Key_Camera_R_Rot.AutoSize = true;
			this.label_Key_Camera_R_Rot.Location = new System.Drawing.Point(18, 210);
			this.label_Key_Camera_R_Rot.Name = "label_Key_Camera_R_Rot";
			this.label_Key_Camera_R_Rot.Size = new System.Drawing.Size(66, 12);
			this.label_Key_Camera_R_Rot.TabIndex = 109;
			this.label_Key_Camera_R_Rot.Text = "カメラ右回転";
			this.label_Key_Camera_R_Rot.MouseEnter += new System.EventHandler(this.label_Key_Camera_R_Rot_MouseEnter);
			// 
			// label_Key_Camera_L_Rot
			// 
			this.label_Key_Camera_L_Rot.AutoSize = true;
			this.label_Key_Camera_L_Rot.Location = new System.Drawing.Point(18, 190);
			this.label_Key_Camera_L_Rot.Name = "label_Key_Camera_L_Rot";
			this.label_Key_Camera_L_Rot.Size = new System.Drawing.Size(66, 12);
			this.label_Key_Camera_L_Rot.TabIndex = 108;
			this.label_Key_Camera_L_Rot.Text = "カメラ左回転";
			this.label_Key_Camera_L_Rot.MouseEnter += new System.EventHandler(this.label_Key_Camera_L_Rot_MouseEnter);
			// 
			// label_Key_Menu
			// 
			this.label_Key_Menu.AutoSize = true;
			this.label_Key_Menu.Location = new System.Drawing.Point(52, 170);
			this.label_Key_Menu.Name = "label_Key_Menu";
			this.label_Key_Menu.Size = new System.Drawing.Size(32, 12);
			this.label_Key_Menu.TabIndex = 107;
			this.label_Key_Menu.Text = "Menu";
			this.label_Key_Menu.MouseEnter += new System.EventHandler(this.label_Key_Menu_MouseEnter);
			// 
			// label_Key_Cancel
			// 
			this.label_Key_Cancel.AutoSize = true;
			this.label_Key_Cancel.Location = new System.Drawing.Point(44, 150);
			this.label_Key_Cancel.Name = "label_Key_Cancel";
			this.label_Key_Cancel.Size = new System.Drawing.Size(40, 12);
			this.label_Key_Cancel.TabIndex = 106;
			this.label_Key_Cancel.Text = "Cancel";
			this.label_Key_Cancel.MouseEnter += new System.EventHandler(this.label_Key_Cancel_MouseEnter);
			// 
			// label_Key_Attack
			// 
			this.label_Key_Attack.AutoSize = true;
			this.label_Key_Attack.Location = new System.Drawing.Point(45, 130);
			this.label_Key_Attack.Name = "label_Key_Attack";
			this.label_Key_Attack.Size = new System.Drawing.Size(39, 12);
			this.label_Key_Attack.TabIndex = 105;
			this.label_Key_Attack.Text = "Attack";
			this.label_Key_Attack.MouseEnter += new System.EventHandler(this.label_Key_Attack_MouseEnter);
			// 
			// label_Key_Right
			// 
			this.label_Key_Right.AutoSize = true;
			this.label_Key_Right.Location = new System.Drawing.Point(67, 110);
			this.label_Key_Right.Name = "label_Key_Right";
			this.label_Key_Right.Size = new System.Drawing.Size(17, 12);
			this.label_Key_Right.TabIndex = 104;
			this.label_Key_Right.Text = "→";
			this.label_Key_Right.MouseEnter += new System.EventHandler(this.label_Key_Move_MouseEnter);
			// 
			// label_Key_Left
			// 
			this.label_Key_Left.AutoSize = true;
			this.label_Key_Left.Location = new System.Drawing.Point(67, 90);
			this.label_Key_Left.Name = "label_Key_Left";
			this.label_Key_Left.Size = new System.Drawing.Size(17, 12);
			this.label_Key_Left.TabIndex = 103;
			this.label_Key_Left.Text = "←";
			this.label_Key_Left.MouseEnter += new System.EventHandler(this.label_Key_Move_MouseEnter);
			// 
			// label_Key_Down
			// 
			this.label_Key_Down.AutoSize = true;
			this.label_Key_Down.Location = new System.Drawing.Point(67, 70);
			this.label_Key_Down.Name = "label_Key_Down";
			this.label_Key_Down.Size = new System.Drawing.Size(17, 12);
			this.label_Key_Down.TabIndex = 102;
			this.label_Key_Down.Text = "↓";
			this.label_Key_Down.MouseEnter += new System.EventHandler(this.label_Key_Move_MouseEnter);
			// 
			// checkBox_DrawSkip
			// 
			this.checkBox_DrawSkip.AutoSize = true;
			this.checkBox_DrawSkip.Checked = true;
			this.checkBox_DrawSkip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_DrawSkip.Location = new System.Drawing.Point(23, 85);
			this.checkBox_DrawSkip.Name = "checkBox_DrawSkip";
			this.checkBox_DrawSkip.Size = new System.Drawing.Size(72, 16);
			this.checkBox_DrawSkip.TabIndex = 3;
			this.checkBox_DrawSkip.Text = "DrawSkip";
			this.checkBox_DrawSkip.UseVisualStyleBackColor = true;
			this.checkBox_DrawSkip.MouseEnter += new System.EventHandler(this.checkBox_DrawSkip_MouseEnter);
			// 
			// checkBox_shadow
			// 
			this.checkBox_shadow.AutoSize = true;
			this.checkBox_shadow.Checked = true;
			this.checkBox_shadow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_shadow.Location = new System.Drawing.Point(116, 85);
			this.checkBox_shadow.Name = "checkBox_shadow";
			this.checkBox_shadow.Size = new System.Drawing.Size(75, 16);
			this.checkBox_shadow.TabIndex = 4;
			this.checkBox_shadow.Text = "αShadow";
			this.checkBox_shadow.UseVisualStyleBackColor = true;
			this.checkBox_shadow.MouseEnter += new System.EventHandler(this.checkBox_shadow_MouseEnter);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(526, 384);
			this.Controls.Add(this.checkBox_shadow);
			this.Controls.Add(this.checkBox_DrawSkip);
			this.Controls.Add(this.groupBox_KeyConfig);
			this.Controls.Add(this.button_Default);
			this.Controls.Add(this.groupBox_Sync);
			this.Controls.Add(this.panel_Explanation);
			this.Controls.Add(this.button_Save);
			this.Controls.Add(this.groupBox_Window);
			this.Controls.Add(this.groupBox_Volume);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "だんじょん＆どらごん Config ver1.19";
			this.groupBox_Window.ResumeLayout(false);
			this.groupBox_Window.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_Bgm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_Se)).EndInit();
			this.groupBox_Volume.ResumeLayout(false);
			this.groupBox_Volume.PerformLayout();
			this.groupBox_Sync.ResumeLayout(false);
			this.groupBox_Sync.PerformLayout();
			this.groupBox_KeyConfig.ResumeLayout(false);
			this.groupBox_KeyConfig.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
