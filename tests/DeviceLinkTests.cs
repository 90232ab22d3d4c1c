/*
 * Checks DeviceLink against the adapter processes of the shared Adapters fixture: Link is answered
 * from adapter-table.txt and FaultLink from the faulty table, while extra links cover a refused
 * connect, a dropped socket and the serial port. Readers are checked for scaling, unit conversion
 * and how bad replies fold into fixed texts. State that a test sets on a fixture link, such as
 * fallback mode or the log flag, is still set for later tests that use that link.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

[Collection("adapter")]
public class DeviceLinkTests
{
	/// <summary>
	/// Text the readers return when a reply holds no usable value, as the faulty table shows for
	/// several readers.
	/// </summary>
	private const string NoData = "1588824464";
	private readonly Adapters adapters;

	public DeviceLinkTests(Adapters adapters)
	{
		this.adapters = adapters;
	}

	[Fact]
	public void ReadersScaleTheReplies()
	{
		DeviceLink link = adapters.Link;
		Assert.Equal("50", link.ReadPressure(false));
		// The speed command's reply is 41 0C 1A F8, as the serial raw read below shows; 0x1AF8 is
		// 6904, and 6904 / 4 gives 1726.
		Assert.Equal("1726", link.ReadSpeed());
		Assert.Equal("50", link.ReadLoadPercent());
		Assert.Equal("3", link.ReadFlowRate());
		Assert.Equal("100", link.ReadBatteryVoltage());
		Assert.Equal("16", link.ReadCoolantTemperature());
		Assert.Equal("50", link.ReadIntakeTemperature(true));
		Assert.Equal("64", link.ReadLoadValue());
		Assert.Equal("49", link.ReadThrottlePosition());
		Assert.Equal("60", link.ReadEngineTemperature(true));
		Assert.Equal("20", link.ReadPedalPosition());
		Assert.Equal("48", link.ReadFuelRate());
		Assert.Equal(5.0.ToString(StringResources.q(1588824458)), link.ReadRuntime());
		Assert.Equal("400", link.ReadMapPressure(true));
		Assert.Equal("100", link.ReadBarometricPressure(true));
	}

	[Fact]
	public void ReadersConvertUnits()
	{
		DeviceLink link = adapters.Link;
		// Each reading here is the other flag's reading from the test above, converted:
		// temperatures by ×1.8 + 32 (50 → 122, 60 → 140), MAP and barometric pressure divided by
		// 1.6 (400 → 250, 100 → 62.5), and pressure 50 times 1.6 gives 80.
		Assert.Equal("80", link.ReadPressure(true));
		Assert.Equal("122", link.ReadIntakeTemperature(false));
		Assert.Equal("140", link.ReadEngineTemperature(false));
		Assert.Equal("250", link.ReadMapPressure(false));
		// 62.5 rounds to the even 62.
		Assert.Equal("62", link.ReadBarometricPressure(false));
	}

	[Fact]
	public void RepliesFoldIntoNoDataAndErrorTexts()
	{
		DeviceLink link = adapters.FaultLink;
		// The fault table answers this command with another text, which SendCommand folds into the
		// adapter's own no-data reply; the next command is not in the fault table at all, so the
		// adapter sends that reply itself.
		Assert.Equal(StringResources.q(1588825577), link.SendCommand(StringResources.q(1588825806)));
		Assert.Equal(StringResources.q(1588825577), link.SendCommand(StringResources.q(1588825120)));
		// These two table replies, a text and the short 41 43, both become the not-connected text
		// that the refused link returns below.
		Assert.Equal(StringResources.q(1588825525), link.SendCommand(StringResources.q(1588825095)));
		Assert.Equal(StringResources.q(1588825525), link.SendCommand(StringResources.q(1588825310)));
		Assert.Equal(NoData, link.ReadPressure(false));
		Assert.Equal(NoData, link.ReadLoadValue());
		// One byte where two are read: speed says so, flow rate gives no data.
		Assert.Equal(StringResources.q(1588824450), link.ReadSpeed());
		Assert.Equal(NoData, link.ReadFlowRate());
		// Trouble codes with a hex letter give no data, as does a status with no reply.
		Assert.Equal(NoData, link.DecodeHexPairs());
		Assert.Equal(NoData, link.QueryStatus());
		// A link whose connect failed says so and gives the not-connected text.
		DeviceLink refused = new DeviceLink("127.0.0.1:" + Adapters.FreePort(), false, false);
		Assert.True(refused.HasFailed());
		Assert.Equal(StringResources.q(1588825525), refused.SendCommand(StringResources.q(1588825116)));
		// A command whose write throws lets the next caller, on another thread, in.
		DeviceLink dropped = new DeviceLink("127.0.0.1:" + adapters.Port, false, false);
		dropped.Disconnect();
		Assert.ThrowsAny<Exception>(() => dropped.SendCommand(StringResources.q(1588825116)));
		// Wait(5000) returning false would mean the second SendCommand stayed blocked behind the
		// first, failed one.
		Assert.True(Task.Run(() => Assert.ThrowsAny<Exception>(() => dropped.SendCommand(StringResources.q(1588825116)))).Wait(5000));
	}

	[Fact]
	public void FuelEconomyOnThePrimaryAndTheFlowPath()
	{
		DeviceLink link = adapters.Link;
		link.ReadPressure(false);
		link.ReadSpeed();
		link.SetFallbackMode(false);
		Assert.Equal("24", link.CalculateFuelEconomy(false, 2.0, 0.85));
		Assert.Equal("6", link.CalculateFuelEconomy(true, 2.0, 0.85));
		link.SetFallbackMode(true);
		Assert.Equal("207", link.CalculateFuelEconomy(false, 2.0, 0.85));
		Assert.True(link.IsFallbackMode());
		// No speed makes the primary path fail, which switches to the flow path.
		DeviceLink faulty = adapters.FaultLink;
		faulty.SetFallbackMode(false);
		Assert.Equal(NoData, faulty.CalculateFuelEconomy(false, 2.0, 0.85));
		// Fallback mode stays on after the failed primary path, so later calls on FaultLink start
		// on the flow path.
		Assert.True(faulty.IsFallbackMode());
	}

	[Fact]
	public void StatusAndRawCommands()
	{
		DeviceLink link = adapters.Link;
		// QueryStatus returns the reply alone, while GetLastResponse keeps it as the adapter wrote
		// it: reply, carriage return, line end and prompt.
		Assert.Equal("12.6V", link.QueryStatus());
		Assert.Equal("12.6V\r" + StringResources.q(1588825643) + StringResources.q(1588825798), link.GetLastResponse());
		// The serial link opens USB0 in the working folder, the fixture's link to socat's pty,
		// which forwards to the same adapter as Link.
		DeviceLink serial = new DeviceLink("USB0", 38400, false, false);
		try
		{
			Assert.False(serial.HasFailed());
			string speed = StringResources.q(1588825116);
			// The raw text starts with the prefix the command log puts before a sent command, then
			// the command and another fixed text, and ends at the reply's carriage return, without
			// the line end or prompt the adapter sends after it.
			Assert.Equal(StringResources.q(1588825558) + speed + StringResources.q(1588825534) + "41 0C 1A F8\r", serial.SendRawCommand(speed, false));
		}
		finally
		{
			// Closes the serial port even when an assert above fails, since MainFormTests opens
			// USB0 again.
			serial.Disconnect();
		}
	}

	[Fact]
	public void CommandsAndLabelsTranslate()
	{
		DeviceLink link = adapters.Link;
		Assert.Equal(StringResources.q(1588825255), link.TranslateCodeV1(StringResources.q(1588825811)));
		// An unknown code comes back wrapped between two fixed texts; TranslateCodeV2 instead
		// gives one fixed text both for an unknown code and for null.
		Assert.Equal(StringResources.q(1588824635) + "XYZ" + StringResources.q(1588824618), link.TranslateCodeV1("XYZ"));
		Assert.Equal(StringResources.q(1588825513), link.TranslateCodeV2(StringResources.q(1588824786)));
		Assert.Equal(StringResources.q(1588824546), link.TranslateCodeV2("XYZ"));
		Assert.Equal(StringResources.q(1588824546), link.TranslateCodeV2(null));
	}

	[Fact]
	public void CommandLogWhileItsFlagIsOn()
	{
		DeviceLink link = adapters.Link;
		string log = StringResources.q(1588825660);
		// The log is deleted first so the file holds only this test's lines: the sent command, as
		// TranslateCodeV1 names it, and its reply; the read after logging is turned off adds
		// nothing.
		File.Delete(log);
		link.SetLogEnabled(true);
		link.ReadSpeed();
		link.SetLogEnabled(false);
		link.ReadSpeed();
		Assert.Equal(new[] { StringResources.q(1588825558) + link.TranslateCodeV1(StringResources.q(1588825116)), StringResources.q(1588825563) + "41 0C 1A F8" }, File.ReadAllLines(log));
	}
}
