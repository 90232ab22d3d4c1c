/*
 * Wraps a link to a device that takes one text command at a time and answers with hex byte tokens,
 * over either a serial port or a TCP socket. The constructor used decides the transport, connects,
 * and sends two start-up commands. SendCommand then runs each exchange under a lock on the
 * instance, keeps the useful part of the reply and maps bad replies to marker strings. The Read
 * methods each send one command, parse the hex tokens and scale them into a decimal string, or
 * return a shared failure string. ReadPressure and ReadSpeed also store their results in fields
 * that CalculateFuelEconomy reads, so they must run first for that figure to be current.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

/// <summary>
/// An instance is single-use: it connects in its constructor, and Disconnect closes the transport
/// with no method here to reopen it.
/// </summary>
internal sealed class DeviceLink
{
	/// <summary>
	/// Serial port name from the serial constructor; the TCP constructor leaves it null.
	/// </summary>
	private string portName;

	/// <summary>
	/// Set only in the catch blocks of the two constructors. Over TCP, IsConnected reads it; over
	/// serial, only HasFailed exposes it.
	/// </summary>
	private bool failed;

	/// <summary>
	/// Set by whichever constructor ran; Disconnect, IsConnected and SendCommand branch on it to
	/// pick the transport.
	/// </summary>
	private bool useTcp;

	/// <summary>
	/// Used only over TCP; stays null when the serial constructor was used.
	/// </summary>
	private System.Net.Sockets.TcpClient tcpClient;

	/// <summary>
	/// Obtained from tcpClient after the connect; every TCP write and read in this class goes
	/// through it.
	/// </summary>
	private System.Net.Sockets.NetworkStream networkStream;

	/// <summary>
	/// Reused for each TCP write and holds the ASCII bytes of the most recent command.
	/// </summary>
	private byte[] sendBuffer;

	/// <summary>
	/// A 256-byte buffer. SendCommand allocates a fresh one per TCP exchange, and a single Read
	/// fills at most 256 bytes of a reply.
	/// </summary>
	private byte[] receiveBuffer;

	/// <summary>
	/// Filled from the _cmd_log_on argument, not _log_on. It controls the command log in logFile.
	/// </summary>
	private bool logEnabled;

	/// <summary>
	/// Filled from the _log_on argument. It controls most error-log writes and the message boxes
	/// shown on exceptions.
	/// </summary>
	private bool errorLogEnabled;

	/// <summary>
	/// Written by ReadPressure after its unit conversion, and read by CalculateFuelEconomy as the
	/// numerator. It stays 0 until the first successful ReadPressure.
	/// </summary>
	private double lastPressure;

	/// <summary>
	/// Written by ReadSpeed and used in the airflow term of CalculateFuelEconomy; it is 0 until the
	/// first successful two-token reply.
	/// </summary>
	private int lastSpeed;

	/// <summary>
	/// Selects which path CalculateFuelEconomy takes. That method sets it when its main path throws
	/// and clears it when the fallback path fails.
	/// </summary>
	private bool fallbackMode;

	/// <summary>
	/// Replaced by the serial constructor's argument. The TCP constructor leaves it, so GetBaudRate
	/// reports 38400 there.
	/// </summary>
	private int baudRate = 38400;

	/// <summary>
	/// Created for both transports but opened only by the serial constructor.
	/// </summary>
	private System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort();

	/// <summary>
	/// Holds the full text of the last TCP reply before it is split into lines. The serial path
	/// never updates it.
	/// </summary>
	private string lastResponse = string.Empty;

	/// <summary>
	/// Each log write opens this file for append and closes it again, so nothing stays open between
	/// writes.
	/// </summary>
	private string logFile = StringResources.q(1588825660);

	/// <summary>
	/// Error entries from every method go here, written with the same append-and-close pattern as
	/// logFile.
	/// </summary>
	private string errorLogFile = StringResources.q(1588817873);

	/// <summary>
	/// Sets up the serial port, writes a header to the command log, opens the port and sends the
	/// start-up sequence. Any exception sets failed and is logged, and the instance stays usable
	/// only through methods that check IsConnected.
	/// </summary>
	public DeviceLink(string _com_port, int _baud, bool _log_on, bool _cmd_log_on)
	{
		useTcp = false;
		logEnabled = _cmd_log_on;
		errorLogEnabled = _log_on;
		portName = _com_port;
		baudRate = _baud;
		serialPort.BaudRate = baudRate;
		serialPort.PortName = portName;
		// ReadTo waits at most one second for its terminator and then throws TimeoutException. In
		// the constructor this lands in the catch and sets failed.
		serialPort.ReadTimeout = 1000;
		// The same string ends each TCP command in SendCommand and is the terminator SendCommand
		// reads to, so both transports frame commands and replies the same way.
		serialPort.NewLine = StringResources.q(1588825643);
		if (logEnabled)
		{
			// The header is written before Open, so a port that fails to open still leaves its
			// name and baud rate in the log.
			using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
			{
				streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now);
				streamWriter.WriteLine(portName);
				streamWriter.WriteLine(baudRate.ToString());
			}
		}
		// The port object is new and has never been opened here, so this Close normally does not
		// run.
		if (serialPort.IsOpen)
		{
			serialPort.Close();
		}
		try
		{
			serialPort.Open();
			if (serialPort.IsOpen)
			{
				// Sends the first start-up command, waits a second, then reads up to the prompt
				// string that SendCommand also waits for.
				serialPort.WriteLine(StringResources.q(1588825811));
				Thread.Sleep(1000);
				serialPort.ReadTo(StringResources.q(1588825798));
				// The reply to this second command is not read here. The ReadTo on the prompt at
				// the start of the next SendCommand consumes it.
				serialPort.WriteLine(StringResources.q(1588825806));
				Thread.Sleep(1000);
				if (logEnabled)
				{
					using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
					{
						streamWriter.WriteLine(StringResources.q(1588825841));
					}
				}
			}
			else if (logEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588825833));
				}
			}
		}
		catch (Exception ex)
		{
			// Over serial, IsConnected ignores this flag and checks IsOpen instead.
			failed = true;
			if (logEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588825729));
				}
			}
			if (errorLogEnabled)
			{
				// Error entries use one layout: a prefix, the current time, a separator and the
				// full exception text.
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588825774));
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				// An IOException, such as a port that cannot be opened, is only logged. Any other
				// exception is also shown in a dialog, and only when errorLogEnabled is set.
				if (!(ex is IOException))
				{
					System.Windows.Forms.MessageBox.Show(ex.ToString());
				}
			}
		}
	}

	/// <summary>
	/// Connects over TCP to an address given as IP and port joined by a colon, then sends the two
	/// start-up commands. Any failure, including a malformed address, sets failed and is logged
	/// like the serial constructor's failures.
	/// </summary>
	public DeviceLink(string addr, bool _log_on, bool _cmd_log_on)
	{
		useTcp = true;
		logEnabled = _cmd_log_on;
		errorLogEnabled = _log_on;
		// A text without a colon yields a single element, so parts[1] throws
		// IndexOutOfRangeException and the catch sets failed.
		string[] parts = addr.Split(':');
		receiveBuffer = new byte[256];
		try
		{
			// The parsed address is discarded. The call only makes non-IP text, such as a host
			// name, throw FormatException before a connect is tried.
			IPAddress.Parse(parts[0]);
			int port = Convert.ToInt32(parts[1]);
			// This constructor connects synchronously, so a refused or unreachable endpoint throws
			// here and no stream is created.
			tcpClient = new System.Net.Sockets.TcpClient(parts[0], port);
			if (logEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now);
					streamWriter.WriteLine(addr);
				}
			}
			networkStream = tcpClient.GetStream();
			// The two start-up commands are written with a one-second pause after each. Their
			// replies are then read off, so that the first SendCommand reads its own reply.
			sendBuffer = Encoding.ASCII.GetBytes(StringResources.q(1588825414));
			networkStream.Write(sendBuffer, 0, sendBuffer.Length);
			networkStream.Flush();
			Thread.Sleep(1000);
			sendBuffer = Encoding.ASCII.GetBytes(StringResources.q(1588825418));
			networkStream.Write(sendBuffer, 0, sendBuffer.Length);
			networkStream.Flush();
			Thread.Sleep(1000);
			// DataAvailable keeps this Read from blocking: if nothing has arrived after the two
			// pauses, nothing is read. At most 256 bytes are taken, and any further bytes stay in
			// the stream.
			if (networkStream.DataAvailable)
			{
				networkStream.Read(receiveBuffer, 0, receiveBuffer.Length);
			}
			if (logEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588825470));
				}
			}
		}
		catch (Exception ex)
		{
			failed = true;
			if (logEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
				{
					// The command log gets the exception text here as well, while the error log
					// gets its usual timed entry below.
					streamWriter.WriteLine(StringResources.q(1588825367) + ex);
				}
			}
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588825353));
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				if (!(ex is IOException))
				{
					System.Windows.Forms.MessageBox.Show(ex.ToString());
				}
			}
		}
	}

	/// <summary>
	/// Writes a line to the command log and closes the transport chosen at construction. Nothing
	/// here checks failed.
	/// </summary>
	public void Disconnect()
	{
		if (logEnabled)
		{
			using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
			{
				streamWriter.WriteLine(StringResources.q(1588825377));
			}
		}
		// Over TCP both the client and its stream are closed. Over serial the port is closed and
		// disposed, so the instance cannot open it again.
		if (useTcp)
		{
			tcpClient.Close();
			networkStream.Close();
			networkStream.Dispose();
		}
		else
		{
			serialPort.Close();
			serialPort.Dispose();
		}
	}

	public bool IsConnected()
	{
		// Over TCP the link counts as connected unless the constructor's connect failed.
		if (useTcp)
		{
			// No socket state is checked, so a connection that drops later still reports connected
			// until a read or write throws.
			return !failed;
		}
		// Over serial the answer follows the live port state.
		return serialPort.IsOpen;
	}

	/// <summary>
	/// Sends one command and returns a processed reply string. Normal commands return the reply
	/// with its first six characters cut off. Three commands get their first reply line back
	/// unchanged. A bad reply returns the error marker q(1588825577), and a short reply or no
	/// connection returns q(1588825525). Every read method depends on this contract.
	/// </summary>
	public string SendCommand(string send_cmd)
	{
		if (IsConnected())
		{
			if (useTcp)
			{
				// Locking on the instance makes concurrent callers take turns, so one caller
				// cannot read another's reply. Any outside lock on the same DeviceLink joins this
				// one.
				Monitor.Enter(this);
				try
				{
					sendBuffer = Encoding.ASCII.GetBytes(send_cmd + StringResources.q(1588825643));
					networkStream.Write(sendBuffer, 0, sendBuffer.Length);
					networkStream.Flush();
					// The 400 ms pause lets the reply arrive before the single Read. Whatever has
					// not arrived by then is left for the next exchange.
					Thread.Sleep(400);
					lastResponse = string.Empty;
					receiveBuffer = new byte[256];
					// The stream has no read timeout set here, so this blocks until at least one
					// byte arrives. A closed peer gives count 0, an empty text, and so the
					// short-reply marker.
					int count = networkStream.Read(receiveBuffer, 0, receiveBuffer.Length);
					lastResponse = Encoding.ASCII.GetString(receiveBuffer, 0, count);
					// Only the first line is kept. For example, the reply "AA BB CC\r\r" gives "AA
					// BB CC".
					string[] lines = lastResponse.Split('\r');
					string text = lines[0];
					if (logEnabled)
					{
						using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
						{
							streamWriter.WriteLine(StringResources.q(1588825558) + TranslateCodeV1(send_cmd));
							streamWriter.WriteLine(StringResources.q(1588825563) + text);
						}
					}
					// These three commands skip the processing below. They are the commands
					// DecodeHexPairs, Ping and QueryStatus send, and those methods parse the raw
					// line themselves.
					if (send_cmd != StringResources.q(1588825588) && send_cmd != StringResources.q(1588825597) && send_cmd != StringResources.q(1588825574))
					{
						// Two different reply texts both become q(1588825577), the error marker
						// that every read method tests for.
						if (text == StringResources.q(1588825577) || text == StringResources.q(1588825503))
						{
							text = StringResources.q(1588825577);
						}
						else if (text == StringResources.q(1588825479) || text.Length < 8)
						{
							text = StringResources.q(1588825525);
						}
						else
						{
							// Trim and then drop six characters. For example, "AA BB CC DD"
							// becomes "CC DD", leaving only the data tokens that the read methods
							// parse.
							text = text.Trim();
							text = text.Remove(0, 6);
						}
					}
					return text;
				}
				finally
				{
					// The lock is released even when a write or read throws. TCP exceptions are
					// not caught in this method and reach the caller, where each read method
					// catches them.
					Monitor.Exit(this);
				}
			}
			Monitor.Enter(this);
			string response = string.Empty;
			try
			{
				// Each serial exchange first waits for the device's prompt, which also drains any
				// leftover reply. If no prompt comes within a second, ReadTo throws
				// TimeoutException and the catch below returns the error marker.
				serialPort.ReadTo(StringResources.q(1588825798));
				serialPort.WriteLine(send_cmd);
				// Reads the reply up to the NewLine terminator. The prompt that follows stays in
				// the buffer for the next call's ReadTo.
				response = serialPort.ReadTo(StringResources.q(1588825643));
				if (logEnabled)
				{
					using (StreamWriter streamWriter = new StreamWriter(logFile, append: true))
					{
						streamWriter.WriteLine(StringResources.q(1588825558) + TranslateCodeV1(send_cmd));
						streamWriter.WriteLine(StringResources.q(1588825563) + response);
					}
				}
				// The same rules as the TCP branch apply, without a line split, since ReadTo has
				// already stopped at the terminator.
				if (send_cmd != StringResources.q(1588825588) && send_cmd != StringResources.q(1588825597) && send_cmd != StringResources.q(1588825574))
				{
					if (response == StringResources.q(1588825577) || response == StringResources.q(1588825503))
					{
						response = StringResources.q(1588825577);
					}
					else if (response == StringResources.q(1588825479) || response.Length < 8)
					{
						response = StringResources.q(1588825525);
					}
					else
					{
						response = response.Trim();
						response = response.Remove(0, 6);
					}
				}
			}
			catch (Exception ex)
			{
				// A ThreadAbortException skips the logging. The runtime raises it again once the
				// catch block ends, so the return below is never reached in that case.
				if (!(ex is ThreadAbortException))
				{
					// These three exception types are written to the error log even when
					// errorLogEnabled is false. Only other types depend on that flag, and they
					// also show a dialog.
					if (ex is InvalidOperationException)
					{
						using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
						{
							streamWriter.WriteLine(StringResources.q(1588825558) + TranslateCodeV1(send_cmd));
							streamWriter.WriteLine(StringResources.q(1588825563) + response);
							streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
						}
					}
					else if (ex is TimeoutException)
					{
						using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
						{
							streamWriter.WriteLine(StringResources.q(1588825558) + TranslateCodeV1(send_cmd));
							streamWriter.WriteLine(StringResources.q(1588825563) + response);
							streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
						}
					}
					else if (ex is IOException)
					{
						using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
						{
							streamWriter.WriteLine(StringResources.q(1588825558) + TranslateCodeV1(send_cmd));
							streamWriter.WriteLine(StringResources.q(1588825563) + response);
							streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
						}
					}
					else if (errorLogEnabled)
					{
						using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
						{
							streamWriter.WriteLine(StringResources.q(1588825558) + TranslateCodeV1(send_cmd));
							streamWriter.WriteLine(StringResources.q(1588825563) + response);
							streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
						}
						System.Windows.Forms.MessageBox.Show(ex.ToString());
					}
				}
				// Every caught failure returns the error marker. Both buffers are emptied and the
				// thread pauses a second while still holding the lock, so the next exchange waits
				// for fresh output.
				response = StringResources.q(1588825577);
				serialPort.DiscardInBuffer();
				serialPort.DiscardOutBuffer();
				Thread.Sleep(1000);
			}
			finally
			{
				Monitor.Exit(this);
			}
			return response;
		}
		// This is returned when the port is not open, or over TCP when the connect failed.
		return StringResources.q(1588825525);
	}

	/// <summary>
	/// Sends a command without the lock or any reply processing and returns a transcript: a prefix,
	/// the command, a separator and the reply or the exception text. Both branches use the serial
	/// port.
	/// </summary>
	public string SendRawCommand(string cmd, bool wifi)
	{
		if (wifi)
		{
			try
			{
				// ReadExisting does not wait, so the text is only what is already buffered when
				// the write returns. It may be empty or part of an earlier reply.
				serialPort.WriteLine(cmd);
				string text = serialPort.ReadExisting();
				return StringResources.q(1588825558) + cmd + StringResources.q(1588825534) + text;
			}
			catch (Exception ex)
			{
				return ex.ToString();
			}
		}
		string received = string.Empty;
		try
		{
			// This follows the same prompt, write, read-to-terminator order as SendCommand's
			// serial path.
			serialPort.ReadTo(StringResources.q(1588825798));
			serialPort.WriteLine(cmd);
			received = serialPort.ReadTo(StringResources.q(1588825643));
		}
		catch (Exception ex)
		{
			// The exception text takes the reply's place in the transcript, and the buffers are
			// reset as in SendCommand.
			received = ex.ToString();
			serialPort.DiscardInBuffer();
			serialPort.DiscardOutBuffer();
			Thread.Sleep(1000);
		}
		return StringResources.q(1588825558) + cmd + StringResources.q(1588825534) + received;
	}

	/// <summary>
	/// Gives the display text used in the command and error logs for a command string. On its first
	/// call it builds a shared map from the 26 known commands to case numbers, then switches on the
	/// number. A null or unknown command falls through to the bracketed form at the end.
	/// </summary>
	public string TranslateCodeV1(string send_cmd)
	{
		if (send_cmd != null)
		{
			if (TranslationTables.V1CaseNumbers == null)
			{
				// Dictionary.Add throws on a duplicate key, so every command string listed here
				// must stay distinct or the first translation throws.
				Dictionary<string, int> dictionary = new Dictionary<string, int>(26);
				dictionary.Add(StringResources.q(1588825574), 0);
				dictionary.Add(StringResources.q(1588825513), 1);
				dictionary.Add(StringResources.q(1588825811), 2);
				dictionary.Add(StringResources.q(1588825171), 3);
				dictionary.Add(StringResources.q(1588825157), 4);
				dictionary.Add(StringResources.q(1588825167), 5);
				dictionary.Add(StringResources.q(1588825202), 6);
				dictionary.Add(StringResources.q(1588825189), 7);
				dictionary.Add(StringResources.q(1588825193), 8);
				dictionary.Add(StringResources.q(1588825806), 9);
				dictionary.Add(StringResources.q(1588825116), 10);
				dictionary.Add(StringResources.q(1588825095), 11);
				dictionary.Add(StringResources.q(1588825098), 12);
				dictionary.Add(StringResources.q(1588825149), 13);
				dictionary.Add(StringResources.q(1588825120), 14);
				dictionary.Add(StringResources.q(1588825131), 15);
				dictionary.Add(StringResources.q(1588825310), 16);
				dictionary.Add(StringResources.q(1588825281), 17);
				dictionary.Add(StringResources.q(1588825332), 18);
				dictionary.Add(StringResources.q(1588825343), 19);
				dictionary.Add(StringResources.q(1588825314), 20);
				dictionary.Add(StringResources.q(1588825237), 21);
				dictionary.Add(StringResources.q(1588825240), 22);
				dictionary.Add(StringResources.q(1588825219), 23);
				dictionary.Add(StringResources.q(1588825588), 24);
				dictionary.Add(StringResources.q(1588825597), 25);
				TranslationTables.V1CaseNumbers = dictionary;
			}
			// For cases 0 and 3 to 7 the display text is the command itself; the other cases
			// return a different string.
			if (TranslationTables.V1CaseNumbers.TryGetValue(send_cmd, out var value))
			{
				switch (value)
				{
				case 0:
					return StringResources.q(1588825574);
				case 1:
					return StringResources.q(1588825270);
				case 2:
					return StringResources.q(1588825255);
				case 3:
					return StringResources.q(1588825171);
				case 4:
					return StringResources.q(1588825157);
				case 5:
					return StringResources.q(1588825167);
				case 6:
					return StringResources.q(1588825202);
				case 7:
					return StringResources.q(1588825189);
				case 8:
					return StringResources.q(1588824915);
				case 9:
					return StringResources.q(1588824949);
				case 10:
					return StringResources.q(1588824935);
				case 11:
					return StringResources.q(1588824855);
				case 12:
					return StringResources.q(1588824845);
				case 13:
					return StringResources.q(1588824893);
				case 14:
					return StringResources.q(1588824877);
				case 15:
					return StringResources.q(1588825051);
				case 16:
					return StringResources.q(1588825035);
				case 17:
					return StringResources.q(1588825057);
				case 18:
					return StringResources.q(1588824984);
				case 19:
					return StringResources.q(1588825012);
				case 20:
					return StringResources.q(1588824993);
				case 21:
					return StringResources.q(1588824671);
				case 22:
					return StringResources.q(1588824651);
				case 23:
					return StringResources.q(1588824672);
				case 24:
					return StringResources.q(1588824605);
				case 25:
					return StringResources.q(1588824584);
				}
			}
		}
		// A null send_cmd joins as an empty string, so the result is just the prefix and the
		// suffix.
		return StringResources.q(1588824635) + send_cmd + StringResources.q(1588824618);
	}

	/// <summary>
	/// Maps a second set of 27 keys onto the command strings that TranslateCodeV1 accepts. Its
	/// outputs are exactly TranslateCodeV1's 26 keys, in the same order, with cases 7 and 8 both
	/// giving one command. Null or unknown input returns one fixed string that does not include the
	/// input.
	/// </summary>
	public string TranslateCodeV2(string cmd)
	{
		if (cmd != null)
		{
			if (TranslationTables.V2CaseNumbers == null)
			{
				// The shared map is built on first use, like TranslateCodeV1's, and Add again
				// requires distinct keys.
				Dictionary<string, int> dictionary = new Dictionary<string, int>(27);
				dictionary.Add(StringResources.q(1588825574), 0);
				dictionary.Add(StringResources.q(1588824786), 1);
				dictionary.Add(StringResources.q(1588824774), 2);
				dictionary.Add(StringResources.q(1588825171), 3);
				dictionary.Add(StringResources.q(1588825157), 4);
				dictionary.Add(StringResources.q(1588825167), 5);
				dictionary.Add(StringResources.q(1588825202), 6);
				dictionary.Add(StringResources.q(1588825189), 7);
				dictionary.Add(StringResources.q(1588824820), 8);
				dictionary.Add(StringResources.q(1588824802), 9);
				dictionary.Add(StringResources.q(1588824734), 10);
				dictionary.Add(StringResources.q(1588824706), 11);
				dictionary.Add(StringResources.q(1588824756), 12);
				dictionary.Add(StringResources.q(1588824740), 13);
				dictionary.Add(StringResources.q(1588824750), 14);
				dictionary.Add(StringResources.q(1588824400), 15);
				dictionary.Add(StringResources.q(1588824384), 16);
				dictionary.Add(StringResources.q(1588824394), 17);
				dictionary.Add(StringResources.q(1588824442), 18);
				dictionary.Add(StringResources.q(1588824427), 19);
				dictionary.Add(StringResources.q(1588824345), 20);
				dictionary.Add(StringResources.q(1588824328), 21);
				dictionary.Add(StringResources.q(1588824376), 22);
				dictionary.Add(StringResources.q(1588824366), 23);
				dictionary.Add(StringResources.q(1588824541), 24);
				dictionary.Add(StringResources.q(1588824524), 25);
				dictionary.Add(StringResources.q(1588824563), 26);
				TranslationTables.V2CaseNumbers = dictionary;
			}
			if (TranslationTables.V2CaseNumbers.TryGetValue(cmd, out var value))
			{
				switch (value)
				{
				case 0:
					return StringResources.q(1588825574);
				case 1:
					return StringResources.q(1588825513);
				case 2:
					return StringResources.q(1588825811);
				case 3:
					return StringResources.q(1588825171);
				case 4:
					return StringResources.q(1588825157);
				case 5:
					return StringResources.q(1588825167);
				case 6:
					return StringResources.q(1588825202);
				case 7:
					return StringResources.q(1588825189);
				case 8:
					return StringResources.q(1588825189);
				case 9:
					return StringResources.q(1588825193);
				case 10:
					return StringResources.q(1588825806);
				case 11:
					return StringResources.q(1588825116);
				case 12:
					return StringResources.q(1588825095);
				case 13:
					return StringResources.q(1588825098);
				case 14:
					return StringResources.q(1588825149);
				case 15:
					return StringResources.q(1588825120);
				case 16:
					return StringResources.q(1588825131);
				case 17:
					return StringResources.q(1588825310);
				case 18:
					return StringResources.q(1588825281);
				case 19:
					return StringResources.q(1588825332);
				case 20:
					return StringResources.q(1588825343);
				case 21:
					return StringResources.q(1588825314);
				case 22:
					return StringResources.q(1588825237);
				case 23:
					return StringResources.q(1588825240);
				case 24:
					return StringResources.q(1588825219);
				case 25:
					return StringResources.q(1588825588);
				case 26:
					return StringResources.q(1588825597);
				}
			}
		}
		return StringResources.q(1588824546);
	}

	/// <summary>
	/// Because each log write opens the file itself, a change here takes effect from the next
	/// write.
	/// </summary>
	public void SetLogEnabled(bool lg)
	{
		logEnabled = lg;
	}

	public bool IsLogEnabled()
	{
		return logEnabled;
	}

	public void SetErrorLogEnabled(bool lg)
	{
		errorLogEnabled = lg;
	}

	public bool IsErrorLogEnabled()
	{
		return errorLogEnabled;
	}

	/// <summary>
	/// Sends one of the three commands that SendCommand passes back unprocessed and ignores the
	/// reply. Its use is only the exchange itself and the logging.
	/// </summary>
	public void Ping()
	{
		try
		{
			// An exception from the TCP path is caught below. Over serial, SendCommand has already
			// caught it and returned a marker.
			SendCommand(StringResources.q(1588825597));
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
	}

	/// <summary>
	/// Returns the raw first reply line for its command, or the shared failure string q(1588824464)
	/// when the exchange fails.
	/// </summary>
	public string QueryStatus()
	{
		string result;
		try
		{
			string text = SendCommand(StringResources.q(1588825574));
			// The command is exempt from SendCommand's processing, so the error marker arrives
			// here only from the serial catch block or a reply line that equals it.
			result = (text == StringResources.q(1588825577)) ? StringResources.q(1588824464) : text;
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			result = StringResources.q(1588824464);
		}
		return result;
	}

	/// <summary>
	/// Sends an exempt command, so the reply keeps its leading token. Then it joins the middle
	/// tokens in pairs, reads each pair as a decimal index into LookupResponseCode, and appends
	/// each message, with a separator, to the raw reply.
	/// </summary>
	public string DecodeHexPairs()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825588));
			if (text != StringResources.q(1588825577))
			{
				try
				{
					string[] tokens = text.Split(' ');
					string decoded = string.Empty;
					// The loop starts at token 1, steps by two through the extra i++, and stops
					// before the last two tokens. For example, tokens H 00 12 00 34 X Y give
					// indices 12 and 34. An odd leftover token before the last two is paired with
					// the second-last token.
					for (int i = 1; i < tokens.Length - 2; i++)
					{
						string values = tokens[i] + tokens[i + 1];
						i++;
						// Convert.ToInt32 reads the pair as decimal, not hex. A pair holding a
						// letter throws FormatException and the inner catch returns the failure
						// string.
						decoded = decoded + StringResources.q(1588824474) + LookupResponseCode(Convert.ToInt32(values));
					}
					return text + decoded;
				}
				catch (Exception ex)
				{
					if (errorLogEnabled)
					{
						using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
						{
							streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
						}
						System.Windows.Forms.MessageBox.Show(ex.ToString());
					}
					return StringResources.q(1588824464);
				}
			}
			return text;
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Parses the whole reply as one hex number, stores it in lastPressure and returns it. A reply
	/// with more than one token fails int.Parse and returns the failure string. unit true keeps the
	/// raw value, so "5A" gives 90.
	/// </summary>
	public string ReadPressure(bool unit)
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825806));
			if (text != StringResources.q(1588825577))
			{
				// lastPressure changes only after a successful parse. On failure it keeps its
				// previous value for CalculateFuelEconomy.
				lastPressure = int.Parse(text, NumberStyles.HexNumber);
				if (!unit)
				{
					// When unit is false the value is divided by 1.6 and rounded. For example,
					// 0x50 = 80 gives 50. lastPressure keeps the converted value, so economy
					// figures follow the same setting.
					lastPressure = Convert.ToInt32(lastPressure / 1.6);
				}
				return lastPressure.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Combines two hex tokens as a 16-bit value and divides it by 4 with integer division. For
	/// example, "1A F8" gives 26*256+248 = 6904, then 1726. The result is also stored in lastSpeed.
	/// </summary>
	public string ReadSpeed()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825116));
			if (text != StringResources.q(1588825577))
			{
				string[] tokens = text.Split(' ');
				if (tokens.Length > 1)
				{
					int high = int.Parse(tokens[0], NumberStyles.HexNumber);
					int low = int.Parse(tokens[1], NumberStyles.HexNumber);
					lastSpeed = (high * 256 + low) / 4;
					return lastSpeed.ToString();
				}
				// A reply with a single token returns q(1588824450), a different string from the
				// failure string, and leaves lastSpeed unchanged.
				return StringResources.q(1588824450);
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Scales one hex byte to 0–100 with integer division. For example, "80" gives 100*128/255 =
	/// 50, and "FF" gives 100.
	/// </summary>
	public string ReadLoadPercent()
	{
		string result;
		try
		{
			string text = SendCommand(StringResources.q(1588825095));
			if (text != StringResources.q(1588825577))
			{
				int raw = int.Parse(text, NumberStyles.HexNumber);
				int value = 100 * raw / 255;
				result = value.ToString();
			}
			else
			{
				result = StringResources.q(1588824464);
			}
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			result = StringResources.q(1588824464);
		}
		return result;
	}

	/// <summary>
	/// Combines two hex tokens and divides by 100 as a double. For example, "01 2C" gives 300, then
	/// 3. A single-token reply throws IndexOutOfRangeException and ends in the catch.
	/// </summary>
	public string ReadFlowRate()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825098));
			if (text != StringResources.q(1588825577))
			{
				string[] tokens = text.Split(' ');
				double high = int.Parse(tokens[0], NumberStyles.HexNumber);
				double low = int.Parse(tokens[1], NumberStyles.HexNumber);
				double flow = (high * 256.0 + low) / 100.0;
				return flow.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Returns the single hex byte as a decimal number with no scaling, so "64" gives 100.
	/// CalculateFuelEconomy uses this value as its voltage term.
	/// </summary>
	public string ReadBatteryVoltage()
	{
		string result;
		try
		{
			string text = SendCommand(StringResources.q(1588825149));
			if (text != StringResources.q(1588825577))
			{
				double raw = int.Parse(text, NumberStyles.HexNumber);
				result = raw.ToString();
			}
			else
			{
				result = StringResources.q(1588824464);
			}
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			result = StringResources.q(1588824464);
		}
		return result;
	}

	/// <summary>
	/// Halves the byte and subtracts 64. For example, "A0" gives 160/2 - 64 = 16.
	/// </summary>
	public string ReadCoolantTemperature()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825120));
			if (text != StringResources.q(1588825577))
			{
				double raw = int.Parse(text, NumberStyles.HexNumber);
				double value = raw / 2.0 - 64.0;
				return value.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Subtracts 40 from the byte. When unit is false it converts with *9/5+32 and rounds, so "3C"
	/// gives 20, or 68. CalculateFuelEconomy always asks for the unit-true form.
	/// </summary>
	public string ReadIntakeTemperature(bool unit)
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825131));
			if (text != StringResources.q(1588825577))
			{
				double raw = int.Parse(text, NumberStyles.HexNumber);
				double temperature = raw - 40.0;
				if (!unit)
				{
					temperature = temperature * 9.0 / 5.0 + 32.0;
					// Convert.ToInt32 on a double rounds halves to the even integer, so 68.5 would
					// give 68.
					temperature = Convert.ToInt32(temperature);
					return temperature.ToString();
				}
				return temperature.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Returns the single hex byte unscaled, so "32" gives 50.
	/// </summary>
	public string ReadLoadValue()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825310));
			if (text != StringResources.q(1588825577))
			{
				double value = int.Parse(text, NumberStyles.HexNumber);
				return value.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Returns a rounded figure from lastPressure divided by a fuel rate. The main path derives
	/// airflow from ReadBatteryVoltage, ReadIntakeTemperature and lastSpeed. The fallback path,
	/// chosen by fallbackMode, uses ReadFlowRate instead. lastPressure and lastSpeed are not
	/// refreshed here, so ReadPressure and ReadSpeed must run first.
	/// </summary>
	public string CalculateFuelEconomy(bool unit, double displacement, double efficiency)
	{
		if (fallbackMode)
		{
			string text = string.Empty;
			try
			{
				string reading = ReadFlowRate();
				// When the flow read fails, the mode is cleared and the main path runs once
				// through the recursive call. The main path never calls back into the fallback, so
				// the recursion stops after one level.
				if (reading == StringResources.q(1588824464))
				{
					fallbackMode = false;
					text = CalculateFuelEconomy(unit, displacement, efficiency);
				}
				else
				{
					// The flow value is rounded to an integer before use, so 2.5 becomes 2 and 3.5
					// becomes 4, with halves going to even.
					int flow = Convert.ToInt32(Convert.ToDouble(reading));
					double rate = flow / 14.7;
					rate /= 454.0;
					rate /= 6.701;
					rate *= 3600.0;
					if (unit)
					{
						rate *= 3.78;
					}
					// Worked example: flow 3 gives 3 / 14.7 / 454 / 6.701 * 3600 ≈ 0.2415. With
					// lastPressure 50 the result is 50 / 0.2415 ≈ 207.1, which rounds to 207. With
					// unit true the divisor is multiplied by 3.78 first, giving ≈ 55.
					rate = lastPressure / rate;
					rate = Convert.ToInt32(rate);
					text = Convert.ToString(rate);
				}
			}
			catch (Exception ex)
			{
				// A fallback failure returns to the main path for the next call, so the two paths
				// alternate while both keep failing.
				fallbackMode = false;
				if (errorLogEnabled)
				{
					using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
					{
						streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
					}
					System.Windows.Forms.MessageBox.Show(ex.ToString());
				}
				text = StringResources.q(1588824464);
			}
			return text;
		}
		string result = string.Empty;
		try
		{
			// Read failures come back as the failure string and return early without changing
			// fallbackMode. Only an exception thrown further on switches to the fallback path.
			string voltageText = ReadBatteryVoltage();
			if (voltageText == StringResources.q(1588824464))
			{
				return StringResources.q(1588824464);
			}
			double voltage = Convert.ToDouble(voltageText);
			string temperatureText = ReadIntakeTemperature(unit: true);
			if (temperatureText == StringResources.q(1588824464))
			{
				return StringResources.q(1588824464);
			}
			double temperature = Convert.ToDouble(temperatureText) + 273.0;
			// Worked example: voltage 100, intake 20 (so 293), lastSpeed 1800 (so 30), displacement
			// 2.0, efficiency 0.85. That gives 100/293 * 3.4845 * 30 * 1.0 * 0.85 ≈ 30.33, which rounds
			// to 30.
			double airFlow = voltage / temperature * 3.484484002886697 * (lastSpeed / 60.0) * (displacement / 2.0) * efficiency;
			// Airflow is rounded before the fuel division. An airflow below 0.5 gives 0, so fuel
			// becomes 0 and lastPressure / 0 is infinity, or NaN when lastPressure is 0.
			// Convert.ToInt32 then throws OverflowException, and the catch switches to the
			// fallback path.
			airFlow = Convert.ToInt32(airFlow);
			double fuel = airFlow / 14.7;
			fuel /= 454.0;
			fuel /= 6.701;
			fuel *= 3600.0;
			if (unit)
			{
				fuel *= 3.78;
			}
			// lastPressure is in whichever unit the last ReadPressure call asked for, so the
			// result follows that choice as well as this method's unit flag.
			fuel = lastPressure / fuel;
			fuel = Convert.ToInt32(fuel);
			result = Convert.ToString(fuel);
		}
		catch (Exception ex)
		{
			// The switch applies from the next call. This call still returns the failure string.
			fallbackMode = true;
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			result = StringResources.q(1588824464);
		}
		return result;
	}

	/// <summary>
	/// Lets a caller choose the path directly, for example to start on the flow-rate path.
	/// </summary>
	public void SetFallbackMode(bool lg)
	{
		fallbackMode = lg;
	}

	public bool IsFallbackMode()
	{
		return fallbackMode;
	}

	/// <summary>
	/// Scales one hex byte to 0–100 with integer division, the same way as ReadLoadPercent. For
	/// example, "40" gives 6400/255 = 25.
	/// </summary>
	public string ReadThrottlePosition()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825281));
			if (text != StringResources.q(1588825577))
			{
				int raw = int.Parse(text, NumberStyles.HexNumber);
				int value = raw * 100 / 255;
				return value.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Uses the same offset and unit conversion as ReadIntakeTemperature, applied to a different
	/// command's reply.
	/// </summary>
	public string ReadEngineTemperature(bool unit)
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825332));
			if (text != StringResources.q(1588825577))
			{
				double raw = int.Parse(text, NumberStyles.HexNumber);
				double temperature = raw - 40.0;
				if (!unit)
				{
					temperature = temperature * 9.0 / 5.0 + 32.0;
					temperature = Convert.ToInt32(temperature);
					return temperature.ToString();
				}
				return temperature.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Uses the same 0–100 integer scaling as ReadThrottlePosition. For example, "FF" gives 100.
	/// </summary>
	public string ReadPedalPosition()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825343));
			if (text != StringResources.q(1588825577))
			{
				int raw = int.Parse(text, NumberStyles.HexNumber);
				int value = raw * 100 / 255;
				return value.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Triples the single hex byte. For example, "0A" gives 30.
	/// </summary>
	public string ReadFuelRate()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825314));
			if (text != StringResources.q(1588825577))
			{
				double raw = int.Parse(text, NumberStyles.HexNumber);
				double value = raw * 3.0;
				return value.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Reads two hex tokens as a count of seconds and returns the total in minutes, formatted with
	/// the format string from StringResources. For example, "0E 10" gives 3600 seconds and 60
	/// minutes.
	/// </summary>
	public string ReadRuntime()
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825237));
			if (text != StringResources.q(1588825577))
			{
				string[] tokens = text.Split(' ');
				int high = int.Parse(tokens[0], NumberStyles.HexNumber);
				int low = int.Parse(tokens[1], NumberStyles.HexNumber);
				int seconds = high * 256 + low;
				double minutes = TimeSpan.FromSeconds(seconds).TotalMinutes;
				return minutes.ToString(StringResources.q(1588824458));
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Combines two hex tokens. When unit is false it divides by 1.6, then rounds with halves going
	/// to even. For example, "00 64" gives 100, then 62.5, then 62.
	/// </summary>
	public string ReadMapPressure(bool unit)
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825240));
			if (text != StringResources.q(1588825577))
			{
				string[] tokens = text.Split(' ');
				int high = int.Parse(tokens[0], NumberStyles.HexNumber);
				int low = int.Parse(tokens[1], NumberStyles.HexNumber);
				double pressure = high * 256 + low;
				if (!unit)
				{
					pressure /= 1.6;
				}
				pressure = Convert.ToInt32(pressure);
				return pressure.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// Uses the same two-token combination, division and rounding as ReadMapPressure, applied to
	/// another command's reply.
	/// </summary>
	public string ReadBarometricPressure(bool unit)
	{
		try
		{
			string text = SendCommand(StringResources.q(1588825219));
			if (text != StringResources.q(1588825577))
			{
				string[] tokens = text.Split(' ');
				int high = int.Parse(tokens[0], NumberStyles.HexNumber);
				int low = int.Parse(tokens[1], NumberStyles.HexNumber);
				double pressure = high * 256 + low;
				if (!unit)
				{
					pressure /= 1.6;
				}
				pressure = Convert.ToInt32(pressure);
				return pressure.ToString();
			}
			return StringResources.q(1588824464);
		}
		catch (Exception ex)
		{
			if (errorLogEnabled)
			{
				using (StreamWriter streamWriter = new StreamWriter(errorLogFile, append: true))
				{
					streamWriter.WriteLine(StringResources.q(1588817457) + DateTime.Now + StringResources.q(1588817446) + ex);
				}
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
			return StringResources.q(1588824464);
		}
	}

	/// <summary>
	/// True only if a constructor caught an exception while connecting.
	/// </summary>
	public bool HasFailed()
	{
		return failed;
	}

	/// <summary>
	/// Reports the serial rate. After the TCP constructor it is still the field's default of 38400.
	/// </summary>
	public int GetBaudRate()
	{
		return baudRate;
	}

	/// <summary>
	/// Updated only by TCP exchanges, so over serial it stays the empty string.
	/// </summary>
	public string GetLastResponse()
	{
		return lastResponse;
	}

	/// <summary>
	/// Maps a numeric index to a message from a fixed table. DecodeHexPairs calls it with the
	/// decimal value of each token pair. The table is rebuilt on every call.
	/// </summary>
	public string LookupResponseCode(int index)
	{
		string result;
		string[] messages = new string[]
		{
			StringResources.q(1588817615), StringResources.q(1588817655), StringResources.q(1588817550), StringResources.q(1588817226), StringResources.q(1588817152), StringResources.q(1588817375), StringResources.q(1588817301), StringResources.q(1588817314), StringResources.q(1588817016), StringResources.q(1588816951),
			StringResources.q(1588817101), StringResources.q(1588817031), StringResources.q(1588816765), StringResources.q(1588816701), StringResources.q(1588816881), StringResources.q(1588816815), StringResources.q(1588816391), StringResources.q(1588816625), StringResources.q(1588816547), StringResources.q(1588816157),
			StringResources.q(1588816335), StringResources.q(1588816257), StringResources.q(1588815999), StringResources.q(1588815935), StringResources.q(1588816115), StringResources.q(1588816041), StringResources.q(1588815721), StringResources.q(1588815836), StringResources.q(1588815744), StringResources.q(1588815435),
			StringResources.q(1588815423), StringResources.q(1588815601), StringResources.q(1588815543), StringResources.q(1588815222), StringResources.q(1588815117), StringResources.q(1588815296), StringResources.q(1588815236), StringResources.q(1588814942), StringResources.q(1588814876), StringResources.q(1588815059),
			StringResources.q(1588814978), StringResources.q(1588814656), StringResources.q(1588814592), StringResources.q(1588814810), StringResources.q(1588814744), StringResources.q(1588814431), StringResources.q(1588814343), StringResources.q(1588814530), StringResources.q(1588814477), StringResources.q(1588814153),
			StringResources.q(1588814107), StringResources.q(1588814301), StringResources.q(1588814227), StringResources.q(1588813906), StringResources.q(1588813928), StringResources.q(1588813862), StringResources.q(1588814076), StringResources.q(1588814006), StringResources.q(1588821876), StringResources.q(1588821771),
			StringResources.q(1588821953), StringResources.q(1588821919), StringResources.q(1588821589), StringResources.q(1588821615), StringResources.q(1588821549), StringResources.q(1588821740), StringResources.q(1588821664), StringResources.q(1588821345), StringResources.q(1588821304), StringResources.q(1588821492),
			StringResources.q(1588821437), StringResources.q(1588821064), StringResources.q(1588821005), StringResources.q(1588821186), StringResources.q(1588821120), StringResources.q(1588820800), StringResources.q(1588820763), StringResources.q(1588820954), StringResources.q(1588820890), StringResources.q(1588820574),
			StringResources.q(1588820510), StringResources.q(1588820703), StringResources.q(1588820626), StringResources.q(1588820305), StringResources.q(1588820241), StringResources.q(1588820437), StringResources.q(1588820373), StringResources.q(1588820054), StringResources.q(1588820070), StringResources.q(1588820023),
			StringResources.q(1588820161), StringResources.q(1588820127), StringResources.q(1588819793), StringResources.q(1588819732), StringResources.q(1588819751), StringResources.q(1588819954), StringResources.q(1588819854), StringResources.q(1588819572), StringResources.q(1588819468), StringResources.q(1588819653),
			StringResources.q(1588819598), StringResources.q(1588819270), StringResources.q(1588819212), StringResources.q(1588819418), StringResources.q(1588819345), StringResources.q(1588819370), StringResources.q(1588818969), StringResources.q(1588819198), StringResources.q(1588819107), StringResources.q(1588818705),
			StringResources.q(1588818881), StringResources.q(1588818840), StringResources.q(1588818501), StringResources.q(1588818450), StringResources.q(1588818472), StringResources.q(1588818656), StringResources.q(1588818619), StringResources.q(1588818284), StringResources.q(1588818213), StringResources.q(1588818431),
			StringResources.q(1588818355), StringResources.q(1588818045), StringResources.q(1588817965), StringResources.q(1588818157), StringResources.q(1588818094), StringResources.q(1588809577), StringResources.q(1588809683), StringResources.q(1588809629), StringResources.q(1588809657), StringResources.q(1588809246),
			StringResources.q(1588809254), StringResources.q(1588809466), StringResources.q(1588809406), StringResources.q(1588809075), StringResources.q(1588809009), StringResources.q(1588809214), StringResources.q(1588809145), StringResources.q(1588808829), StringResources.q(1588808753), StringResources.q(1588808950),
			StringResources.q(1588808884), StringResources.q(1588808561), StringResources.q(1588808508), StringResources.q(1588808688), StringResources.q(1588808628), StringResources.q(1588808265), StringResources.q(1588808207), StringResources.q(1588808436), StringResources.q(1588808375), StringResources.q(1588808006),
			StringResources.q(1588808033), StringResources.q(1588807973), StringResources.q(1588808185), StringResources.q(1588808126), StringResources.q(1588807804), StringResources.q(1588807737), StringResources.q(1588807908), StringResources.q(1588807864), StringResources.q(1588807548), StringResources.q(1588807473),
			StringResources.q(1588807671), StringResources.q(1588807612), StringResources.q(1588807295), StringResources.q(1588807219), StringResources.q(1588807415), StringResources.q(1588807348), StringResources.q(1588806986), StringResources.q(1588806967), StringResources.q(1588807154), StringResources.q(1588807056),
			StringResources.q(1588807100), StringResources.q(1588806727), StringResources.q(1588806764), StringResources.q(1588806665), StringResources.q(1588806876), StringResources.q(1588806905), StringResources.q(1588806790), StringResources.q(1588806494), StringResources.q(1588806428), StringResources.q(1588806442),
			StringResources.q(1588806625), StringResources.q(1588806587), StringResources.q(1588806267), StringResources.q(1588806195), StringResources.q(1588806388), StringResources.q(1588806287), StringResources.q(1588805953), StringResources.q(1588805889), StringResources.q(1588806105), StringResources.q(1588806034),
			StringResources.q(1588805717), StringResources.q(1588805743), StringResources.q(1588805679), StringResources.q(1588805863), StringResources.q(1588805816), StringResources.q(1588813683), StringResources.q(1588813577), StringResources.q(1588813773), StringResources.q(1588813715), StringResources.q(1588813730),
			StringResources.q(1588813433), StringResources.q(1588813314), StringResources.q(1588813528), StringResources.q(1588813462), StringResources.q(1588813484), StringResources.q(1588813178), StringResources.q(1588813104), StringResources.q(1588813262), StringResources.q(1588813188), StringResources.q(1588812882),
			StringResources.q(1588812904), StringResources.q(1588812839), StringResources.q(1588813054), StringResources.q(1588812981), StringResources.q(1588812635), StringResources.q(1588812649), StringResources.q(1588812601), StringResources.q(1588812786), StringResources.q(1588812696), StringResources.q(1588812372),
			StringResources.q(1588812403), StringResources.q(1588812347), StringResources.q(1588812433), StringResources.q(1588812127), StringResources.q(1588812038), StringResources.q(1588812239), StringResources.q(1588812215), StringResources.q(1588811885), StringResources.q(1588811819), StringResources.q(1588811922),
			StringResources.q(1588811611), StringResources.q(1588811541), StringResources.q(1588811577), StringResources.q(1588811726), StringResources.q(1588811675), StringResources.q(1588811682), StringResources.q(1588811366), StringResources.q(1588811296), StringResources.q(1588811516), StringResources.q(1588811401),
			StringResources.q(1588811077), StringResources.q(1588811015), StringResources.q(1588811219), StringResources.q(1588811240), StringResources.q(1588811170), StringResources.q(1588810850), StringResources.q(1588810812), StringResources.q(1588810959), StringResources.q(1588810881), StringResources.q(1588810561),
			StringResources.q(1588810515), StringResources.q(1588810542), StringResources.q(1588810650), StringResources.q(1588810364), StringResources.q(1588810272), StringResources.q(1588810389), StringResources.q(1588810050), StringResources.q(1588810046), StringResources.q(1588810221), StringResources.q(1588810147),
			StringResources.q(1588809826), StringResources.q(1588809940), StringResources.q(1588809976), StringResources.q(1588809869), StringResources.q(1588801375), StringResources.q(1588801379), StringResources.q(1588801328), StringResources.q(1588801474), StringResources.q(1588801430), StringResources.q(1588801467),
			StringResources.q(1588801141), StringResources.q(1588801049), StringResources.q(1588801070), StringResources.q(1588801272), StringResources.q(1588801164), StringResources.q(1588800849), StringResources.q(1588800867), StringResources.q(1588800823), StringResources.q(1588800964), StringResources.q(1588800918),
			StringResources.q(1588800954), StringResources.q(1588800591), StringResources.q(1588800537), StringResources.q(1588800557), StringResources.q(1588800754), StringResources.q(1588800652), StringResources.q(1588800336), StringResources.q(1588800357), StringResources.q(1588800311), StringResources.q(1588800452),
			StringResources.q(1588800490), StringResources.q(1588800421), StringResources.q(1588800074), StringResources.q(1588800024), StringResources.q(1588800043), StringResources.q(1588800248), StringResources.q(1588800142), StringResources.q(1588799839), StringResources.q(1588799840), StringResources.q(1588799745),
			StringResources.q(1588799782), StringResources.q(1588799996), StringResources.q(1588799876), StringResources.q(1588799916), StringResources.q(1588799604), StringResources.q(1588799516), StringResources.q(1588799524), StringResources.q(1588799692), StringResources.q(1588799636), StringResources.q(1588799676),
			StringResources.q(1588799300), StringResources.q(1588799341), StringResources.q(1588799286), StringResources.q(1588799455), StringResources.q(1588799458), StringResources.q(1588799399), StringResources.q(1588799076), StringResources.q(1588799013), StringResources.q(1588799177), StringResources.q(1588799128),
			StringResources.q(1588799151), StringResources.q(1588798743), StringResources.q(1588798917), StringResources.q(1588798851), StringResources.q(1588798580), StringResources.q(1588798492), StringResources.q(1588798661), StringResources.q(1588798644), StringResources.q(1588798323), StringResources.q(1588798267),
			StringResources.q(1588798445), StringResources.q(1588798373), StringResources.q(1588798075), StringResources.q(1588798001), StringResources.q(1588798152), StringResources.q(1588798081), StringResources.q(1588797766), StringResources.q(1588797697), StringResources.q(1588797892), StringResources.q(1588797848),
			StringResources.q(1588797534), StringResources.q(1588797463), StringResources.q(1588797654), StringResources.q(1588797677), StringResources.q(1588797605), StringResources.q(1588805503), StringResources.q(1588805435), StringResources.q(1588805613), StringResources.q(1588805551), StringResources.q(1588805226),
			StringResources.q(1588805335), StringResources.q(1588805271), StringResources.q(1588804945), StringResources.q(1588804883), StringResources.q(1588805085), StringResources.q(1588805023), StringResources.q(1588804697), StringResources.q(1588804635), StringResources.q(1588804805), StringResources.q(1588804743),
			StringResources.q(1588804417), StringResources.q(1588804355), StringResources.q(1588804557), StringResources.q(1588804495), StringResources.q(1588804180), StringResources.q(1588804160), StringResources.q(1588804207), StringResources.q(1588804305), StringResources.q(1588804332), StringResources.q(1588804280),
			StringResources.q(1588803907), StringResources.q(1588803853), StringResources.q(1588804043), StringResources.q(1588804016), StringResources.q(1588803682), StringResources.q(1588803618), StringResources.q(1588803820), StringResources.q(1588803754), StringResources.q(1588803351), StringResources.q(1588803521),
			StringResources.q(1588803457), StringResources.q(1588803164), StringResources.q(1588803095), StringResources.q(1588803118), StringResources.q(1588803303), StringResources.q(1588803257), StringResources.q(1588802942), StringResources.q(1588802873), StringResources.q(1588803068), StringResources.q(1588802992),
			StringResources.q(1588802678), StringResources.q(1588802579), StringResources.q(1588802779), StringResources.q(1588802717), StringResources.q(1588802384), StringResources.q(1588802323), StringResources.q(1588802319), StringResources.q(1588802363), StringResources.q(1588802519), StringResources.q(1588802499),
			StringResources.q(1588802559), StringResources.q(1588802486), StringResources.q(1588802167), StringResources.q(1588802101), StringResources.q(1588802255), StringResources.q(1588802191), StringResources.q(1588801858), StringResources.q(1588801798), StringResources.q(1588802009), StringResources.q(1588801949),
			StringResources.q(1588801620), StringResources.q(1588801635), StringResources.q(1588801582), StringResources.q(1588801695), StringResources.q(1588793153), StringResources.q(1588793142), StringResources.q(1588793319), StringResources.q(1588793257), StringResources.q(1588792862), StringResources.q(1588793029),
			StringResources.q(1588792972), StringResources.q(1588792652), StringResources.q(1588792589), StringResources.q(1588792771), StringResources.q(1588792707), StringResources.q(1588792396), StringResources.q(1588792332), StringResources.q(1588792574), StringResources.q(1588792506), StringResources.q(1588792167),
			StringResources.q(1588792114), StringResources.q(1588792306), StringResources.q(1588792243), StringResources.q(1588791921), StringResources.q(1588791857), StringResources.q(1588792050), StringResources.q(1588791986), StringResources.q(1588791660), StringResources.q(1588791592), StringResources.q(1588791701),
			StringResources.q(1588791712), StringResources.q(1588791396), StringResources.q(1588791329), StringResources.q(1588791444), StringResources.q(1588791128), StringResources.q(1588791049), StringResources.q(1588791269), StringResources.q(1588790870), StringResources.q(1588790808), StringResources.q(1588790989),
			StringResources.q(1588790949), StringResources.q(1588790633), StringResources.q(1588790747), StringResources.q(1588790669), StringResources.q(1588790384), StringResources.q(1588790309), StringResources.q(1588790504), StringResources.q(1588790445), StringResources.q(1588790115), StringResources.q(1588790059),
			StringResources.q(1588790172), StringResources.q(1588790190), StringResources.q(1588789862), StringResources.q(1588789814), StringResources.q(1588789959), StringResources.q(1588789906), StringResources.q(1588789932), StringResources.q(1588789604), StringResources.q(1588789556), StringResources.q(1588789701),
			StringResources.q(1588789648), StringResources.q(1588789664), StringResources.q(1588789374), StringResources.q(1588789254), StringResources.q(1588789295), StringResources.q(1588789496), StringResources.q(1588789431), StringResources.q(1588797300), StringResources.q(1588797211), StringResources.q(1588797227),
			StringResources.q(1588797411), StringResources.q(1588797369), StringResources.q(1588797047), StringResources.q(1588796941), StringResources.q(1588797147), StringResources.q(1588797160), StringResources.q(1588797089), StringResources.q(1588796792), StringResources.q(1588796710), StringResources.q(1588796817),
			StringResources.q(1588796501), StringResources.q(1588796522), StringResources.q(1588796630), StringResources.q(1588796562), StringResources.q(1588796596), StringResources.q(1588796590), StringResources.q(1588796225), StringResources.q(1588796185), StringResources.q(1588796368), StringResources.q(1588796319),
			StringResources.q(1588795975), StringResources.q(1588795924), StringResources.q(1588795943), StringResources.q(1588796106), StringResources.q(1588796045), StringResources.q(1588795734), StringResources.q(1588795770), StringResources.q(1588795698), StringResources.q(1588795851), StringResources.q(1588795803),
			StringResources.q(1588795476), StringResources.q(1588795500), StringResources.q(1588795401), StringResources.q(1588795605), StringResources.q(1588795635), StringResources.q(1588795580), StringResources.q(1588795203), StringResources.q(1588795166), StringResources.q(1588795178), StringResources.q(1588795364),
			StringResources.q(1588795316), StringResources.q(1588794998), StringResources.q(1588794942), StringResources.q(1588795128), StringResources.q(1588795067), StringResources.q(1588794691), StringResources.q(1588794638), StringResources.q(1588794667), StringResources.q(1588794850), StringResources.q(1588794801),
			StringResources.q(1588794492), StringResources.q(1588794428), StringResources.q(1588794618), StringResources.q(1588794552), StringResources.q(1588794239), StringResources.q(1588794123), StringResources.q(1588794305), StringResources.q(1588794249), StringResources.q(1588793923), StringResources.q(1588793862),
			StringResources.q(1588794049), StringResources.q(1588794089), StringResources.q(1588794045), StringResources.q(1588793666), StringResources.q(1588793623), StringResources.q(1588793810), StringResources.q(1588793753), StringResources.q(1588793409), StringResources.q(1588793356), StringResources.q(1588793547),
			StringResources.q(1588793523), StringResources.q(1588850546), StringResources.q(1588850495), StringResources.q(1588850684), StringResources.q(1588850610), StringResources.q(1588850290), StringResources.q(1588850188), StringResources.q(1588850376), StringResources.q(1588850310), StringResources.q(1588850013),
			StringResources.q(1588849948), StringResources.q(1588849979), StringResources.q(1588850119), StringResources.q(1588850150), StringResources.q(1588850054), StringResources.q(1588849752), StringResources.q(1588849769), StringResources.q(1588849723), StringResources.q(1588849904), StringResources.q(1588849794),
			StringResources.q(1588849502), StringResources.q(1588849514), StringResources.q(1588849448), StringResources.q(1588849638), StringResources.q(1588849597), StringResources.q(1588849264), StringResources.q(1588849177), StringResources.q(1588849198), StringResources.q(1588849404), StringResources.q(1588849340),
			StringResources.q(1588848992), StringResources.q(1588848934), StringResources.q(1588849125), StringResources.q(1588849084), StringResources.q(1588848714), StringResources.q(1588848641), StringResources.q(1588848833), StringResources.q(1588848798), StringResources.q(1588848810), StringResources.q(1588848487),
			StringResources.q(1588848441), StringResources.q(1588848633), StringResources.q(1588848557), StringResources.q(1588848227), StringResources.q(1588848162), StringResources.q(1588848376), StringResources.q(1588848309), StringResources.q(1588847939), StringResources.q(1588847902), StringResources.q(1588847912),
			StringResources.q(1588848123), StringResources.q(1588848053), StringResources.q(1588847688), StringResources.q(1588847645), StringResources.q(1588847839), StringResources.q(1588847748), StringResources.q(1588847429), StringResources.q(1588847461), StringResources.q(1588847372), StringResources.q(1588847576),
			StringResources.q(1588847508), StringResources.q(1588847525), StringResources.q(1588847218), StringResources.q(1588847113), StringResources.q(1588847139), StringResources.q(1588847308), StringResources.q(1588847342), StringResources.q(1588847284), StringResources.q(1588846931), StringResources.q(1588846953),
			StringResources.q(1588846883), StringResources.q(1588847101), StringResources.q(1588847030), StringResources.q(1588846664), StringResources.q(1588846611), StringResources.q(1588846629), StringResources.q(1588846832), StringResources.q(1588846732), StringResources.q(1588854610), StringResources.q(1588854630),
			StringResources.q(1588854539), StringResources.q(1588854732), StringResources.q(1588854681), StringResources.q(1588854703), StringResources.q(1588854372), StringResources.q(1588854322), StringResources.q(1588854469), StringResources.q(1588854420), StringResources.q(1588854436), StringResources.q(1588854140),
			StringResources.q(1588854068), StringResources.q(1588854234), StringResources.q(1588854166), StringResources.q(1588854177), StringResources.q(1588853885), StringResources.q(1588853813), StringResources.q(1588853978), StringResources.q(1588853995), StringResources.q(1588853925), StringResources.q(1588853578),
			StringResources.q(1588853529), StringResources.q(1588853698), StringResources.q(1588853662), StringResources.q(1588853673), StringResources.q(1588853349), StringResources.q(1588853303), StringResources.q(1588853494), StringResources.q(1588853376), StringResources.q(1588853075), StringResources.q(1588853101),
			StringResources.q(1588853048), StringResources.q(1588853246), StringResources.q(1588853171), StringResources.q(1588852849), StringResources.q(1588852791), StringResources.q(1588852980), StringResources.q(1588852874), StringResources.q(1588852558), StringResources.q(1588852532), StringResources.q(1588852724),
			StringResources.q(1588852661), StringResources.q(1588852314), StringResources.q(1588852323), StringResources.q(1588852276), StringResources.q(1588852445), StringResources.q(1588852454), StringResources.q(1588852367), StringResources.q(1588852048), StringResources.q(1588852089), StringResources.q(1588851970),
			StringResources.q(1588852011), StringResources.q(1588852221), StringResources.q(1588852103), StringResources.q(1588852137), StringResources.q(1588851819), StringResources.q(1588851911), StringResources.q(1588851869), StringResources.q(1588851881), StringResources.q(1588851558), StringResources.q(1588851506),
			StringResources.q(1588851660), StringResources.q(1588851615), StringResources.q(1588851621), StringResources.q(1588851276), StringResources.q(1588851306), StringResources.q(1588851249), StringResources.q(1588851423), StringResources.q(1588851430), StringResources.q(1588851378), StringResources.q(1588851021),
			StringResources.q(1588850969), StringResources.q(1588851157), StringResources.q(1588851183), StringResources.q(1588851130), StringResources.q(1588850810), StringResources.q(1588850742), StringResources.q(1588850942), StringResources.q(1588850878), StringResources.q(1588842358), StringResources.q(1588842255),
			StringResources.q(1588842434), StringResources.q(1588842376), StringResources.q(1588842108), StringResources.q(1588842040), StringResources.q(1588842213), StringResources.q(1588842156), StringResources.q(1588841831), StringResources.q(1588841760), StringResources.q(1588841977), StringResources.q(1588841917),
			StringResources.q(1588841589), StringResources.q(1588841473), StringResources.q(1588841683), StringResources.q(1588841701), StringResources.q(1588841610), StringResources.q(1588841283), StringResources.q(1588841246), StringResources.q(1588841431), StringResources.q(1588841440), StringResources.q(1588841404),
			StringResources.q(1588841055), StringResources.q(1588841080), StringResources.q(1588840987), StringResources.q(1588840998), StringResources.q(1588841153), StringResources.q(1588841196), StringResources.q(1588841103), StringResources.q(1588840784), StringResources.q(1588840804), StringResources.q(1588840756),
			StringResources.q(1588840901), StringResources.q(1588840861), StringResources.q(1588840538), StringResources.q(1588840471), StringResources.q(1588840494), StringResources.q(1588840679), StringResources.q(1588840625), StringResources.q(1588840304), StringResources.q(1588840199), StringResources.q(1588840400),
			StringResources.q(1588840419), StringResources.q(1588840372), StringResources.q(1588840002), StringResources.q(1588840040), StringResources.q(1588839984), StringResources.q(1588840154), StringResources.q(1588840163), StringResources.q(1588840121), StringResources.q(1588839751), StringResources.q(1588839791),
			StringResources.q(1588839729), StringResources.q(1588839898), StringResources.q(1588839824), StringResources.q(1588839870), StringResources.q(1588839494), StringResources.q(1588839528), StringResources.q(1588839473), StringResources.q(1588839631), StringResources.q(1588839573), StringResources.q(1588839613),
			StringResources.q(1588839239), StringResources.q(1588839272), StringResources.q(1588839206), StringResources.q(1588839372), StringResources.q(1588839316), StringResources.q(1588839358), StringResources.q(1588838982), StringResources.q(1588838919), StringResources.q(1588839120), StringResources.q(1588839139),
			StringResources.q(1588839096), StringResources.q(1588838750), StringResources.q(1588838776), StringResources.q(1588838682), StringResources.q(1588838692), StringResources.q(1588838854), StringResources.q(1588838804), StringResources.q(1588838816), StringResources.q(1588838478), StringResources.q(1588838421),
			StringResources.q(1588838436), StringResources.q(1588838654), StringResources.q(1588838580), StringResources.q(1588846460), StringResources.q(1588846396), StringResources.q(1588846591), StringResources.q(1588846471), StringResources.q(1588846144), StringResources.q(1588846097), StringResources.q(1588846124),
			StringResources.q(1588846329), StringResources.q(1588846210), StringResources.q(1588845914), StringResources.q(1588845851), StringResources.q(1588846029), StringResources.q(1588845963), StringResources.q(1588845662), StringResources.q(1588845587), StringResources.q(1588845602), StringResources.q(1588845810),
			StringResources.q(1588845706), StringResources.q(1588845404), StringResources.q(1588845434), StringResources.q(1588845316), StringResources.q(1588845351), StringResources.q(1588845558), StringResources.q(1588845457), StringResources.q(1588845502), StringResources.q(1588845146), StringResources.q(1588845072),
			StringResources.q(1588845279), StringResources.q(1588845290), StringResources.q(1588845244), StringResources.q(1588844870), StringResources.q(1588844829), StringResources.q(1588845012), StringResources.q(1588845039), StringResources.q(1588844988), StringResources.q(1588844621), StringResources.q(1588844575),
			StringResources.q(1588844597), StringResources.q(1588844767), StringResources.q(1588844781), StringResources.q(1588844732), StringResources.q(1588844358), StringResources.q(1588844308), StringResources.q(1588844347), StringResources.q(1588844533), StringResources.q(1588844465), StringResources.q(1588844111),
			StringResources.q(1588844038), StringResources.q(1588844230), StringResources.q(1588844208), StringResources.q(1588843900), StringResources.q(1588843833), StringResources.q(1588844014), StringResources.q(1588843950), StringResources.q(1588843544), StringResources.q(1588843716), StringResources.q(1588843649),
			StringResources.q(1588843382), StringResources.q(1588843268), StringResources.q(1588843478), StringResources.q(1588843489), StringResources.q(1588843400), StringResources.q(1588843091), StringResources.q(1588843111), StringResources.q(1588843017), StringResources.q(1588843213), StringResources.q(1588843155),
			StringResources.q(1588843170), StringResources.q(1588842878), StringResources.q(1588842806), StringResources.q(1588842959), StringResources.q(1588842901), StringResources.q(1588842925), StringResources.q(1588842615), StringResources.q(1588842522), StringResources.q(1588842530), StringResources.q(1588842742),
			StringResources.q(1588842651), StringResources.q(1588834139), StringResources.q(1588834101), StringResources.q(1588834289), StringResources.q(1588834238), StringResources.q(1588833891), StringResources.q(1588833827), StringResources.q(1588833949), StringResources.q(1588833625), StringResources.q(1588833542),
			StringResources.q(1588833739), StringResources.q(1588833686), StringResources.q(1588833699), StringResources.q(1588833354), StringResources.q(1588833298), StringResources.q(1588833314), StringResources.q(1588833523), StringResources.q(1588833411), StringResources.q(1588833116), StringResources.q(1588833126),
			StringResources.q(1588833082), StringResources.q(1588833224), StringResources.q(1588833183), StringResources.q(1588832854), StringResources.q(1588832881), StringResources.q(1588832773), StringResources.q(1588832806), StringResources.q(1588832966), StringResources.q(1588833002), StringResources.q(1588832938),
			StringResources.q(1588832619), StringResources.q(1588832572), StringResources.q(1588832714), StringResources.q(1588832658), StringResources.q(1588832699), StringResources.q(1588832332), StringResources.q(1588832263), StringResources.q(1588832468), StringResources.q(1588832506), StringResources.q(1588832432),
			StringResources.q(1588832094), StringResources.q(1588832108), StringResources.q(1588832039), StringResources.q(1588832244), StringResources.q(1588832154), StringResources.q(1588832162), StringResources.q(1588831844), StringResources.q(1588831752), StringResources.q(1588831965), StringResources.q(1588831978),
			StringResources.q(1588831928), StringResources.q(1588831605), StringResources.q(1588831543), StringResources.q(1588831683), StringResources.q(1588831640), StringResources.q(1588831317), StringResources.q(1588831255), StringResources.q(1588831267), StringResources.q(1588831480), StringResources.q(1588831410),
			StringResources.q(1588831097), StringResources.q(1588831026), StringResources.q(1588831220), StringResources.q(1588831130), StringResources.q(1588830802), StringResources.q(1588830828), StringResources.q(1588830783), StringResources.q(1588830962), StringResources.q(1588830863), StringResources.q(1588830542),
			StringResources.q(1588830471), StringResources.q(1588830681), StringResources.q(1588830619), StringResources.q(1588830631), StringResources.q(1588830308), StringResources.q(1588830257), StringResources.q(1588830407), StringResources.q(1588830362), StringResources.q(1588830383), StringResources.q(1588838269),
			StringResources.q(1588838194), StringResources.q(1588838336), StringResources.q(1588838272), StringResources.q(1588837970), StringResources.q(1588837997), StringResources.q(1588837920), StringResources.q(1588838091), StringResources.q(1588838024), StringResources.q(1588837727), StringResources.q(1588837743),
			StringResources.q(1588837671), StringResources.q(1588837860), StringResources.q(1588837806), StringResources.q(1588837474), StringResources.q(1588837415), StringResources.q(1588837604), StringResources.q(1588837550), StringResources.q(1588837218), StringResources.q(1588837159), StringResources.q(1588837348),
			StringResources.q(1588837294), StringResources.q(1588836962), StringResources.q(1588836903), StringResources.q(1588837094), StringResources.q(1588837047), StringResources.q(1588836673), StringResources.q(1588836608), StringResources.q(1588836817), StringResources.q(1588836835), StringResources.q(1588836770),
			StringResources.q(1588836467), StringResources.q(1588836365), StringResources.q(1588836556), StringResources.q(1588836509), StringResources.q(1588836527), StringResources.q(1588836206), StringResources.q(1588836159), StringResources.q(1588836297), StringResources.q(1588836233), StringResources.q(1588835963),
			StringResources.q(1588835879), StringResources.q(1588836076), StringResources.q(1588835665), StringResources.q(1588835601), StringResources.q(1588835779), StringResources.q(1588835727), StringResources.q(1588835444), StringResources.q(1588835385), StringResources.q(1588835576), StringResources.q(1588835465)
		};
		// A negative index or one past the end of the table throws IndexOutOfRangeException. The
		// catch turns that into a generated text, so an index of 5000, for example, gives the
		// prefix, "5000" and the suffix.
		try
		{
			result = messages[index];
		}
		catch (Exception)
		{
			result = StringResources.q(1588835163) + index + StringResources.q(1588835139);
		}
		return result;
	}
}
