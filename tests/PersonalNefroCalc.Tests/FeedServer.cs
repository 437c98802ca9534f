using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace PersonalNefroCalc.Tests
{
	/// <summary>
	/// A local HTTP proxy that answers every request with the feed a test sets (or 404), so the
	/// app's feed address is reached on this machine.
	/// </summary>
	static class FeedServer
	{
		static readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

		public static string Feed;
		public static int Requests;

		static FeedServer()
		{
			_listener.Start();
			Task.Run(Serve);
		}

		public static void UseAsProxy()
		{
			System.Net.Http.HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint) _listener.LocalEndpoint).Port);
		}

		static async Task Serve()
		{
			while (true)
			{
				var client = await _listener.AcceptTcpClientAsync();
				var _ = Task.Run(() => Answer(client));
			}
		}

		static async Task Answer(TcpClient client)
		{
			using (client)
			{
				var stream = client.GetStream();
				var buffer = new byte[8192];
				int read = 0, n = 1;
				while (n > 0 && !Encoding.ASCII.GetString(buffer, 0, read).Contains("\r\n\r\n"))
					read += n = await stream.ReadAsync(buffer, read, buffer.Length - read);
				// A client that closed before its request ended gets no answer.
				if (n == 0) return;
				System.Threading.Interlocked.Increment(ref Requests);
				var feed = Feed;
				var body = Encoding.UTF8.GetBytes(feed ?? "");
				var head = Encoding.ASCII.GetBytes((feed == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: application/atom+xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				await stream.WriteAsync(head, 0, head.Length);
				await stream.WriteAsync(body, 0, body.Length);
			}
		}
	}
}
