using System;
using System.Drawing;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Timers;

partial class MainForm
{
	private System.ComponentModel.IContainer components;
	
	private MainMenu mainMenu2;
	private System.Windows.Forms.MenuItem menuItem1;
	private System.Windows.Forms.MenuItem menuItem2;
	private System.Windows.Forms.TabControl tabControl1;
	private System.Windows.Forms.TabPage tabPageOut;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.TextBox textBoxInput;
	private System.Windows.Forms.Button buttonSend;
	private System.Windows.Forms.Button buttonPlayPause;
	private System.Windows.Forms.Label logWindow;
	private System.Windows.Forms.TabPage tabPage1;
	private Panel panelPath;
	private System.Windows.Forms.TextBox textBoxPath;
	private System.Windows.Forms.CheckBox checkBoxBTMonitor;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox comboBoxComPort;
	private System.Windows.Forms.ComboBox comboBoxBaudRate;
	private System.Windows.Forms.Label label4;
    private System.Windows.Forms.LinkLabel linkLabelUpdate;
	private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button buttonUpdate;
	

	private void InitializeComponent()
	{
		this.mainMenu2 = new System.Windows.Forms.MainMenu();
		this.menuItem1 = new System.Windows.Forms.MenuItem();
		this.menuItem2 = new System.Windows.Forms.MenuItem();
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.tabPageOut = new System.Windows.Forms.TabPage();
		this.label3 = new System.Windows.Forms.Label();
		this.textBoxInput = new System.Windows.Forms.TextBox();
		this.buttonSend = new System.Windows.Forms.Button();
		this.buttonPlayPause = new System.Windows.Forms.Button();
		this.logWindow = new System.Windows.Forms.Label();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.label9 = new System.Windows.Forms.Label();
        this.linkLabelUpdate = new System.Windows.Forms.LinkLabel();
        this.label7 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.panelPath = new System.Windows.Forms.Panel();
        this.textBoxPath = new System.Windows.Forms.TextBox();
        this.checkBoxBTMonitor = new System.Windows.Forms.CheckBox();
        this.label8 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBoxComPort = new System.Windows.Forms.ComboBox();
        this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
        this.buttonUpdate = new System.Windows.Forms.Button();
        this.tabControl1.SuspendLayout();
        this.tabPageOut.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.panelPath.SuspendLayout();
		this.SuspendLayout();
		

		// Define mainMenu2
		this.mainMenu2.MenuItems.Add(this.menuItem1);
		this.mainMenu2.MenuItems.Add(this.menuItem2);
		
		// Define menuItem1
        this.menuItem1.Enabled = false;
		menuItem1.Text = "Play";
		this.menuItem1.Click += new System.EventHandler((o, a) =>
		{
			Cursor oldValue = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (this.bTMonitorMode)
				{
					try
					{
                        string[] addressParts = this.textBoxPath.Text.Split(':');
                        IPAddress ipAddress = IPAddress.Parse(addressParts[0]);
                        Int32 port = Convert.ToInt32(addressParts[1]);
                        this.ipAddressPort = this.textBoxPath.Text;
					}
					catch (Exception)
					{
						MessageBox.Show("Not entered correct IP Address(example - 192.168.0.1:8080). Please correct and start playing again.");
						return;
					}

					// Check if not playing
					if (!this.playMode)
					{
						// Start playing 
						try
						{
                            this.obdCELm = new DeviceLink(this.ipAddressPort, this.isLogging, false);
							this.menuItem1.Text = "Pause";
							this.playMode = true;
						}
						catch (Exception exception)
						{
                            this.logWindow.Text = "Please check Play Button";
							this.menuItem1.Text = "Play";
							if (this.isLogging)
							{
								using (StreamWriter substream = new StreamWriter(this.logFileName, true))
								{
									substream.WriteLine("Exception caught at - " + DateTime.Now + " - " + exception.ToString());
								}
								MessageBox.Show(exception.ToString());
							}
						}
					} // End of Play     
					// Else it is playing
					else
					{
						// Pause
						this.playMode = false;
						try
						{
							this.obdCELm.Disconnect();
						}
						catch (Exception exception)
						{
							if (this.isLogging)
							{
								using (StreamWriter substream = new StreamWriter(this.logFileName, true))
								{
									substream.WriteLine("Exception caught at - " + DateTime.Now + " - " + exception.ToString());
								}
								MessageBox.Show(exception.ToString());
							}
						}
						this.menuItem1.Text = "Play";
					} //End of Pause
				} 
				else 
				{
					// Normal data collection with OBDCELm Adapter
					// Check if not playing
					if (!this.playMode)
					{
						// Start playing 
						try
						{
							this.obdCELm = new DeviceLink(this.comPort, this.baudRate, this.isLogging, false);
							if (this.obdCELm.IsConnected()) {
								if (!this.obdCELm.HasFailed()) {
									this.playMode = true;
									this.menuItem1.Text = "Pause";
									this.logWindow.Text = StringResources.q(1588817869);
								} else {
									this.logWindow.Text = StringResources.q(1588835107);
									this.menuItem1.Text = "Play";
								}
							} else {
								this.logWindow.Text = "Check OBDCELm connection or disable bluetooth";
								this.menuItem1.Text = "Play";
							}
						}
						catch (Exception exception)
						{
                            this.logWindow.Text = exception.Message;
							this.menuItem1.Text = "Play";
						}
					} // End of Play     
					// Else it is playing
					else
					{
						// Pause
						this.playMode = false;
						try
						{
							this.obdCELm.Disconnect();
						}
						catch (Exception) { }
						this.menuItem1.Text = "Play";
					} //End of Pause
				}
			}
			finally
			{
				Cursor.Current = oldValue;
			}
		});

