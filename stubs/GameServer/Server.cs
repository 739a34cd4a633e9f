// Stand-in for the game's web server (the real one is not rebuilt): answers version.aspx and USER/udata.aspx
// with the entry of a JSON data text keyed by eProtocol name; "{host}" in the text becomes its own host:port.
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace GameServer
{
	public class Server
	{
		// The game's own key table, taken from its WebProcessor.
		static readonly string[] Keys = (string[])typeof(WebProcessor).GetField("Keys", BindingFlags.Instance | BindingFlags.NonPublic)
			.GetValue(Activator.CreateInstance(typeof(WebProcessor), true));

		HttpListener _listener;
		JsonObject _data;
		int _keyNo;

		// Raised with each request's raw URL.
		public event Action<string> Served;

		// Listens on 127.0.0.1 at port (0: a free one) and returns the port.
		public int Start(int port, string data)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			_data = JsonNode.Parse(data.Replace("{host}", "127.0.0.1:" + port)).AsObject();
			_listener = new HttpListener();
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			_listener.Start();
			Task.Run(_Loop);
			return port;
		}

		public void Stop()
		{
			_listener.Close();
		}

		void _Loop()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = _listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				byte[] body = Encoding.UTF8.GetBytes(_Answer(ctx.Request.RawUrl));
				ctx.Response.OutputStream.Write(body);
				ctx.Response.Close();
			}
		}

		string _Answer(string rawUrl)
		{
			Served?.Invoke(rawUrl);
			string[] parts = rawUrl.Split('?', 2);
			bool version = parts[0].EndsWith("/version.aspx");
			// A plain query comes from a client that has no key yet (a new session), and is answered plain.
			string key = version || _keyNo == 0 || parts[1].StartsWith("u1=") ? null : Keys[_keyNo - 1];
			string query = key == null ? parts[1] : CryptoAES256.AES_decrypt(parts[1], key);
			int u1 = int.Parse(query.Split('&')[0].Substring(3));
			eProtocol protocol = !version ? (eProtocol)u1 : u1 == 0 ? eProtocol.PROTOCOL_CHECK_VERSION : eProtocol.PROTOCOL_INFORMATION_GAMESERVER;

			JsonNode entry = _data[protocol.ToString()];
			string answer = entry == null ? "{\"result\": " + (int)eErrorCode.ERR_NO_DATA + ", \"rows\": []}"
				: entry is JsonValue ? entry.GetValue<string>() : entry.ToJsonString();
			JsonNode keyNo = protocol == eProtocol.PROTOCOL_INFORMATION_GAMESERVER ? entry?["rows"][0]["key_no"] : null;
			if (keyNo != null)
				_keyNo = int.Parse(keyNo.ToString());
			return key == null ? answer : CryptoAES256.AES_encrypt(answer, key);
		}
	}
}
