/*
 * Drives MainForm as a user would, through its menu, buttons and controls, reading private fields
 * by reflection and checking label text, message boxes, adapter output and log files. Open writes
 * the settings file the form reads while it is created and shown, then puts back any file that was
 * there before; Answer closes message boxes from a timer so modal calls return. Tests that connect
 * use the fixture's adapter on its TCP port or on USB0, and Adapters.Clear followed by Saw checks
 * which commands reached it. The shared adapter collection keeps these tests from running in
 * parallel with DeviceLinkTests on the same adapter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[Collection("adapter")]
public class MainFormTests
{
	/// <summary>
	/// Lines of this file, as the tests write them: a flag, the port, the baud rate, the BTMonitor
	/// flag and the address.
	/// </summary>
	private const string SettingFile = "/obdCELmSetting.txt";
	/// <summary>
	/// Text the log window shows when Send's input is not a number, checked for both empty and
	/// non-numeric input.
	/// </summary>
	private const string Hint = "Please enter correct command (Ex- AT, AT Z, SW...)";
	private readonly Adapters adapters;

	public MainFormTests(Adapters adapters)
	{
		this.adapters = adapters;
	}

	[Fact]
	public void StartOpensTheWindowWithItsTabsAndQuitEndsIt()
	{
		string title = null;
		string[] tabs = null;
		// The timer ticks only once Application.Run's message loop is running, so the form exists
		// by then; it stops itself so it acts just once.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
		timer.Tick += (sender, e) =>
		{
			timer.Stop();
			MainForm form = (MainForm)Application.OpenForms[0];
			title = form.Text;
			tabs = Get<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(page => page.Text).ToArray();
			// The second menu item ends the loop, so the entry point's Invoke below returns and
			// the test can check what the tick saw.
			form.Menu.MenuItems[1].PerformClick();
		};
		timer.Start();
		// Invoking the entry point runs Program.Main, which blocks in Application.Run until the
		// window closes.
		typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
		Assert.Equal("OBD-Logger", title);
		Assert.Equal(new[] { "Log", "Configuration" }, tabs);
	}

	[Fact]
	public void SavedSettingsFillTheControls()
	{
		// All five lines parse, so the BTMonitor flag disables the port and baud boxes while the
		// saved port still enables the play menu.
		using (MainForm form = Open("False\nUSB0\n9600\nTrue\n127.0.0.1:35000\n"))
		{
			Assert.True(Get<CheckBox>(form, "checkBoxBTMonitor").Checked);
			Assert.False(Get<ComboBox>(form, "comboBoxComPort").Enabled);
			Assert.False(Get<ComboBox>(form, "comboBoxBaudRate").Enabled);
			Assert.Equal("USB0", Get<ComboBox>(form, "comboBoxComPort").SelectedItem);
			Assert.Equal("9600", Get<ComboBox>(form, "comboBoxBaudRate").SelectedItem);
			Assert.Equal("127.0.0.1:35000", Get<TextBox>(form, "textBoxPath").Text);
			Assert.True(form.Menu.MenuItems[0].Enabled);
		}
		// A baud rate that is no number stops the reading before the BTMonitor flag and address.
		using (MainForm form = Open("False\nUSB0\nfast\nTrue\n127.0.0.1:35000\n"))
		{
			Assert.False(Get<CheckBox>(form, "checkBoxBTMonitor").Checked);
			// The address stays at its default when reading stops early.
			Assert.Equal("192.168.0.1:8080", Get<TextBox>(form, "textBoxPath").Text);
		}
	}

	[Fact]
	public void ConfigurationSetsPortRateAndMode()
	{
		using (MainForm form = Open(null))
		{
			ComboBox port = Get<ComboBox>(form, "comboBoxComPort");
			ComboBox baud = Get<ComboBox>(form, "comboBoxBaudRate");
			CheckBox monitor = Get<CheckBox>(form, "checkBoxBTMonitor");
			// Port names are listed as FilterResource shapes them, so /dev/ttyUSB0 shows as USB0
			// and com3 as 3.
			Assert.Equal(SerialPort.GetPortNames().Select(MainForm.FilterResource), port.Items.Cast<string>());
			// With no settings file no port is chosen, so play stays off until one is selected;
			// the baud rate is 38400 until another is picked.
			Assert.False(form.Menu.MenuItems[0].Enabled);
			port.SelectedItem = "USB0";
			Assert.True(form.Menu.MenuItems[0].Enabled);
			Assert.Equal("USB0", Get<string>(form, "comPort"));
			Assert.Equal(38400, Get<int>(form, "baudRate"));
			baud.SelectedItem = "9600";
			Assert.Equal(9600, Get<int>(form, "baudRate"));
			monitor.Checked = true;
			// Checking BTMonitor turns the serial boxes off and sets the mode; clearing it undoes
			// both.
			Assert.False(port.Enabled || baud.Enabled);
			Assert.True(Get<bool>(form, "bTMonitorMode"));
			monitor.Checked = false;
			Assert.True(port.Enabled && baud.Enabled);
			Assert.False(Get<bool>(form, "bTMonitorMode"));
		}
		Assert.Equal("USB0", MainForm.FilterResource("/dev/ttyUSB0"));
		Assert.Equal("3", MainForm.FilterResource("com3"));
	}

	[Fact]
	public void SendShowsTheCommandTableEntry()
	{
		using (MainForm form = Open(null))
		{
			// Without a connection, Send looks a number up in the command table: 133 and 0 give
			// entries, text or empty input gives Hint, and numbers outside the table, such as 5000
			// or -1, give the unknown-command text.
			Assert.Equal(StringResources.q(1588809075), Send(form, "133"));
			Assert.Equal(StringResources.q(1588817615), Send(form, "0"));
			Assert.Equal(Hint, Send(form, "abc"));
			Assert.Equal(Hint, Send(form, string.Empty));
			Assert.Equal("Unknown AT command 5000, Please refer Manual or ELM327 Datasheet.", Send(form, "5000"));
			Assert.Equal("Unknown AT command -1, Please refer Manual or ELM327 Datasheet.", Send(form, "-1"));
		}
	}

	[Fact]
	public void PlayOverSerialConnectsPingsAndPauses()
	{
		using (MainForm form = Open(null))
		{
			MenuItem play = form.Menu.MenuItems[0];
			Get<ComboBox>(form, "comboBoxComPort").SelectedItem = "USB0";
			// Removing the USB0 link makes the serial open fail, so the log window shows the
			// connection hint and the menu stays at Play; relinking lets the next click connect.
			File.Delete("USB0");
			play.PerformClick();
			Assert.Equal("Check OBDCELm connection or disable bluetooth", Get<Label>(form, "logWindow").Text);
			Assert.Equal("Play", play.Text);
			adapters.LinkPort();
			play.PerformClick();
			Assert.Equal(StringResources.q(1588817869), Get<Label>(form, "logWindow").Text);
			Assert.Equal("Pause", play.Text);
			// Clear drops earlier adapter output, so Saw finds only the command the play/pause
			// button sends, which shows it went through the pty to the adapter.
			adapters.Clear();
			Get<Button>(form, "buttonPlayPause").PerformClick();
			Assert.True(adapters.Saw(StringResources.q(1588825597) + " -> "));
			// Clicking the menu again while connected pauses and turns it back to Play.
			play.PerformClick();
			Assert.Equal("Play", play.Text);
		}
	}

	[Fact]
	public void PlayOverTcpConnectsAndPauseDisconnects()
	{
		using (MainForm form = Open(null))
		{
			MenuItem play = form.Menu.MenuItems[0];
			Get<CheckBox>(form, "checkBoxBTMonitor").Checked = true;
			// A host name is not accepted as an address, so one message box comes up and playing
			// does not start.
			Get<TextBox>(form, "textBoxPath").Text = "localhost:35000";
			Assert.Equal(new[] { "Not entered correct IP Address(example - 192.168.0.1:8080). Please correct and start playing again." }, Answer(play.PerformClick));
			Assert.Equal("Play", play.Text);
			adapters.Clear();
			PlayOverTcp(form);
			Assert.Equal("Pause", play.Text);
			// The adapter printing this start-up command shows the TCP link reached it.
			Assert.True(adapters.Saw(StringResources.q(1588825418) + " -> "));
			play.PerformClick();
			Assert.Equal("Play", play.Text);
			// The adapter prints disconnected when its read returns zero bytes, so this shows
			// Pause closed the socket.
			Assert.True(adapters.Saw("disconnected"));
		}
	}

	[Fact]
	public void PlayPauseButtonPingsAndEmptySendReadsTroubleCodes()
	{
		using (MainForm form = Open(null))
		{
			PlayOverTcp(form);
			adapters.Clear();
			Get<Button>(form, "buttonPlayPause").PerformClick();
			Assert.True(adapters.Saw(StringResources.q(1588825597) + " -> "));
			string entry = StringResources.q(1588824474);
			// An empty Send while connected reads trouble codes: the reply pairs 01 33, 02 20 and
			// 00 00 each give an entry, the first matching Send's answer for 133 and the last its
			// answer for 0, each preceded by the same text.
			Assert.Equal("43 01 33 02 20 00 00 " + entry + StringResources.q(1588809075) + entry + StringResources.q(1588812403) + entry + StringResources.q(1588817615), Send(form, string.Empty));
			Assert.Equal(StringResources.q(1588809075), Send(form, "133"));
			form.Close();
		}
	}

	[Fact]
	public void ClosingTheWindowDisconnects()
	{
		MainForm form = Open(null);
		PlayOverTcp(form);
		adapters.Clear();
		// Closing the window without pausing first must still close the socket for the adapter to
		// print disconnected.
		form.Close();
		Assert.True(adapters.Saw("disconnected"));
	}

	[Fact]
	public void LoggingWritesCaughtErrorsToBothLogs()
	{
		// FreePort gives a port with nothing listening, so the saved TCP address fails to connect.
		int port = Adapters.FreePort();
		using (MainForm form = Open("True\nUSB0\n38400\nTrue\n127.0.0.1:" + port + "\n"))
		{
			// Sizes are taken first, with a missing file counted as empty, so any growth shows
			// what the clicks wrote.
			long logSize = Size("/obdCELmLogAction.txt");
			long errorLogSize = Size(StringResources.q(1588817873));
			// Each failed play shows exactly one message box; after the first click the error log
			// has grown, and after the second the action log has.
			Assert.Single(Answer(form.Menu.MenuItems[0].PerformClick));
			Assert.True(Size(StringResources.q(1588817873)) > errorLogSize);
			Assert.Single(Answer(form.Menu.MenuItems[0].PerformClick));
			Assert.True(Size("/obdCELmLogAction.txt") > logSize);
		}
	}

	[Fact]
	public void DownloadComparesTheServedVersion()
	{
		using (MainForm form = Open(null))
		{
			Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
			Button download = Get<Button>(form, "buttonUpdate");
			// Before the local server starts, the check gives the connection message.
			Assert.Equal(new[] { "Please Check Internet Connection." }, Answer(download.PerformClick));
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			Process server = Process.Start(new ProcessStartInfo("python3", "-m http.server 80 --bind 127.0.0.1 --directory " + folder) { UseShellExecute = false });
			try
			{
				Version version = typeof(MainForm).Assembly.GetName().Version;
				// A served major version one above the assembly's, such as 2.0 for 1.x, counts as
				// newer; the assembly's own version counts as up to date.
				Serve(folder, new Version(version.Major + 1, 0).ToString());
				Assert.Equal(new[] { "A new version is available." }, Answer(download.PerformClick));
				Serve(folder, version.ToString());
				Assert.Equal(new[] { "Nice ! Your version of LegendaryLogger is up to date." }, Answer(download.PerformClick));
			}
			finally
			{
				// Killing the server in finally frees port 80 even when an assert fails.
				server.Kill();
			}
		}
	}

	private static void Serve(string folder, string version)
	{
		// Writes the update file the server hands out, then waits up to five seconds, in 100 ms
		// steps, until port 80 accepts a connection, so the first download does not race the
		// server's start.
		File.WriteAllText(Path.Combine(folder, "LegendaryLoggerUpdate.xml"), "<Legendary><Version><CurrentVersion>" + version + "</CurrentVersion><DownloadURL>http://updates.example/OBD-Logger.zip</DownloadURL></Version></Legendary>");
		for (int i = 0; i < 50; i++)
		{
			try
			{
				new TcpClient("127.0.0.1", 80).Close();
				return;
			}
			catch (SocketException)
			{
				Thread.Sleep(100);
			}
		}
	}

	private void PlayOverTcp(MainForm form)
	{
		Get<CheckBox>(form, "checkBoxBTMonitor").Checked = true;
		// Connects over TCP to Link's adapter port; with the BTMonitor flag set, the address is
		// used instead of the serial port.
		Get<TextBox>(form, "textBoxPath").Text = "127.0.0.1:" + adapters.Port;
		form.Menu.MenuItems[0].PerformClick();
	}

	/// <summary>Shows a new window that reads settings as given, or none when null, as saved.</summary>
	private static MainForm Open(string settings)
	{
		// Any saved settings are set aside and put back after Show, since the form has read the
		// file by then; null settings leave no file, so the form starts from its defaults.
		string saved = File.Exists(SettingFile) ? File.ReadAllText(SettingFile) : null;
		File.Delete(SettingFile);
		if (settings != null)
		{
			File.WriteAllText(SettingFile, settings);
		}
		MainForm form = new MainForm();
		form.Show();
		File.Delete(SettingFile);
		if (saved != null)
		{
			File.WriteAllText(SettingFile, saved);
		}
		return form;
	}

	private static string Send(MainForm form, string text)
	{
		Get<TextBox>(form, "textBoxInput").Text = text;
		Get<Button>(form, "buttonSend").PerformClick();
		return Get<Label>(form, "logWindow").Text;
	}

	/// <summary>Runs the action, reading and closing each message box it shows.</summary>
	private static List<string> Answer(Action action)
	{
		List<string> texts = new List<string>();
		// PerformClick blocks while a message box is open, but the box's modal loop still runs
		// this timer, which reads the text from Mono's private msgbox_text field and closes the
		// box so the action returns.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += (sender, e) =>
		{
			foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
			{
				FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					texts.Add((string)text.GetValue(box));
					box.Close();
				}
			}
		};
		timer.Start();
		action();
		timer.Dispose();
		return texts;
	}

	private static long Size(string path)
	{
		return File.Exists(path) ? new FileInfo(path).Length : 0;
	}

	private static T Get<T>(MainForm form, string field)
	{
		// Reads a private instance field by name; a wrong name makes GetField return null, and the
		// call then throws.
		return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}
}