		// Define menuItem2
		menuItem2.Text = "Quit";
		this.menuItem2.Click += new System.EventHandler(this.Menu_Quit);
		
		tabControl1.Controls.Add(this.tabPageOut);
		tabControl1.Controls.Add(this.tabPage1);
		tabControl1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
		tabControl1.Location = new System.Drawing.Point(0, 0);
		tabControl1.Name = "obdCELmTabbedControl";
		tabControl1.SelectedIndex = 0;
		tabControl1.Size = new System.Drawing.Size(240, 268);
		tabControl1.TabIndex = 1;
		tabPageOut.BackColor = System.Drawing.Color.Black;
		tabPageOut.Controls.Add(this.label3);
		tabPageOut.Controls.Add(this.textBoxInput);
		tabPageOut.Controls.Add(this.buttonSend);
		tabPageOut.Controls.Add(this.buttonPlayPause);
		tabPageOut.Controls.Add(this.logWindow);
		tabPageOut.Location = new System.Drawing.Point(0, 0);
		tabPageOut.Name = "obdCELmTabbedControlPageLog";
		tabPageOut.Size = new System.Drawing.Size(240, 241);
		tabPageOut.Text = "Log";
		this.label3.ForeColor = System.Drawing.Color.White;
		this.label3.Location = new System.Drawing.Point(9, 179);
		this.label3.Name = "textBoxInputLabel";
		this.label3.Size = new System.Drawing.Size(132, 20);									
		this.label3.Text = "Enter Command →";
		this.textBoxInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		textBoxInput.Location = new System.Drawing.Point(147, 177);
		textBoxInput.Name = "textBoxInput";
		textBoxInput.Size = new System.Drawing.Size(88, 21);
		this.textBoxInput.TabIndex=49;
		this.buttonSend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		buttonSend.Location = new System.Drawing.Point(147, 204);
		buttonSend.Name = "btnSend";
		buttonSend.Size = new System.Drawing.Size(88, 32);
		this.buttonSend.TabIndex=48;
		buttonSend.Text = "Send";
		this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
		this.buttonPlayPause.Location = new System.Drawing.Point(9, 204);
		this.buttonPlayPause.Name = "btnPlayPause";
		this.buttonPlayPause.Size = new System.Drawing.Size(88, 32);
		this.buttonPlayPause.TabIndex=44;
		this.buttonPlayPause.Text = "Play";
		this.buttonPlayPause.Click += new System.EventHandler(this.buttonPlayPause_Click);
		this.logWindow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.logWindow.ForeColor = System.Drawing.Color.White;
		this.logWindow.Location = new System.Drawing.Point(9, 19);
		this.logWindow.Name = "labelStatusReport";
		this.logWindow.Size = new System.Drawing.Size(226, 155);
		this.logWindow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.logWindow.Text = "Welcome to OBDCELm!!";
		tabPage1.BackColor = System.Drawing.Color.Black;
		tabPage1.Controls.Add(this.buttonUpdate);
		tabPage1.Controls.Add(this.label4);
		tabPage1.Controls.Add(this.linkLabelUpdate);
		tabPage1.Controls.Add(this.label7);
		tabPage1.Controls.Add(this.label9);
		tabPage1.Controls.Add(this.panelPath);
		tabPage1.Controls.Add(this.label8);
		tabPage1.Controls.Add(this.label2);
		tabPage1.Controls.Add(this.comboBoxBaudRate);
		tabPage1.Controls.Add(this.comboBoxComPort);
		tabPage1.Location = new System.Drawing.Point(0, 0);
		tabPage1.Name = "obdCELmTabbedControlPageConfiguration";
		tabPage1.Size = new System.Drawing.Size(240, 241);
		tabPage1.Text = "Configuration";
		this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
		this.label4.ForeColor = System.Drawing.Color.White;
		this.label4.Location = new System.Drawing.Point(8, 46);
		this.label4.Name = "dataFileNameLabel";
		this.label4.Size = new System.Drawing.Size(72, 20);
		this.label4.Text = "IP-Port:";
		this.linkLabelUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.linkLabelUpdate.ForeColor = System.Drawing.Color.White;
		this.linkLabelUpdate.Location = new System.Drawing.Point(89, 221);
		this.linkLabelUpdate.Name = "linkLabelUpdate";
		this.linkLabelUpdate.Size = new System.Drawing.Size(152, 20);
        this.linkLabelUpdate.TabIndex = 63;
		this.linkLabelUpdate.Text = "Check Lastest Version";
		this.label7.ForeColor = System.Drawing.Color.White;
		this.label7.Location = new System.Drawing.Point(3, 221);
		this.label7.Name = "labelUpdate";
		this.label7.Size = new System.Drawing.Size(100, 20);
		this.label7.Text = "Check Update";
		this.label9.ForeColor = System.Drawing.Color.White;
		this.label9.Location = new System.Drawing.Point(0, -1);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(240, 54);
		this.label9.Text = "OBDCELm requires the cookpad.ble.maccess.apk installed on your device for normal logging.";
        this.panelPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.panelPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.panelPath.Controls.Add(this.textBoxPath);
		this.panelPath.Controls.Add(this.checkBoxBTMonitor);
		this.panelPath.Controls.Add(this.label1);
		this.panelPath.Location = new System.Drawing.Point(3, 128);
		this.panelPath.Name = "pathPanel";
		this.panelPath.Size = new System.Drawing.Size(234, 57);
		this.textBoxPath.Anchor = System.Windows.Forms.AnchorStyles.Top; 
		this.textBoxPath.Location = new System.Drawing.Point(82, 29);
		this.textBoxPath.Name = "path";
		this.textBoxPath.Size = new System.Drawing.Size(149, 21);
		this.textBoxPath.TabIndex = 91;
		this.textBoxPath.Text = "192.168.0.1:8080";
		this.checkBoxBTMonitor.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.checkBoxBTMonitor.ForeColor = System.Drawing.Color.White;
		this.checkBoxBTMonitor.Location = new System.Drawing.Point(2, 3);
		this.checkBoxBTMonitor.Name = "checkBoxBTMonitor";
		this.checkBoxBTMonitor.Size = new System.Drawing.Size(181, 20);
		this.checkBoxBTMonitor.TabIndex = 90;
		this.checkBoxBTMonitor.Text = "BTMonitor Mode";
		this.checkBoxBTMonitor.CheckedChanged += new System.EventHandler(this.checkBoxBTMonitor_CheckedChanged);
		this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.label1.ForeColor = System.Drawing.Color.White;
		this.label1.Location = new System.Drawing.Point(5, 31);
		this.label1.Name = "path";
		this.label1.Size = new System.Drawing.Size(71, 17);
		this.label1.Text = "Location:";
		this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.label8.ForeColor = System.Drawing.Color.White;
		this.label8.Location = new System.Drawing.Point(29, 96);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(66, 20);
		this.label8.Text = "Baud Rate:";
		this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.label2.ForeColor = System.Drawing.Color.White;
		this.label2.Location = new System.Drawing.Point(29, 70);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(66, 20);
		this.label2.Text = "COM Port:";
		this.comboBoxBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.comboBoxBaudRate.Items.Add("4800");
		this.comboBoxBaudRate.Items.Add("9600");
		this.comboBoxBaudRate.Items.Add("38400");
		this.comboBoxBaudRate.Items.Add("115000");
		this.comboBoxBaudRate.Location = new System.Drawing.Point(96, 96);
		this.comboBoxBaudRate.Name = "comboBoxBaudRate";
		this.comboBoxBaudRate.Size = new System.Drawing.Size(104, 22);
		this.comboBoxBaudRate.TabIndex = 61;
		this.comboBoxBaudRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxBaudRate_SelectedIndexChanged);
		this.comboBoxComPort.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.comboBoxComPort.Location = new System.Drawing.Point(96, 68);
		this.comboBoxComPort.Name = "comboBoxComPort";
		this.comboBoxComPort.Size = new System.Drawing.Size(104, 22);
		this.comboBoxComPort.TabIndex = 60;
		this.comboBoxComPort.SelectedIndexChanged += new System.EventHandler(this.comboBoxComPort_SelectedIndexChanged);
        this.buttonUpdate.Location = new System.Drawing.Point(55, 194);
        this.buttonUpdate.Name = "buttonUpdate";
        this.buttonUpdate.Size = new System.Drawing.Size(124, 20);
        this.buttonUpdate.TabIndex = 71;
        this.buttonUpdate.Text = "Download";
        this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.Black;
		this.ClientSize = new System.Drawing.Size(240, 268);
		this.Controls.Add(this.tabControl1);
		this.Menu = mainMenu2;
		this.Name = "obdCELmForm";
		this.Text = "OBD-Logger";
		this.Load += new System.EventHandler(this.MainForm_Load);
		this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
        this.tabControl1.ResumeLayout(false);
        this.tabPageOut.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.panelPath.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
