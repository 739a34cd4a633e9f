/*
 * Drives WebProcessor as the game does, with one ReadyRequest and one Request per call, against a
 * GameServer Server. It checks the URL sent, the parsed RecvInfo, and how logic errors, timeouts
 * and non-JSON bodies surface. Boot resets the shared state, starts the server with the given
 * protocol data, builds the boot UI whose load-wait label and popup the tests read, and points
 * WebProcessor at the version server. Send runs frames until Request's callback gives a result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Cores;
using Assets.Scripts.Utility;
using GameServer;
using UnityEngine;
using Xunit;

public class WebProcessorTests : IDisposable
{
	readonly Server server = new Server();
	readonly List<string> urls = new List<string>();
	UI_BeforeLoadBundle ui;

	// The boot scene's panel and popup, the stand-in server and the WebProcessor pointed at it.
	WebProcessor Boot(string data)
	{
		StandIn.Reset();
		server.Served += urls.Add;
		Host.Serve(server, data);
		ui = Host.BootUI();
		var web = Core.Presenter.Get<WebProcessor>();
		web.Set_FTT_VersionServerURL();
		return web;
	}

	// As the game does: ReadyRequest (u1 the protocol number, no list for the version server)
	// then Request in a coroutine, frames run until it ends.
	static bool Send(WebProcessor web, eProtocol protocol, params string[] args)
	{
		List<string> param = null;
		if (args.Length > 0)
		{
			// The protocol number is the list's first entry, so the query reads u1=number followed
			// by each argument as u2, u3 and so on.
			param = new List<string> { ((int)protocol).ToString() };
			param.AddRange(args);
		}
		bool? ok = null;
		IEnumerator Run()
		{
			yield return web.StartCoroutine(web.ReadyRequest(protocol, param, b => { }));
			yield return web.StartCoroutine(web.Request(3, b => ok = b));
			// EndRequest closes each request before the next Send starts another.
			web.EndRequest();
		}
		web.StartCoroutine(Run());
		Host.RunUntil(() => ok != null);
		return ok.Value;
	}

	public void Dispose()
	{
		server.Stop();
	}

	[Fact]
	public void RequestCarriesParamsAndFillsResultFromRows()
	{
		var web = Boot("{\"PROTOCOL_USERINFO\": {\"result\": 1, \"rows\": [{\"nick\": \"kim\", \"level\": 7}, {\"nick\": \"lee\"}]}}");
		Assert.True(Send(web, eProtocol.PROTOCOL_USERINFO, "7", "abc"));
		// No key is set yet, so the query goes out as plain text.
		Assert.Equal("/USER/udata.aspx?u1=" + (int)eProtocol.PROTOCOL_USERINFO + "&u2=7&u3=abc", urls[0]);
		Assert.Equal(eReturnCode.NR_Success, web.RecvInfo.code);
		Assert.Equal(7, web.RecvInfo.result.GetValue<int>("level"));
		// GetValue without an index reads row 0, and index 1 reads the second row.
		Assert.Equal("lee", web.RecvInfo.result.GetValue("nick", 1));
		Assert.Equal(Util.GetStringLanguageTable(188) + "(1/25)", ui.loadWait._msgLabel.text);
	}

	[Fact]
	public void ErrorCodeGivesNrErrorAndThatCode()
	{
		var web = Boot("{\"PROTOCOL_USERINFO\": {\"result\": -55, \"rows\": []}}");
		Assert.False(Send(web, eProtocol.PROTOCOL_USERINFO, "7"));
		Assert.Equal(eReturnCode.NR_Error, web.RecvInfo.code);
		Assert.Equal(eErrorCode.ERR_LACK_GOLD, web.RecvInfo.logicErrorCode);
		// A logic error is not retried: only one request reached the server.
		Assert.Single(urls);
	}

	[Fact]
	public void VersionServerThenEncryptedRequests()
	{
		var web = Boot("{\"PROTOCOL_CHECK_VERSION\": {\"result\": 1, \"rows\": [{\"version\": \"1.0.0\"}]},"
			+ "\"PROTOCOL_INFORMATION_GAMESERVER\": {\"result\": 1, \"rows\": [{\"server_url\": \"{host}\", \"key_no\": 3}]},"
			+ "\"PROTOCOL_CHARACTERINFO\": {\"result\": 1, \"rows\": [{\"slot\": \"2\"}]}}");
		Assert.True(Send(web, eProtocol.PROTOCOL_CHECK_VERSION));
		Assert.True(Send(web, eProtocol.PROTOCOL_INFORMATION_GAMESERVER));
		// These calls go to /version.aspx rather than /USER/udata.aspx.
		Assert.Equal(new[] { "/version.aspx?u1=0&u2=1.0.0", "/version.aspx?u1=99&u2=3" }, urls);
		web.SetServerURL();
		web.SetEncryptKey();
		Assert.True(Send(web, eProtocol.PROTOCOL_CHARACTERINFO, "5"));
		// Once the server URL and key are set, requests go to /USER/ with the whole query
		// encrypted, so no readable u1 is left.
		Assert.StartsWith("/USER/udata.aspx?", urls[2]);
		Assert.DoesNotContain("u1=", urls[2]);
		Assert.Equal("2", web.RecvInfo.result.GetValue("slot"));
	}

	[Fact]
	public void TimeoutRetriesToMaxThenPopupRestarts()
	{
		var web = Boot("{}");
		bool restarted = false;
		StandIn.RegisterScene("Begin", () => restarted = true);
		web.test = true;
		// The timeout is a static field, so finally restores it to 20 s even if the assert throws.
		WebProcessor._WEB_REQUEST_TIME_OUT = 0.05f;
		try
		{
			Assert.False(Send(web, eProtocol.PROTOCOL_USERINFO, "7"));
		}
		finally
		{
			WebProcessor._WEB_REQUEST_TIME_OUT = 20f;
		}
		// Three attempts are made before the give-up code is set. The popup shows E4, and its
		// button loads the Begin scene.
		Assert.Equal(3, web.RecvInfo.requestCount);
		Assert.Equal(eErrorCode.ERR_OVER_MAX_REQUEST_COUNT, web.RecvInfo.logicErrorCode);
		Assert.True(ui.popup.activeSelf);
		Assert.EndsWith("(E4)", ui.popupLabel.text);
		ui.OnClick_PopupButton();
		Assert.True(restarted);
	}

	[Fact]
	public void NonJsonTextGivesJsonReadErrorAndAMissingKeyUnknownData()
	{
		// USERINFO returns HTML instead of JSON, while CHARACTERINFO returns JSON with no rows
		// key.
		var web = Boot("{\"PROTOCOL_USERINFO\": \"<html>busy</html>\", \"PROTOCOL_CHARACTERINFO\": {\"result\": 1}}");
		Assert.False(Send(web, eProtocol.PROTOCOL_USERINFO, "7"));
		Assert.Equal(eErrorCode.ERR_JSON_READ_ERROR, web.RecvInfo.logicErrorCode);
		Assert.False(Send(web, eProtocol.PROTOCOL_CHARACTERINFO, "7"));
		Assert.Equal(eErrorCode.ERR_UNKNOWN_DATA, web.RecvInfo.logicErrorCode);
	}
}
