using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// Stand-in for the OBD-II adapter, a device: serves DeviceLink on 127.0.0.1 over TCP, and over a
/// serial port through socat's pseudo-terminal. Usage: AdapterStub.exe PORT TABLE, where TABLE
/// holds a command line then its reply line for each command. Line end, prompt and the no-data
/// reply are the program's own StringResources. Each command it gets is printed.
/// </summary>
internal static class AdapterStub
{
	private static Dictionary<string, string> replies = new Dictionary<string, string>();

	private static void Main(string[] args)
	{
		string[] lines = File.ReadAllLines(args[1]);
		for (int i = 0; i + 1 < lines.Length; i += 2)
		{
			replies[lines[i]] = lines[i + 1];
		}
		TcpListener listener = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[0]));
		listener.Start();
		Console.WriteLine("listening on " + listener.LocalEndpoint);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() => Serve(client)) { IsBackground = true }.Start();
		}
	}

	/// <summary>
	/// A command ends at the line end; a write with no line end is one command once the link has
	/// been quiet for a short pause, as DeviceLink's TCP start-up commands come.
	/// </summary>
	private static void Serve(TcpClient client)
	{
		string lineEnd = StringResources.q(1588825643);
		string pending = string.Empty;
		byte[] buffer = new byte[256];
		using (client)
		{
			NetworkStream stream = client.GetStream();
			while (true)
			{
				if (!client.Client.Poll(300000, SelectMode.SelectRead))
				{
					if (pending.Length > 0)
					{
						Answer(stream, pending);
						pending = string.Empty;
					}
					continue;
				}
				int count = stream.Read(buffer, 0, buffer.Length);
				if (count == 0)
				{
					Console.WriteLine("disconnected");
					return;
				}
				pending += Encoding.ASCII.GetString(buffer, 0, count);
				int end;
				while ((end = pending.IndexOf(lineEnd)) >= 0)
				{
					Answer(stream, pending.Substring(0, end));
					pending = pending.Substring(end + lineEnd.Length);
				}
			}
		}
	}

	private static void Answer(NetworkStream stream, string command)
	{
		string reply;
		if (!replies.TryGetValue(command, out reply))
		{
			reply = StringResources.q(1588825577);
		}
		Console.WriteLine(command + " -> " + reply);
		byte[] data = Encoding.ASCII.GetBytes(reply + "\r" + StringResources.q(1588825643) + StringResources.q(1588825798));
		stream.Write(data, 0, data.Length);
	}
}
