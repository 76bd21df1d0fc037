// Stand-in for the cloud server that CloudController asks for scripts: a small HTTP server on
// 127.0.0.1 at a port given at start. GET or POST /cloud/script with op=3 and carmode=N answers
// the scripts that scripts.json holds for that car mode, as JSON with a code field; any other op
// or path gets an error status.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public static class CloudServer
{
	/// <summary>Starts serving on 127.0.0.1:port; stop it with the listener's Stop.</summary>
	public static HttpListener Start(int port)
	{
		JsonNode scripts = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "scripts.json")));
		var listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (HttpListenerException) { return; }
				catch (ObjectDisposedException) { return; }
				Answer(context, scripts);
			}
		});
		return listener;
	}

	private static void Answer(HttpListenerContext context, JsonNode scripts)
	{
		NameValueCollection query = context.Request.QueryString;
		if (context.Request.HttpMethod == "POST")
		{
			using (var reader = new StreamReader(context.Request.InputStream)) query = HttpUtility.ParseQueryString(reader.ReadToEnd());
		}
		JsonNode held = scripts[query["carmode"] ?? ""];
		var answer = new JsonObject();
		if (context.Request.Url.AbsolutePath != "/cloud/script" || query["op"] != "3" || held == null)
		{
			context.Response.StatusCode = 404;
			answer["code"] = 404;
		}
		else
		{
			answer["code"] = 0;
			answer["data"] = held.DeepClone();
		}
		byte[] body = Encoding.UTF8.GetBytes(answer.ToJsonString());
		context.Response.ContentType = "application/json";
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
		Start(port);
		Console.WriteLine("cloud server on http://127.0.0.1:" + port + "/cloud/script?op=3&carmode=1");
		Thread.Sleep(Timeout.Infinite);
	}
}
