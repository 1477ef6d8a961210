// Stands in for the game's receipt-validation server, to which the game posts each purchase
// (https://receipts.example/validateReceipt/android/googleplay/validateReceipt/ and .../amazon/...).
// Start() (which the billing stand-ins' test switches call) serves it over HTTP on a free loopback
// port and points the receipt host at it through the GAME_HOST_MAP setting that WWW follows, so no
// receipt request leaves the machine. It checks the signatures of the receipts the billing stand-ins
// issue (GoogleIAB, AmazonIAP; they sell only after a test's own call) and answers as the game reads
// it: "<signature or sku>;1" for a receipt it signed, "0" for any other.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

public static class ReceiptValidationServer
{
	private const string RECEIPT_HOST = "receipts.example";
	private const string HOST_MAP_SETTING = "GAME_HOST_MAP";

	/// <summary>
	/// The stores' signing key, new each process, so only the billing stand-ins' receipts pass.
	/// </summary>
	private static readonly byte[] key = Guid.NewGuid().ToByteArray();
	private static HttpListener listener;
	private static string address;

	/// <summary>
	/// Starts the server once and maps the receipt host to it in this process's GAME_HOST_MAP; returns
	/// its address (http://127.0.0.1:port).
	/// </summary>
	public static string Start()
	{
		if(listener == null)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			address = "http://127.0.0.1:" + port;
			listener = new HttpListener();
			listener.Prefixes.Add(address + "/");
			listener.Start();
			Task.Run(Serve);
			string map = Environment.GetEnvironmentVariable(HOST_MAP_SETTING);
			Environment.SetEnvironmentVariable(HOST_MAP_SETTING, (string.IsNullOrEmpty(map) ? "" : map + ",") + RECEIPT_HOST + "=" + address);
		}
		return address;
	}

	private static async Task Serve()
	{
		while(listener.IsListening)
		{
			HttpListenerContext context = await listener.GetContextAsync();
			Dictionary<string, string> fields = new Dictionary<string, string>();
			using(StreamReader reader = new StreamReader(context.Request.InputStream))
			{
				foreach(string pair in reader.ReadToEnd().Split('&'))
				{
					string[] parts = pair.Split(new[] { '=' }, 2);
					if(parts.Length == 2)
						fields[WebUtility.UrlDecode(parts[0])] = WebUtility.UrlDecode(parts[1]);
				}
			}
			string answer = Answer(context.Request.Url.AbsolutePath, fields);
			context.Response.StatusCode = answer == null ? 404 : 200;
			byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}

	private static string Answer(string path, Dictionary<string, string> fields)
	{
		string result;
		if(path.TrimEnd('/') == "/validateReceipt/android/googleplay/validateReceipt")
		{
			string signature = Field(fields, "signature");
			result = signature != "" && signature == Sign(Field(fields, "responseData")) ? signature + ";1" : "0";
		}
		else if(path.TrimEnd('/') == "/validateReceipt/android/amazon/validateReceipt")
		{
			string sku = Field(fields, "sku");
			result = sku != "" && Field(fields, "token") == Sign("amazon;" + sku + ";" + Field(fields, "userId")) ? sku + ";1" : "0";
		}
		else
		{
			return null;
		}
		Console.WriteLine("ReceiptValidationServer: " + path + " -> " + result);
		return result;
	}

	/// <summary>
	/// The store's signature of a receipt, which this server checks.
	/// </summary>
	internal static string Sign(string data)
	{
		using(HMACSHA256 hmac = new HMACSHA256(key))
		{
			return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(data ?? "")));
		}
	}

	private static string Field(Dictionary<string, string> fields, string name)
	{
		string value;
		return fields.TryGetValue(name, out value) ? value : "";
	}
}
