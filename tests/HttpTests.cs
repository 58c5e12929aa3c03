using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class HttpTests
{
	// A server on this machine that answers every request with the same status and body, and
	// keeps what it received as "METHOD Content-Type body".
	sealed class Server
	{
		public readonly List<string> received = new List<string>();
		public readonly string url;
		readonly HttpListener listener = new HttpListener();

		public Server(int status, string answer)
		{
			// Port 0 makes the system pick a free port. That port is released again before
			// HttpListener binds it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			listener.Prefixes.Add(url);
			listener.Start();
			Task.Run(() =>
			{
				while (true)
				{
					HttpListenerContext context = listener.GetContext();
					received.Add(context.Request.HttpMethod + " " + context.Request.ContentType + " " + new StreamReader(context.Request.InputStream).ReadToEnd());
					context.Response.StatusCode = status;
					context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(answer));
					context.Response.Close();
				}
			});
		}
	}

	// No scene holds an HttpService here: Instance makes its own.
	[Fact]
	public void GetGivesTheServersAnswer()
	{
		Server server = new Server(200, "hello");
		string result = null;
		HttpService.Instance.Get(server.url, (ok, text) => result = ok + " " + text);
		// The result is checked as soon as Get returns, so Get must run the callback before it
		// returns.
		Assert.Equal("True hello", result);
	}

	[Fact]
	public void PostDeliversTheBodyAsJson()
	{
		Server server = new Server(200, "stored");
		string result = null;
		HttpService.Instance.Post(server.url, "{\"coins\":3}", (ok, text) => result = ok + " " + text);
		Assert.Equal("True stored", result);
		Assert.Equal(new[] { "POST text/json {\"coins\":3}" }, server.received);
	}

	[Fact]
	public void AFailingServerIsTriedThreeTimesThenFalse()
	{
		Server server = new Server(500, "down");
		bool? result = null;
		HttpService.Instance.Get(server.url, (ok, text) => result = ok);
		Assert.False(result);
		// A 500 status counts as a failure: three requests must reach the server before false is
		// reported.
		Assert.Equal(3, server.received.Count);
	}
}
