/*
 * Runs a small window for an adapter link. At load it fills the port list and restores connection
 * settings from a text file. The user picks a serial port and baud rate, or an IP:port pair, and a
 * typed number is turned into a stored string that is shown in the log label. The Play menu
 * handler in the designer partial reads comPort, baudRate, ipAddressPort, isLogging and
 * bTMonitorMode to build a DeviceLink into obdCELm, and it flips playMode, which the Send and
 * Play/Pause buttons then check. Closing disconnects the link, and the Download button compares
 * the running assembly version with one read from a remote XML file.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Resources;
using System.Timers;

public sealed partial class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Exception log file, opened in append mode whenever a caught exception is recorded while
    /// isLogging is true. The leading slash anchors the path at the file system root, not at the
    /// working directory.
    /// </summary>
    private String logFileName = "/obdCELmLogAction.txt";
    /// <summary>
    /// Settings file read by readFileData one line at a time, in this fixed order: logging flag,
    /// COM port, baud rate, BTMonitor flag, IP:port.
    /// </summary>
    private String settingFileName = "/obdCELmSetting.txt";
    /// <summary>
    /// True while a link is open in play mode. It is set and cleared by the Play/Pause menu handler
    /// in the designer partial, and Send and Play/Pause read it to decide whether obdCELm may be
    /// used.
    /// </summary>
    private bool playMode = false;
    /// <summary>
    /// Mirrors checkBoxBTMonitor. When true, the Play handler parses textBoxPath as host:port and
    /// connects over it, ignoring comPort and baudRate.
    /// </summary>
    private bool bTMonitorMode = false;
    /// <summary>
    /// Active link, which stays null until the Play handler constructs one. Code that touches it
    /// either checks playMode first or swallows the exception that a null reference would raise.
    /// </summary>
    private DeviceLink obdCELm;
	/// <summary>
	/// Port name as listed in comboBoxComPort after FilterResource, or as read raw from the second
	/// line of the settings file.
	/// </summary>
	private string comPort;
	/// <summary>
	/// The default 38400 matches one of the four items the designer adds to comboBoxBaudRate, so
	/// the constructor can select it by its string form.
	/// </summary>
	private int baudRate = 38400;
	/// <summary>
	/// Host:port pair used in BTMonitor mode. It is replaced by the fifth settings line, and again
	/// by textBoxPath once the Play handler has parsed it without error.
	/// </summary>
	private String ipAddressPort = "192.168.0.1:8080";
    /// <summary>
    /// When true, every handled exception in the settings and play paths is appended to logFileName
    /// and also shown in a message box. It comes from the first settings line.
    /// </summary>
    private Boolean isLogging = false;
    /// <summary>
    /// When true, Play/Pause does nothing, Send ignores play mode, readFileData loads nothing, and
    /// selecting a port no longer enables the Play menu item.
    /// </summary>
    private Boolean isOn = false;

    /// <summary>
    /// Runs before Load. The settings file is read later, in MainForm_Load, once the COM port list
    /// exists to select from.
    /// </summary>
    public MainForm()
	{
		// Required designer method
		InitializeComponent();
		// Selecting the item by its text raises comboBoxBaudRate_SelectedIndexChanged, which
		// parses "38400" and writes the same value back into baudRate.
		comboBoxBaudRate.SelectedItem = this.baudRate.ToString();
	}

	/// <summary>
	/// Starting and stopping the link belong to the Play menu item. This button only sends a ping
	/// over a link that is already open.
	/// </summary>
	private void buttonPlayPause_Click(object sender, System.EventArgs e)
	{
        if (this.isOn)
        {
            return;
        }
        // playMode is tested first, and && short-circuits, so IsConnected is not called on obdCELm
        // before the Play handler has created it.
        if (this.playMode && this.obdCELm.IsConnected())
        {
            this.obdCELm.Ping();
        }
	}

    /// <summary>
    /// Each branch converts the typed text to an index into executeCommand's table and shows the
    /// returned string in logWindow; the branches differ only in how empty input is handled. The
    /// text must be a decimal integer. "AT" throws FormatException and "99999999999" throws
    /// OverflowException, and both are caught and replaced by the hint text. An integer outside the
    /// table raises nothing here, because executeCommand returns its own "Unknown AT command"
    /// string.
    /// </summary>
    private void buttonSend_Click(object sender, System.EventArgs e) 
    {
        if (this.isOn)
        {
            // With isOn set, empty input is ignored and the previous log text stays on screen.
            if (this.textBoxInput.Text == string.Empty) { return; }
            try 
            {
                 // For example, "0" shows the first table entry and "-1" shows the unknown-command
                 // text built in executeCommand.
                 logWindow.Text = this.executeCommand (Convert.ToInt32(textBoxInput.Text));
            }
            catch (Exception)
            {
                // Any conversion failure lands here, including text that is not a number.
                logWindow.Text = "Please enter correct command (Ex- AT, AT Z, SW...)";
            }
        }else if(this.playMode){
            // While playing, an empty box is not a parse error.
            if (this.textBoxInput.Text == string.Empty)
            {
                // Shows whatever the open link's DecodeHexPairs returns, instead of a table entry.
                logWindow.Text = this.obdCELm.DecodeHexPairs();
                // Returning here keeps the empty string away from Convert.ToInt32 below.
                return;
            }
            try
            {
                 logWindow.Text = this.executeCommand (Convert.ToInt32(textBoxInput.Text));
            }
            catch (Exception)
            {
                logWindow.Text = "Please enter correct command (Ex- AT, AT Z, SW...)";
            }
        }else {
            // Neither on nor playing: an empty box reaches Convert.ToInt32, which throws
            // FormatException, so the hint appears instead of nothing.
            try
            {
                 logWindow.Text = this.executeCommand (Convert.ToInt32(textBoxInput.Text));
            }
            catch (Exception)
            {
                logWindow.Text = "Please enter correct command (Ex- AT, AT Z, SW...)";
            }
        }
    }


    /// <summary>
    /// Selecting a port stores it and unlocks the Play menu item, which the designer creates
    /// disabled. A null SelectedItem makes ToString throw, and the empty catch then leaves comPort
    /// and the menu item unchanged. readFileData also triggers this handler when it selects the
    /// saved port.
    /// </summary>
    private void comboBoxComPort_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		try
		{
			// The stored name is the filtered list entry, not whatever the settings file
			// contained.
			this.setComPort(comboBoxComPort.SelectedItem.ToString());
			// With isOn set, Play stays in whatever enabled state it already had.
			if (!this.isOn) {
				menuItem1.Enabled = true;
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// setComPort, getComPort, setBaudRate and getBaudRate only wrap the fields. The Play handler
	/// reads comPort and baudRate directly, so these accessors do not affect it.
	/// </summary>
	private void setComPort(String comPort)
	{
		this.comPort = comPort;
	}

	private String getComPort()
	{
		return this.comPort;
	}

	private void setBaudRate(int baudRate)
	{
		this.baudRate = baudRate;
	}

	private int getBaudRate()
	{
		return this.baudRate;
	}

	/// <summary>
	/// Parses the selected item, one of "4800", "9600", "38400" or "115000". If the conversion
	/// throws, baudRate is reset to 38400 so that it still holds a listed rate.
	/// </summary>
	private void comboBoxBaudRate_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		try
		{
			// SelectedItem is the string added by the designer, so Convert turns "9600" into 9600.
			this.setBaudRate(Convert.ToInt32(comboBoxBaudRate.SelectedItem));
		}
		catch (Exception)
		{
			// Fallback matches the field's initial value and the constructor's default selection.
			this.setBaudRate(38400);
		}
	}

	/// <summary>
	/// Fills the port list before reading settings, so the saved port string can be matched against
	/// the filtered names.
	/// </summary>
	private void MainForm_Load(object sender, System.EventArgs e)
	{
		try
		{
			// Any exception while listing ports is swallowed. The combo box may then stay empty
			// and the saved port cannot be selected.
			String[] names = System.IO.Ports.SerialPort.GetPortNames();
            foreach (String name in names)
            {
                // Each name keeps only digits and uppercase letters, so "COM3:" is listed as
                // "COM3".
                comboBoxComPort.Items.Add(MainForm.FilterResource(name));
            }
		}
		catch (Exception)
		{
		}
		// Read after the list is filled, so that a saved port can be selected.
		this.readFileData();
	}

	/// <summary>
	/// Restores settings from settingFileName in a fixed line order. Each value is applied through
	/// a control, so the controls' change handlers run as if the user had chosen it. Nothing is
	/// loaded when isOn is set or the file is absent. A line that fails to convert throws to the
	/// outer catch, which abandons every later line and leaves those settings at their current
	/// values.
	/// </summary>
	public void readFileData()
	{
		if (!this.isOn && File.Exists(this.settingFileName))
		{
			try
			{
				// The using block closes the reader even when a conversion below throws out to the
				// outer catch.
				using (StreamReader sr = new StreamReader(this.settingFileName))
				{
					// isLogging is read first so that the catches below already know whether to
					// log. The line must hold "True" or "False" text.
					this.isLogging = Convert.ToBoolean(sr.ReadLine());
                    // Kept raw, so comPort holds the file value even when no list item matches it.
                    this.comPort = sr.ReadLine();
                    try
                    {
                        // A matching item raises comboBoxComPort_SelectedIndexChanged, which
                        // stores the filtered name and enables Play.
                        this.comboBoxComPort.SelectedItem = this.comPort;
                    }
                    catch (Exception exception)
                    {
                        // This inner catch shows a hint and then continues with the baud rate line
                        // rather than abandoning the rest of the file.
                        MessageBox.Show("Please Check COM Port Configuration");
                        if (this.isLogging)
                        {
                            // The second argument, true, opens the file in append mode, so each
                            // exception adds one timestamped line after the earlier ones.
                            using (StreamWriter substream = new StreamWriter(this.logFileName, true))
                            {
                                substream.WriteLine("Exception caught at - " + DateTime.Now + " - " + exception.ToString());
                            }
                            MessageBox.Show(exception.ToString());
                        }
                    }
					// A non-numeric line throws to the outer catch, which skips the BTMonitor and
					// IP lines. baudRate is set before the combo box, and the combo handler writes
					// it again when an item matches.
					this.baudRate = Convert.ToInt32(sr.ReadLine());
                    try
                    {
                        // For example, "9600" selects the second item. A value with no matching
                        // item, such as 57600, stays in baudRate without a selection.
                        this.comboBoxBaudRate.SelectedItem = this.baudRate.ToString();
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("Please Check Baudrate Configuration");
                        if (this.isLogging)
                        {
                            using (StreamWriter substream = new StreamWriter(this.logFileName, true))
                            {
                                substream.WriteLine("Exception caught at - " + DateTime.Now + " - " + exception.ToString());
                            }
                            MessageBox.Show(exception.ToString());
                        }
                    }
                    // Setting Checked raises checkBoxBTMonitor_CheckedChanged, which sets
                    // bTMonitorMode and enables or disables the port and baud controls.
                    this.checkBoxBTMonitor.Checked = Convert.ToBoolean(sr.ReadLine());
                    // The fifth line goes into both ipAddressPort and textBoxPath. The Play
                    // handler reparses the text box before it uses the address.
                    this.ipAddressPort = sr.ReadLine();
                    this.textBoxPath.Text = this.ipAddressPort;
				}
			}
			catch (Exception exception)
			{
				// Without isLogging, a failure anywhere in the read is silent, apart from the two
				// inner message boxes.
				if (this.isLogging)
				{
                    using (StreamWriter substream = new StreamWriter(this.logFileName, true))
                    {
                        substream.WriteLine("Exception caught at - " + DateTime.Now + " - " + exception.ToString());
                    }
					MessageBox.Show(exception.ToString());
				}
			}
		}
	}

	/// <summary>
	/// Keeps only ASCII digits and uppercase A to Z, dropping everything else. For example,
	/// "COM10:" becomes "COM10" and "com3" becomes an empty string, because lowercase letters are
	/// removed. A null argument throws NullReferenceException at the foreach.
	/// </summary>
	public static String FilterResource(String inText)
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Compares character codes directly, so accented or other non-ASCII letters are removed
		// too.
		foreach (Char c in inText)
			if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z'))
				stringBuilder.Append(c);
		return stringBuilder.ToString();
	}

    /// <summary>
    /// Rebuilds the whole table on every call, asking StringResources.q for each entry, then
    /// returns the entry at commandNo. An entry's position is the number the user types into Send,
    /// so inserting, removing or reordering entries shifts what every later number returns.
    /// </summary>
    public String executeCommand(int commandNo) 
    {
        String result;
        // Each element is looked up by its numeric key when the array is built. Callers depend
        // only on the order of the entries, not on the keys.
        String[] commandBank = new String[]
        {
            StringResources.q(1588817615), StringResources.q(1588817655), StringResources.q(1588817550), StringResources.q(1588817226), StringResources.q(1588817152),
            StringResources.q(1588817375), StringResources.q(1588817301), StringResources.q(1588817314), StringResources.q(1588817016), StringResources.q(1588816951),
            StringResources.q(1588817101), StringResources.q(1588817031), StringResources.q(1588816765), StringResources.q(1588816701), StringResources.q(1588816881),
            StringResources.q(1588816815), StringResources.q(1588816391), StringResources.q(1588816625), StringResources.q(1588816547), StringResources.q(1588816157),
            StringResources.q(1588816335), StringResources.q(1588816257), StringResources.q(1588815999), StringResources.q(1588815935), StringResources.q(1588816115),
            StringResources.q(1588816041), StringResources.q(1588815721), StringResources.q(1588815836), StringResources.q(1588815744), StringResources.q(1588815435),
            StringResources.q(1588815423), StringResources.q(1588815601), StringResources.q(1588815543), StringResources.q(1588815222), StringResources.q(1588815117),
            StringResources.q(1588815296), StringResources.q(1588815236), StringResources.q(1588814942), StringResources.q(1588814876), StringResources.q(1588815059),
            StringResources.q(1588814978), StringResources.q(1588814656), StringResources.q(1588814592), StringResources.q(1588814810), StringResources.q(1588814744),
            StringResources.q(1588814431), StringResources.q(1588814343), StringResources.q(1588814530), StringResources.q(1588814477), StringResources.q(1588814153),
            StringResources.q(1588814107), StringResources.q(1588814301), StringResources.q(1588814227), StringResources.q(1588813906), StringResources.q(1588813928),
            StringResources.q(1588813862), StringResources.q(1588814076), StringResources.q(1588814006), StringResources.q(1588821876), StringResources.q(1588821771),
            StringResources.q(1588821953), StringResources.q(1588821919), StringResources.q(1588821589), StringResources.q(1588821615), StringResources.q(1588821549),
            StringResources.q(1588821740), StringResources.q(1588821664), StringResources.q(1588821345), StringResources.q(1588821304), StringResources.q(1588821492),
            StringResources.q(1588821437), StringResources.q(1588821064), StringResources.q(1588821005), StringResources.q(1588821186), StringResources.q(1588821120),
            StringResources.q(1588820800), StringResources.q(1588820763), StringResources.q(1588820954), StringResources.q(1588820890), StringResources.q(1588820574),
            StringResources.q(1588820510), StringResources.q(1588820703), StringResources.q(1588820626), StringResources.q(1588820305), StringResources.q(1588820241),
            StringResources.q(1588820437), StringResources.q(1588820373), StringResources.q(1588820054), StringResources.q(1588820070), StringResources.q(1588820023),
            StringResources.q(1588820161), StringResources.q(1588820127), StringResources.q(1588819793), StringResources.q(1588819732), StringResources.q(1588819751),
            StringResources.q(1588819954), StringResources.q(1588819854), StringResources.q(1588819572), StringResources.q(1588819468), StringResources.q(1588819653),
            StringResources.q(1588819598), StringResources.q(1588819270), StringResources.q(1588819212), StringResources.q(1588819418), StringResources.q(1588819345),
            StringResources.q(1588819370), StringResources.q(1588818969), StringResources.q(1588819198), StringResources.q(1588819107), StringResources.q(1588818705),
            StringResources.q(1588818881), StringResources.q(1588818840), StringResources.q(1588818501), StringResources.q(1588818450), StringResources.q(1588818472),
            StringResources.q(1588818656), StringResources.q(1588818619), StringResources.q(1588818284), StringResources.q(1588818213), StringResources.q(1588818431),
            StringResources.q(1588818355), StringResources.q(1588818045), StringResources.q(1588817965), StringResources.q(1588818157), StringResources.q(1588818094),
            StringResources.q(1588809577), StringResources.q(1588809683), StringResources.q(1588809629), StringResources.q(1588809657), StringResources.q(1588809246),
            StringResources.q(1588809254), StringResources.q(1588809466), StringResources.q(1588809406), StringResources.q(1588809075), StringResources.q(1588809009),
            StringResources.q(1588809214), StringResources.q(1588809145), StringResources.q(1588808829), StringResources.q(1588808753), StringResources.q(1588808950),
            StringResources.q(1588808884), StringResources.q(1588808561), StringResources.q(1588808508), StringResources.q(1588808688), StringResources.q(1588808628),
            StringResources.q(1588808265), StringResources.q(1588808207), StringResources.q(1588808436), StringResources.q(1588808375), StringResources.q(1588808006),
            StringResources.q(1588808033), StringResources.q(1588807973), StringResources.q(1588808185), StringResources.q(1588808126), StringResources.q(1588807804),
            StringResources.q(1588807737), StringResources.q(1588807908), StringResources.q(1588807864), StringResources.q(1588807548), StringResources.q(1588807473),
            StringResources.q(1588807671), StringResources.q(1588807612), StringResources.q(1588807295), StringResources.q(1588807219), StringResources.q(1588807415),
            StringResources.q(1588807348), StringResources.q(1588806986), StringResources.q(1588806967), StringResources.q(1588807154), StringResources.q(1588807056),
            StringResources.q(1588807100), StringResources.q(1588806727), StringResources.q(1588806764), StringResources.q(1588806665), StringResources.q(1588806876),
            StringResources.q(1588806905), StringResources.q(1588806790), StringResources.q(1588806494), StringResources.q(1588806428), StringResources.q(1588806442),
            StringResources.q(1588806625), StringResources.q(1588806587), StringResources.q(1588806267), StringResources.q(1588806195), StringResources.q(1588806388),
            StringResources.q(1588806287), StringResources.q(1588805953), StringResources.q(1588805889), StringResources.q(1588806105), StringResources.q(1588806034),
            StringResources.q(1588805717), StringResources.q(1588805743), StringResources.q(1588805679), StringResources.q(1588805863), StringResources.q(1588805816),
            StringResources.q(1588813683), StringResources.q(1588813577), StringResources.q(1588813773), StringResources.q(1588813715), StringResources.q(1588813730),
            StringResources.q(1588813433), StringResources.q(1588813314), StringResources.q(1588813528), StringResources.q(1588813462), StringResources.q(1588813484),
            StringResources.q(1588813178), StringResources.q(1588813104), StringResources.q(1588813262), StringResources.q(1588813188), StringResources.q(1588812882),
            StringResources.q(1588812904), StringResources.q(1588812839), StringResources.q(1588813054), StringResources.q(1588812981), StringResources.q(1588812635),
            StringResources.q(1588812649), StringResources.q(1588812601), StringResources.q(1588812786), StringResources.q(1588812696), StringResources.q(1588812372),
            StringResources.q(1588812403), StringResources.q(1588812347), StringResources.q(1588812433), StringResources.q(1588812127), StringResources.q(1588812038),
            StringResources.q(1588812239), StringResources.q(1588812215), StringResources.q(1588811885), StringResources.q(1588811819), StringResources.q(1588811922),
            StringResources.q(1588811611), StringResources.q(1588811541), StringResources.q(1588811577), StringResources.q(1588811726), StringResources.q(1588811675),
            StringResources.q(1588811682), StringResources.q(1588811366), StringResources.q(1588811296), StringResources.q(1588811516), StringResources.q(1588811401),
            StringResources.q(1588811077), StringResources.q(1588811015), StringResources.q(1588811219), StringResources.q(1588811240), StringResources.q(1588811170),
            StringResources.q(1588810850), StringResources.q(1588810812), StringResources.q(1588810959), StringResources.q(1588810881), StringResources.q(1588810561),
            StringResources.q(1588810515), StringResources.q(1588810542), StringResources.q(1588810650), StringResources.q(1588810364), StringResources.q(1588810272),
            StringResources.q(1588810389), StringResources.q(1588810050), StringResources.q(1588810046), StringResources.q(1588810221), StringResources.q(1588810147),
            StringResources.q(1588809826), StringResources.q(1588809940), StringResources.q(1588809976), StringResources.q(1588809869), StringResources.q(1588801375),
            StringResources.q(1588801379), StringResources.q(1588801328), StringResources.q(1588801474), StringResources.q(1588801430), StringResources.q(1588801467),
            StringResources.q(1588801141), StringResources.q(1588801049), StringResources.q(1588801070), StringResources.q(1588801272), StringResources.q(1588801164),
            StringResources.q(1588800849), StringResources.q(1588800867), StringResources.q(1588800823), StringResources.q(1588800964), StringResources.q(1588800918),
            StringResources.q(1588800954), StringResources.q(1588800591), StringResources.q(1588800537), StringResources.q(1588800557), StringResources.q(1588800754),
            StringResources.q(1588800652), StringResources.q(1588800336), StringResources.q(1588800357), StringResources.q(1588800311), StringResources.q(1588800452),
            StringResources.q(1588800490), StringResources.q(1588800421), StringResources.q(1588800074), StringResources.q(1588800024), StringResources.q(1588800043),
            StringResources.q(1588800248), StringResources.q(1588800142), StringResources.q(1588799839), StringResources.q(1588799840), StringResources.q(1588799745),
            StringResources.q(1588799782), StringResources.q(1588799996), StringResources.q(1588799876), StringResources.q(1588799916), StringResources.q(1588799604),
            StringResources.q(1588799516), StringResources.q(1588799524), StringResources.q(1588799692), StringResources.q(1588799636), StringResources.q(1588799676),
            StringResources.q(1588799300), StringResources.q(1588799341), StringResources.q(1588799286), StringResources.q(1588799455), StringResources.q(1588799458),
            StringResources.q(1588799399), StringResources.q(1588799076), StringResources.q(1588799013), StringResources.q(1588799177), StringResources.q(1588799128),
            StringResources.q(1588799151), StringResources.q(1588798743), StringResources.q(1588798917), StringResources.q(1588798851), StringResources.q(1588798580),
            StringResources.q(1588798492), StringResources.q(1588798661), StringResources.q(1588798644), StringResources.q(1588798323), StringResources.q(1588798267),
            StringResources.q(1588798445), StringResources.q(1588798373), StringResources.q(1588798075), StringResources.q(1588798001), StringResources.q(1588798152),
            StringResources.q(1588798081), StringResources.q(1588797766), StringResources.q(1588797697), StringResources.q(1588797892), StringResources.q(1588797848),
            StringResources.q(1588797534), StringResources.q(1588797463), StringResources.q(1588797654), StringResources.q(1588797677), StringResources.q(1588797605),
            StringResources.q(1588805503), StringResources.q(1588805435), StringResources.q(1588805613), StringResources.q(1588805551), StringResources.q(1588805226),
            StringResources.q(1588805335), StringResources.q(1588805271), StringResources.q(1588804945), StringResources.q(1588804883), StringResources.q(1588805085),
            StringResources.q(1588805023), StringResources.q(1588804697), StringResources.q(1588804635), StringResources.q(1588804805), StringResources.q(1588804743),
            StringResources.q(1588804417), StringResources.q(1588804355), StringResources.q(1588804557), StringResources.q(1588804495), StringResources.q(1588804180),
            StringResources.q(1588804160), StringResources.q(1588804207), StringResources.q(1588804305), StringResources.q(1588804332), StringResources.q(1588804280),
            StringResources.q(1588803907), StringResources.q(1588803853), StringResources.q(1588804043), StringResources.q(1588804016), StringResources.q(1588803682),
            StringResources.q(1588803618), StringResources.q(1588803820), StringResources.q(1588803754), StringResources.q(1588803351), StringResources.q(1588803521),
            StringResources.q(1588803457), StringResources.q(1588803164), StringResources.q(1588803095), StringResources.q(1588803118), StringResources.q(1588803303),
            StringResources.q(1588803257), StringResources.q(1588802942), StringResources.q(1588802873), StringResources.q(1588803068), StringResources.q(1588802992),
            StringResources.q(1588802678), StringResources.q(1588802579), StringResources.q(1588802779), StringResources.q(1588802717), StringResources.q(1588802384),
            StringResources.q(1588802323), StringResources.q(1588802319), StringResources.q(1588802363), StringResources.q(1588802519), StringResources.q(1588802499),
            StringResources.q(1588802559), StringResources.q(1588802486), StringResources.q(1588802167), StringResources.q(1588802101), StringResources.q(1588802255),
            StringResources.q(1588802191), StringResources.q(1588801858), StringResources.q(1588801798), StringResources.q(1588802009), StringResources.q(1588801949),
            StringResources.q(1588801620), StringResources.q(1588801635), StringResources.q(1588801582), StringResources.q(1588801695), StringResources.q(1588793153),
            StringResources.q(1588793142), StringResources.q(1588793319), StringResources.q(1588793257), StringResources.q(1588792862), StringResources.q(1588793029),
            StringResources.q(1588792972), StringResources.q(1588792652), StringResources.q(1588792589), StringResources.q(1588792771), StringResources.q(1588792707),
            StringResources.q(1588792396), StringResources.q(1588792332), StringResources.q(1588792574), StringResources.q(1588792506), StringResources.q(1588792167),
            StringResources.q(1588792114), StringResources.q(1588792306), StringResources.q(1588792243), StringResources.q(1588791921), StringResources.q(1588791857),
            StringResources.q(1588792050), StringResources.q(1588791986), StringResources.q(1588791660), StringResources.q(1588791592), StringResources.q(1588791701),
            StringResources.q(1588791712), StringResources.q(1588791396), StringResources.q(1588791329), StringResources.q(1588791444), StringResources.q(1588791128),
            StringResources.q(1588791049), StringResources.q(1588791269), StringResources.q(1588790870), StringResources.q(1588790808), StringResources.q(1588790989),
            StringResources.q(1588790949), StringResources.q(1588790633), StringResources.q(1588790747), StringResources.q(1588790669), StringResources.q(1588790384),
            StringResources.q(1588790309), StringResources.q(1588790504), StringResources.q(1588790445), StringResources.q(1588790115), StringResources.q(1588790059),
            StringResources.q(1588790172), StringResources.q(1588790190), StringResources.q(1588789862), StringResources.q(1588789814), StringResources.q(1588789959),
            StringResources.q(1588789906), StringResources.q(1588789932), StringResources.q(1588789604), StringResources.q(1588789556), StringResources.q(1588789701),
            StringResources.q(1588789648), StringResources.q(1588789664), StringResources.q(1588789374), StringResources.q(1588789254), StringResources.q(1588789295),
            StringResources.q(1588789496), StringResources.q(1588789431), StringResources.q(1588797300), StringResources.q(1588797211), StringResources.q(1588797227),
            StringResources.q(1588797411), StringResources.q(1588797369), StringResources.q(1588797047), StringResources.q(1588796941), StringResources.q(1588797147),
            StringResources.q(1588797160), StringResources.q(1588797089), StringResources.q(1588796792), StringResources.q(1588796710), StringResources.q(1588796817),
            StringResources.q(1588796501), StringResources.q(1588796522), StringResources.q(1588796630), StringResources.q(1588796562), StringResources.q(1588796596),
            StringResources.q(1588796590), StringResources.q(1588796225), StringResources.q(1588796185), StringResources.q(1588796368), StringResources.q(1588796319),
            StringResources.q(1588795975), StringResources.q(1588795924), StringResources.q(1588795943), StringResources.q(1588796106), StringResources.q(1588796045),
            StringResources.q(1588795734), StringResources.q(1588795770), StringResources.q(1588795698), StringResources.q(1588795851), StringResources.q(1588795803),
            StringResources.q(1588795476), StringResources.q(1588795500), StringResources.q(1588795401), StringResources.q(1588795605), StringResources.q(1588795635),
            StringResources.q(1588795580), StringResources.q(1588795203), StringResources.q(1588795166), StringResources.q(1588795178), StringResources.q(1588795364),
            StringResources.q(1588795316), StringResources.q(1588794998), StringResources.q(1588794942), StringResources.q(1588795128), StringResources.q(1588795067),
            StringResources.q(1588794691), StringResources.q(1588794638), StringResources.q(1588794667), StringResources.q(1588794850), StringResources.q(1588794801),
            StringResources.q(1588794492), StringResources.q(1588794428), StringResources.q(1588794618), StringResources.q(1588794552), StringResources.q(1588794239),
            StringResources.q(1588794123), StringResources.q(1588794305), StringResources.q(1588794249), StringResources.q(1588793923), StringResources.q(1588793862),
            StringResources.q(1588794049), StringResources.q(1588794089), StringResources.q(1588794045), StringResources.q(1588793666), StringResources.q(1588793623),
            StringResources.q(1588793810), StringResources.q(1588793753), StringResources.q(1588793409), StringResources.q(1588793356), StringResources.q(1588793547),
            StringResources.q(1588793523), StringResources.q(1588850546), StringResources.q(1588850495), StringResources.q(1588850684), StringResources.q(1588850610),
            StringResources.q(1588850290), StringResources.q(1588850188), StringResources.q(1588850376), StringResources.q(1588850310), StringResources.q(1588850013),
            StringResources.q(1588849948), StringResources.q(1588849979), StringResources.q(1588850119), StringResources.q(1588850150), StringResources.q(1588850054),
            StringResources.q(1588849752), StringResources.q(1588849769), StringResources.q(1588849723), StringResources.q(1588849904), StringResources.q(1588849794),
            StringResources.q(1588849502), StringResources.q(1588849514), StringResources.q(1588849448), StringResources.q(1588849638), StringResources.q(1588849597),
            StringResources.q(1588849264), StringResources.q(1588849177), StringResources.q(1588849198), StringResources.q(1588849404), StringResources.q(1588849340),
            StringResources.q(1588848992), StringResources.q(1588848934), StringResources.q(1588849125), StringResources.q(1588849084), StringResources.q(1588848714),
            StringResources.q(1588848641), StringResources.q(1588848833), StringResources.q(1588848798), StringResources.q(1588848810), StringResources.q(1588848487),
            StringResources.q(1588848441), StringResources.q(1588848633), StringResources.q(1588848557), StringResources.q(1588848227), StringResources.q(1588848162),
            StringResources.q(1588848376), StringResources.q(1588848309), StringResources.q(1588847939), StringResources.q(1588847902), StringResources.q(1588847912),
            StringResources.q(1588848123), StringResources.q(1588848053), StringResources.q(1588847688), StringResources.q(1588847645), StringResources.q(1588847839),
            StringResources.q(1588847748), StringResources.q(1588847429), StringResources.q(1588847461), StringResources.q(1588847372), StringResources.q(1588847576),
            StringResources.q(1588847508), StringResources.q(1588847525), StringResources.q(1588847218), StringResources.q(1588847113), StringResources.q(1588847139),
            StringResources.q(1588847308), StringResources.q(1588847342), StringResources.q(1588847284), StringResources.q(1588846931), StringResources.q(1588846953),
            StringResources.q(1588846883), StringResources.q(1588847101), StringResources.q(1588847030), StringResources.q(1588846664), StringResources.q(1588846611),
            StringResources.q(1588846629), StringResources.q(1588846832), StringResources.q(1588846732), StringResources.q(1588854610), StringResources.q(1588854630),
            StringResources.q(1588854539), StringResources.q(1588854732), StringResources.q(1588854681), StringResources.q(1588854703), StringResources.q(1588854372),
            StringResources.q(1588854322), StringResources.q(1588854469), StringResources.q(1588854420), StringResources.q(1588854436), StringResources.q(1588854140),
            StringResources.q(1588854068), StringResources.q(1588854234), StringResources.q(1588854166), StringResources.q(1588854177), StringResources.q(1588853885),
            StringResources.q(1588853813), StringResources.q(1588853978), StringResources.q(1588853995), StringResources.q(1588853925), StringResources.q(1588853578),
            StringResources.q(1588853529), StringResources.q(1588853698), StringResources.q(1588853662), StringResources.q(1588853673), StringResources.q(1588853349),
            StringResources.q(1588853303), StringResources.q(1588853494), StringResources.q(1588853376), StringResources.q(1588853075), StringResources.q(1588853101),
            StringResources.q(1588853048), StringResources.q(1588853246), StringResources.q(1588853171), StringResources.q(1588852849), StringResources.q(1588852791),
            StringResources.q(1588852980), StringResources.q(1588852874), StringResources.q(1588852558), StringResources.q(1588852532), StringResources.q(1588852724),
            StringResources.q(1588852661), StringResources.q(1588852314), StringResources.q(1588852323), StringResources.q(1588852276), StringResources.q(1588852445),
            StringResources.q(1588852454), StringResources.q(1588852367), StringResources.q(1588852048), StringResources.q(1588852089), StringResources.q(1588851970),
            StringResources.q(1588852011), StringResources.q(1588852221), StringResources.q(1588852103), StringResources.q(1588852137), StringResources.q(1588851819),
            StringResources.q(1588851911), StringResources.q(1588851869), StringResources.q(1588851881), StringResources.q(1588851558), StringResources.q(1588851506),
            StringResources.q(1588851660), StringResources.q(1588851615), StringResources.q(1588851621), StringResources.q(1588851276), StringResources.q(1588851306),
            StringResources.q(1588851249), StringResources.q(1588851423), StringResources.q(1588851430), StringResources.q(1588851378), StringResources.q(1588851021),
            StringResources.q(1588850969), StringResources.q(1588851157), StringResources.q(1588851183), StringResources.q(1588851130), StringResources.q(1588850810),
            StringResources.q(1588850742), StringResources.q(1588850942), StringResources.q(1588850878), StringResources.q(1588842358), StringResources.q(1588842255),
            StringResources.q(1588842434), StringResources.q(1588842376), StringResources.q(1588842108), StringResources.q(1588842040), StringResources.q(1588842213),
            StringResources.q(1588842156), StringResources.q(1588841831), StringResources.q(1588841760), StringResources.q(1588841977), StringResources.q(1588841917),
            StringResources.q(1588841589), StringResources.q(1588841473), StringResources.q(1588841683), StringResources.q(1588841701), StringResources.q(1588841610),
            StringResources.q(1588841283), StringResources.q(1588841246), StringResources.q(1588841431), StringResources.q(1588841440), StringResources.q(1588841404),
            StringResources.q(1588841055), StringResources.q(1588841080), StringResources.q(1588840987), StringResources.q(1588840998), StringResources.q(1588841153),
            StringResources.q(1588841196), StringResources.q(1588841103), StringResources.q(1588840784), StringResources.q(1588840804), StringResources.q(1588840756),
            StringResources.q(1588840901), StringResources.q(1588840861), StringResources.q(1588840538), StringResources.q(1588840471), StringResources.q(1588840494),
            StringResources.q(1588840679), StringResources.q(1588840625), StringResources.q(1588840304), StringResources.q(1588840199), StringResources.q(1588840400),
            StringResources.q(1588840419), StringResources.q(1588840372), StringResources.q(1588840002), StringResources.q(1588840040), StringResources.q(1588839984),
            StringResources.q(1588840154), StringResources.q(1588840163), StringResources.q(1588840121), StringResources.q(1588839751), StringResources.q(1588839791),
            StringResources.q(1588839729), StringResources.q(1588839898), StringResources.q(1588839824), StringResources.q(1588839870), StringResources.q(1588839494),
            StringResources.q(1588839528), StringResources.q(1588839473), StringResources.q(1588839631), StringResources.q(1588839573), StringResources.q(1588839613),
            StringResources.q(1588839239), StringResources.q(1588839272), StringResources.q(1588839206), StringResources.q(1588839372), StringResources.q(1588839316),
            StringResources.q(1588839358), StringResources.q(1588838982), StringResources.q(1588838919), StringResources.q(1588839120), StringResources.q(1588839139),
            StringResources.q(1588839096), StringResources.q(1588838750), StringResources.q(1588838776), StringResources.q(1588838682), StringResources.q(1588838692),
            StringResources.q(1588838854), StringResources.q(1588838804), StringResources.q(1588838816), StringResources.q(1588838478), StringResources.q(1588838421),
            StringResources.q(1588838436), StringResources.q(1588838654), StringResources.q(1588838580), StringResources.q(1588846460), StringResources.q(1588846396),
            StringResources.q(1588846591), StringResources.q(1588846471), StringResources.q(1588846144), StringResources.q(1588846097), StringResources.q(1588846124),
            StringResources.q(1588846329), StringResources.q(1588846210), StringResources.q(1588845914), StringResources.q(1588845851), StringResources.q(1588846029),
            StringResources.q(1588845963), StringResources.q(1588845662), StringResources.q(1588845587), StringResources.q(1588845602), StringResources.q(1588845810),
            StringResources.q(1588845706), StringResources.q(1588845404), StringResources.q(1588845434), StringResources.q(1588845316), StringResources.q(1588845351),
            StringResources.q(1588845558), StringResources.q(1588845457), StringResources.q(1588845502), StringResources.q(1588845146), StringResources.q(1588845072),
            StringResources.q(1588845279), StringResources.q(1588845290), StringResources.q(1588845244), StringResources.q(1588844870), StringResources.q(1588844829),
            StringResources.q(1588845012), StringResources.q(1588845039), StringResources.q(1588844988), StringResources.q(1588844621), StringResources.q(1588844575),
            StringResources.q(1588844597), StringResources.q(1588844767), StringResources.q(1588844781), StringResources.q(1588844732), StringResources.q(1588844358),
            StringResources.q(1588844308), StringResources.q(1588844347), StringResources.q(1588844533), StringResources.q(1588844465), StringResources.q(1588844111),
            StringResources.q(1588844038), StringResources.q(1588844230), StringResources.q(1588844208), StringResources.q(1588843900), StringResources.q(1588843833),
            StringResources.q(1588844014), StringResources.q(1588843950), StringResources.q(1588843544), StringResources.q(1588843716), StringResources.q(1588843649),
            StringResources.q(1588843382), StringResources.q(1588843268), StringResources.q(1588843478), StringResources.q(1588843489), StringResources.q(1588843400),
            StringResources.q(1588843091), StringResources.q(1588843111), StringResources.q(1588843017), StringResources.q(1588843213), StringResources.q(1588843155),
            StringResources.q(1588843170), StringResources.q(1588842878), StringResources.q(1588842806), StringResources.q(1588842959), StringResources.q(1588842901),
            StringResources.q(1588842925), StringResources.q(1588842615), StringResources.q(1588842522), StringResources.q(1588842530), StringResources.q(1588842742),
            StringResources.q(1588842651), StringResources.q(1588834139), StringResources.q(1588834101), StringResources.q(1588834289), StringResources.q(1588834238),
            StringResources.q(1588833891), StringResources.q(1588833827), StringResources.q(1588833949), StringResources.q(1588833625), StringResources.q(1588833542),
            StringResources.q(1588833739), StringResources.q(1588833686), StringResources.q(1588833699), StringResources.q(1588833354), StringResources.q(1588833298),
            StringResources.q(1588833314), StringResources.q(1588833523), StringResources.q(1588833411), StringResources.q(1588833116), StringResources.q(1588833126),
            StringResources.q(1588833082), StringResources.q(1588833224), StringResources.q(1588833183), StringResources.q(1588832854), StringResources.q(1588832881),
            StringResources.q(1588832773), StringResources.q(1588832806), StringResources.q(1588832966), StringResources.q(1588833002), StringResources.q(1588832938),
            StringResources.q(1588832619), StringResources.q(1588832572), StringResources.q(1588832714), StringResources.q(1588832658), StringResources.q(1588832699),
            StringResources.q(1588832332), StringResources.q(1588832263), StringResources.q(1588832468), StringResources.q(1588832506), StringResources.q(1588832432),
            StringResources.q(1588832094), StringResources.q(1588832108), StringResources.q(1588832039), StringResources.q(1588832244), StringResources.q(1588832154),
            StringResources.q(1588832162), StringResources.q(1588831844), StringResources.q(1588831752), StringResources.q(1588831965), StringResources.q(1588831978),
            StringResources.q(1588831928), StringResources.q(1588831605), StringResources.q(1588831543), StringResources.q(1588831683), StringResources.q(1588831640),
            StringResources.q(1588831317), StringResources.q(1588831255), StringResources.q(1588831267), StringResources.q(1588831480), StringResources.q(1588831410),
            StringResources.q(1588831097), StringResources.q(1588831026), StringResources.q(1588831220), StringResources.q(1588831130), StringResources.q(1588830802),
            StringResources.q(1588830828), StringResources.q(1588830783), StringResources.q(1588830962), StringResources.q(1588830863), StringResources.q(1588830542),
            StringResources.q(1588830471), StringResources.q(1588830681), StringResources.q(1588830619), StringResources.q(1588830631), StringResources.q(1588830308),
            StringResources.q(1588830257), StringResources.q(1588830407), StringResources.q(1588830362), StringResources.q(1588830383), StringResources.q(1588838269),
            StringResources.q(1588838194), StringResources.q(1588838336), StringResources.q(1588838272), StringResources.q(1588837970), StringResources.q(1588837997),
            StringResources.q(1588837920), StringResources.q(1588838091), StringResources.q(1588838024), StringResources.q(1588837727), StringResources.q(1588837743),
            StringResources.q(1588837671), StringResources.q(1588837860), StringResources.q(1588837806), StringResources.q(1588837474), StringResources.q(1588837415),
            StringResources.q(1588837604), StringResources.q(1588837550), StringResources.q(1588837218), StringResources.q(1588837159), StringResources.q(1588837348),
            StringResources.q(1588837294), StringResources.q(1588836962), StringResources.q(1588836903), StringResources.q(1588837094), StringResources.q(1588837047),
            StringResources.q(1588836673), StringResources.q(1588836608), StringResources.q(1588836817), StringResources.q(1588836835), StringResources.q(1588836770),
            StringResources.q(1588836467), StringResources.q(1588836365), StringResources.q(1588836556), StringResources.q(1588836509), StringResources.q(1588836527),
            StringResources.q(1588836206), StringResources.q(1588836159), StringResources.q(1588836297), StringResources.q(1588836233), StringResources.q(1588835963),
            StringResources.q(1588835879), StringResources.q(1588836076), StringResources.q(1588835665), StringResources.q(1588835601), StringResources.q(1588835779),
            StringResources.q(1588835727), StringResources.q(1588835444), StringResources.q(1588835385), StringResources.q(1588835576), StringResources.q(1588835465)
        };
        try
        {
            // Array indexing is bounds-checked, so a negative commandNo, or one equal to or above
            // commandBank.Length, throws IndexOutOfRangeException.
            result = commandBank[commandNo];
        }
        catch (Exception)
        {
            // For example, 9999 gives "Unknown AT command 9999, Please refer Manual or ELM327
            // Datasheet.", with string.Concat formatting the int.
            result = string.Concat("Unknown AT command ", commandNo, ", Please refer Manual or ELM327 Datasheet.");
        }
        // Never null for an index inside the table unless q itself returned null.
        return result;
    }

	/// <summary>
	/// Replaces the whole log text rather than appending to it.
	/// </summary>
	public void setText(string somestring)
	{
		this.logWindow.Text = somestring;
	}

	/// <summary>
	/// Both branches enable menuItem1, so toggling the box unlocks Play even if no COM port was
	/// ever selected. In BTMonitor mode the port and baud controls are disabled because the Play
	/// handler then parses textBoxPath instead.
	/// </summary>
	private void checkBoxBTMonitor_CheckedChanged(object sender, System.EventArgs e)
	{
        if (this.checkBoxBTMonitor.Checked)
        {
            // Also runs when readFileData sets Checked from the fourth settings line.
            this.bTMonitorMode = true;
            this.comboBoxComPort.Enabled = false;
            this.comboBoxBaudRate.Enabled = false;
            this.menuItem1.Enabled = true;
        }
        else
        {
            // Unchecking restores serial mode. comPort and baudRate keep whatever they held
            // before.
            this.bTMonitorMode = false;
            this.comboBoxComPort.Enabled = true;
            this.comboBoxBaudRate.Enabled = true;
            this.menuItem1.Enabled = true;
        }
	}

    /// <summary>
    /// obdCELm is null if Play never built a link. That case and any Disconnect failure are both
    /// swallowed, so nothing here sets Cancel and the form still closes.
    /// </summary>
    private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            // The call is made whether or not playMode is set, so a link that was already paused
            // gets a second Disconnect.
            this.obdCELm.Disconnect();
        }
        catch (Exception)
        {
        }
    }

    private void Menu_Quit(object sender, System.EventArgs e)
    {
        // Closes the application's windows, so MainForm_Closing still gets its chance to
        // disconnect the link.
        Application.Exit();
    }

	/// <summary>
	/// Reads an XML document whose root is "Legendary" and which contains a "Version" element with
	/// "CurrentVersion" and "DownloadURL" children. It parses the CurrentVersion text and compares
	/// it with the running assembly's version. The download address is not kept; its text only
	/// marks where reading stops.
	/// </summary>
	private void buttonUpdate_Click(object sender, System.EventArgs e)
	{
        // version stays null unless CurrentVersion text is parsed. Version.CompareTo(null) is
        // positive, so after a failed read only the error box appears. A local version newer than
        // the remote one shows no message at all.
        Version version = null;
        // Declared outside the try so that finally can close whatever was opened.
        XmlTextReader reader = null;
        try
        {
            String updateURL = "http://updates.example/LegendaryLoggerUpdate.xml";
            reader = new XmlTextReader(updateURL);
            // With DTDs prohibited, a document that carries a DOCTYPE throws XmlException, which
            // is handled in the catch below.
            reader.DtdProcessing = DtdProcessing.Prohibit;

            // Skips the declaration, comments and whitespace to reach the root. Any other root
            // name means nothing is read and version stays null.
            reader.MoveToContent();
            // Holds the name of the most recent start tag, so each text node is attributed to the
            // element that encloses it.
            string elementName =""; 
            if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Legendary")) 
            {       
                while (reader.Read()) 
                {              
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Version")) 
                    {                          
                        // Walks the nodes after the start of Version until DownloadURL text
                        // appears. Without a DownloadURL it reads to the end, and the outer loop's
                        // Read then returns false.
                        while (reader.Read()) 
                        {    
                            if (reader.NodeType == XmlNodeType.Element) 
                                elementName = reader.Name; 
                            else 
                            {
                                if ((XmlNodeType.Text == reader.NodeType) && (elementName == "CurrentVersion")) 
                                    version = new Version(reader.Value); 
                                // The break leaves only the inner loop. The outer loop keeps
                                // reading the rest of the document.
                                if ((XmlNodeType.Text == reader.NodeType) && (elementName == "DownloadURL")) 
                                    break;
                            } 
                        }
                    } 
                }
            }
        }
        catch (Exception)
        {
            // Network failures, XML errors and version parse errors all show this same message,
            // and version may still be null afterwards.
            MessageBox.Show("Please Check Internet Connection.");
        }
        finally
        {
            // Closes the reader even when the catch has run. The version comparison happens after
            // this.
            if (reader != null)
                    reader.Close();
        }

        //Get the current application version using System.Reflection
        Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
        //Check if the current running version is the same as the one the version on website
        if (currentVersion.CompareTo(version) < 0)
        {
            //Tell the user that a new version is available
            MessageBox.Show("A new version is available.");
        }
        else if (currentVersion.CompareTo(version)==0)
        {
            //Tell the user that the current version is the latest
            MessageBox.Show("Nice ! Your version of LegendaryLogger is up to date.");
        }
	}

    /// <summary>
    /// Disposes the designer's component container when called with disposing true, then lets the
    /// base Form release its handle and child controls. The base call must stay last so that the
    /// controls still exist while components is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
