using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[CollectionDefinition("adapter")]
public class AdapterCollection : ICollectionFixture<Adapters>
{
}

/// <summary>
/// Starts the adapter stand-in twice, with stubs/adapter-table.txt and with a table of faulty
/// replies; bridges the first to /dev/ttyUSB0 with socat, linked as USB0 in this folder; and
/// opens a TCP DeviceLink to each.
/// </summary>
public sealed class Adapters : IDisposable
{
	public readonly int Port = FreePort();
	public readonly int FaultPort = FreePort();
	internal readonly DeviceLink Link;
	internal readonly DeviceLink FaultLink;
	private readonly List<string> printed = new List<string>();
	private readonly List<Process> processes = new List<Process>();

	public Adapters()
	{
		File.WriteAllLines("fault-table.txt", new[]
		{
			StringResources.q(1588825806), StringResources.q(1588825503),
			StringResources.q(1588825095), StringResources.q(1588825479),
			StringResources.q(1588825310), "41 43",
			StringResources.q(1588825116), "41 0C 10",
			StringResources.q(1588825098), "41 10 2C",
			StringResources.q(1588825588), "43 01 3A 00 00 00 00 ",
			StringResources.q(1588825149), "41 42 64",
			StringResources.q(1588825131), "41 0F 5A",
		});
		Start("mono", "AdapterStub.exe " + Port + " adapter-table.txt");
		Start("mono", "AdapterStub.exe " + FaultPort + " fault-table.txt");
		Assert.True(Saw("listening on 127.0.0.1:" + Port) && Saw("listening on 127.0.0.1:" + FaultPort));
		File.Delete("/dev/ttyUSB0");
		Start("socat", "PTY,link=/dev/ttyUSB0,raw,echo=0 TCP:127.0.0.1:" + Port);
		for (int i = 0; i < 50 && !File.Exists("/dev/ttyUSB0"); i++)
		{
			Thread.Sleep(100);
		}
		LinkPort();
		Link = new DeviceLink("127.0.0.1:" + Port, false, false);
		FaultLink = new DeviceLink("127.0.0.1:" + FaultPort, false, false);
	}

	/// <summary>Links USB0 here to the pty, as Mono opens a port name from the working folder.</summary>
	public void LinkPort()
	{
		Process.Start("ln", "-sfn /dev/ttyUSB0 USB0").WaitForExit();
	}

	public void Clear()
	{
		lock (printed)
		{
			printed.Clear();
		}
	}

	/// <summary>Waits up to five seconds for a line that the stand-ins print, since Clear.</summary>
	public bool Saw(string text)
	{
		for (int i = 0; i < 50; i++)
		{
			lock (printed)
			{
				if (printed.Exists(line => line.StartsWith(text)))
				{
					return true;
				}
			}
			Thread.Sleep(100);
		}
		return false;
	}

	public void Dispose()
	{
		Link.Disconnect();
		FaultLink.Disconnect();
		processes.ForEach(process => process.Kill());
		File.Delete("/dev/ttyUSB0");
		File.Delete("USB0");
	}

	private void Start(string program, string arguments)
	{
		Process process = new Process { StartInfo = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true } };
		process.OutputDataReceived += (sender, e) =>
		{
			lock (printed)
			{
				printed.Add(e.Data ?? string.Empty);
			}
		};
		process.Start();
		process.BeginOutputReadLine();
		processes.Add(process);
	}

	internal static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}
}
