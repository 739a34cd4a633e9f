/*
 * Sends game requests over Unity's WWW to a version server and a lobby server, and turns the JSON
 * replies into per-row string tables. A caller first runs ReadyRequest, which waits until no other
 * request is busy, resets the shared status and builds the URL. It then runs Request or
 * Request_IgnoreOverMax, which repeat _Request on timeouts, transport errors and empty replies.
 * EndRequest must be called afterwards to clear the busy flag. Query parameters are named u1, u2
 * and so on, and are AES-encrypted once the server has supplied key_no. Results are read through
 * RecvInfo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
using Assets.Scripts.Cores;
using Assets.Scripts.Cores.Resources;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Utility;
using Debug = UnityEngine.Debug;
using CorePresenter = Assets.Scripts.Cores.Core.Presenter;

public class WebProcessor : Presenter
{
	/// <summary>
	/// When true, _Request ignores the reply and waits out the full timeout, forcing the
	/// ERR_CLIENT_TIME_OUT path.
	/// </summary>
	public bool test = false;
	/// <summary>
	/// Unscaled seconds one attempt may take before it counts as a timeout.
	/// </summary>
	public static float _WEB_REQUEST_TIME_OUT = 20f;
	/// <summary>
	/// Counts parsed replies for the loading-screen progress text and is capped at 26.
	/// </summary>
	private int _RecvResultCount = 0;

	// GameServer URL
	private string _lobbyServerURL;

	public string LobbyServerURL
	{
		get	{ return _lobbyServerURL;	}
	}

	// 일단 size가 100 넘으면 안된다.
	private string[] Keys = new string[10] {
		"<AES_KEY_01_PLACEHOLDER_32BYTES>", "<AES_KEY_02_PLACEHOLDER_32BYTES>", "<AES_KEY_03_PLACEHOLDER_32BYTES>", "<AES_KEY_04_PLACEHOLDER_32BYTES>",
		"<AES_KEY_05_PLACEHOLDER_32BYTES>", "<AES_KEY_06_PLACEHOLDER_32BYTES>", "<AES_KEY_07_PLACEHOLDER_32BYTES>", "<AES_KEY_08_PLACEHOLDER_32BYTES>",
		"<AES_KEY_09_PLACEHOLDER_32BYTES>", "<AES_KEY_10_PLACEHOLDER_32BYTES>" };

	/// <summary>
	/// 99 means no key has been received yet. SetEncryptKey replaces it with a 1-based index into
	/// Keys, and any value outside 1..Keys.Length turns encryption off.
	/// </summary>
	private int _keyNo = 99;

	/// <summary>
	/// Reused buffer holding the current request URL; ReadyRequest fills it and _Request sends it.
	/// </summary>
	private StringBuilder _url;
	private List<string> _paramList;
	private string[] _loginTypes;
	private string[] _sellTypes;

	/// <summary>
	/// Outcome of the latest request. RecvInfo returns a copy of this struct, but result is a class
	/// reference shared with the live status.
	/// </summary>
	public struct RecvStatus
	{
		public eProtocol protocol;
		public short requestCount;
		public eReturnCode code;
		public eErrorCode logicErrorCode;
		public JSResult result;
	}
	private RecvStatus _status;
	public RecvStatus RecvInfo
	{
		get { return _status; }
	}

	// JavaScript Result
	public class JSResult
	{
		/// <summary>
		/// One dictionary per returned row, mapping column name to its text value.
		/// </summary>
		private Dictionary<string, string>[] _result;

		public JSResult(int indexCnt = 1)
		{
			Init( indexCnt );
		}

		public string Serialize()
		{
			return JsonFx.Json.JsonWriter.Serialize(_result);
		}

		/// <summary>
		/// A missing key or out-of-range index makes the indexer throw. The catch turns that into
		/// an empty string.
		/// </summary>
		public string GetValue(string key, int index = 0)
		{
			try
			{
				return _result[index][key];
			}
			catch
			{
			}

			return string.Empty;
		}

		/// <summary>
		/// Parses the text with T's static TryParse(string, out T), found by reflection. Example: a
		/// missing key gives an empty string, int.TryParse fails, and the result is 0.
		/// </summary>
		public T GetValue<T>(string key, int index = 0)
		{
			return _GetValue<T>(GetValue(key, index) );
		}

		/// <summary>
		/// Expects fourteen digits from year down to second. A missing key gives DateTime.MinValue,
		/// and text in any other shape makes ParseExact throw FormatException.
		/// </summary>
		public DateTime GetDateTime(string key, int index = 0)
		{
			string temp = GetValue(key, index);
			if (string.IsNullOrEmpty(temp) == true)
				return DateTime.MinValue;
		
			return DateTime.ParseExact(temp, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
		}

		private T _GetValue<T>(string s)
		{
		    var type = typeof(T);
		    // MakeByRefType matches the out parameter, so types without TryParse(string, out T)
		    // get null here and throw.
		    var methodInfo = type.GetMethod("TryParse", new Type[] { typeof(string), type.MakeByRefType() });
		    if (methodInfo == null)
		        throw new InvalidOperationException();
		    var result = default(T);
		    var parameters = new object[] { s, result };
		    var success = (bool)methodInfo.Invoke(null, parameters);
		    if (success)
		        result = (T)parameters[1];
		    else
		    {
		    }
		    return result;
		}

		/// <summary>
		/// A bad index is caught and reported as false rather than thrown.
		/// </summary>
		public bool ContainsKey(string key, int index = 0)
		{
			try
			{
				return _result[index].ContainsKey(key);
			}
			catch
			{

			}

			return false;
		}

		/// <summary>
		/// Hands out the internal array itself, so changes by the caller alter this result.
		/// </summary>
		public void GetRaw(out Dictionary<string, string>[] result)
		{
			result = _result;
		}

		public int GetIndexLength()
		{
			return _result.Length;
		}

		/// <summary>
		/// Replaces all rows with indexCnt fresh empty dictionaries.
		/// </summary>
		public void Init(int indexCnt = 1)
		{
			_result = new Dictionary<string, string>[indexCnt];

			for (int index = 0; index < indexCnt; ++index )
				_result[index] = new Dictionary<string, string>();
		}

		/// <summary>
		/// Empties each row but keeps the row count, so _SetResultData can reuse the dictionaries
		/// when the next reply has the same number of rows.
		/// </summary>
		public void Clear()
		{
			_result.Initialize();
			for( int i=0; i!=_result.Length; ++i )
				_result[i].Clear();
		}

		/// <summary>
		/// Dictionary.Add throws on a key already present in that row.
		/// </summary>
		public void Add(string key, string value, int index = 0)
		{
			_result[index].Add(key, value);
		}
	}

	// Session
	private Dictionary<string, string> _session_ident;
	public string SessionCookie
	{
		get { return _session_ident["Cookie"].ToString(); }
	}
	public bool IsSetSessionCookie
	{
		get { return _session_ident["Cookie"] == null ? false : true; }
	}
	// first play에 세션을 초기화 한다
	public void ClearSessionCookie()
	{
		_session_ident["Cookie"] = null;
	}
	// 이후 와이파이 <-> 3G 통신 변경시 세션을 변경한다
	public void SetSessionCookie(string s)
	{
		_session_ident["Cookie"] = s;
	}

	bool isProcWeb = false;
	int						nReqCount = 0;

	protected override void Awake()
	{
		// This dictionary is passed as the request headers in _Request, so its Cookie entry goes
		// out with every request.
		_session_ident = new Dictionary<string, string>();

		_status.requestCount = 0;
		_status.code = eReturnCode.NR_Success;
		_status.result = new JSResult();
		_url = new StringBuilder(256);
		_paramList = new List<string>(16);

		// GetLoginType(eLoginType) casts the enum straight to an index, so the enum order must
		// match this array.
		_loginTypes = new string[]{ "D", "F", "K", "N", "G", "L", "D", "I" };
		_sellTypes = new string[] { "G", "J", "C", "F" };

		// Disabling stops frame callbacks only; coroutines started with StartCoroutine keep
		// running.
		base.enabled = false;
	}

	/// <summary>
	/// An empty result means plaintext both ways. Example: _keyNo 3 gives Keys[2], while 99, 0 or
	/// 11 give empty. _MakeURL and _Request both call this, so the reply is decrypted with the
	/// request's key only while _keyNo and the protocol stay unchanged.
	/// </summary>
	public string GetEncryptKey()
	{
		bool bUseEnc = false;

		if ( _keyNo == 99 || _keyNo < 1 || _keyNo > Keys.Length || Keys[_keyNo-1] == null )
		{
			bUseEnc = false;
		}
		else
		{
			bUseEnc = true;
		}

		// 여기는 암호화 전에따로 처리 할것들
		switch ( _status.protocol )
		{
		// The version check and game-server-info protocols always go unencrypted, whatever key is
		// set.
		case eProtocol.PROTOCOL_CHECK_VERSION:
		case eProtocol.PROTOCOL_INFORMATION_GAMESERVER:
			bUseEnc = false;
			break;
		}

		if( bUseEnc == false )
			return string.Empty;

		return Keys[_keyNo-1];
	}

	public string MakeVersionServerURL(string _url)
	{
		var sb = new StringBuilder("http://", 64);
		sb.Append(_url);
		sb.Append("/");

		return sb.ToString();
	}
	// higher Tech 버전
	public void Set_FTT_VersionServerURL()
	{
		// The result ends in "?", so _MakeURL can append the query string directly.
		var rscManager = CorePresenter.Get<ResourceManager>();
		var sb = new StringBuilder(64);
		sb.Append(rscManager.GetVersionServerURL());
		sb.Append("USER/udata.aspx?");

		_lobbyServerURL = sb.ToString();
	}

	// server_url 셋팅 ( 프로토콜 주소 + server_ip )
	// 극초기에만 받는다
	public void SetServerURL()
	{
		var sb = new StringBuilder("http://", 64);
		// Reads server_url from the last parsed reply, so it must be called before the next
		// ReadyRequest clears the result.
		sb.Append(_status.result.GetValue("server_url"));
		sb.Append("/USER/udata.aspx?");

		_lobbyServerURL = sb.ToString();
	}

	// 암호화 변수 셋팅
	// 극초기에만 받는다
	public void SetEncryptKey()
	{
		// A missing or non-numeric key_no parses to 0, which leaves encryption off.
		_keyNo = _status.result.GetValue<int>("key_no");
	}

	/// <summary>
	/// logicErrorCode is not reset here; it keeps its old value until a reply or an error sets it.
	/// </summary>
	private void _ClearStatus()
	{
		_status.protocol = eProtocol.PROTOCOL_UNKNOWN;
		_status.requestCount = 0;
		_status.code = eReturnCode.NR_Success;
		_status.result.Clear();

		_paramList.Clear();
		_url.Remove(0, _url.Length);
	}

	/// <summary>
	/// Example: ["a","b"] becomes "u1=a&amp;u2=b", appended after the lobby URL either as is or as
	/// one encrypted string.
	/// </summary>
	private void _MakeURL(List<string> list)
	{
		_url.Remove(0, _url.Length);		
		_url.Append(_lobbyServerURL);

		var sb_param = new StringBuilder();

		int index = 0;
		while( index != list.Count )
		{
			sb_param.Append("u");
			sb_param.Append(index+1);
			sb_param.Append("=");
			sb_param.Append(list[index]);

			if(index != list.Count-1)
				sb_param.Append("&");

			++index;
		}

		// 암호화
		var encryptKey = GetEncryptKey();
		var encryptedParam = string.Empty;
		if ( encryptKey == string.Empty )
		{
			_url.Append( sb_param.ToString() );
		}
		else
		{
			try
			{
				encryptedParam = CryptoAES256.AES_encrypt(sb_param.ToString(), encryptKey);
			}
			catch (Exception e)
			{
				Debug.LogError("Encrypt Error\nProtocol: " + _status.protocol.ToString() + "\n" + e.ToString());
			}
			// If encryption threw, encryptedParam is still empty and the URL ends at the lobby
			// path.
			_url.Append(encryptedParam);
		}	
	}

	// Recv Data 셋팅
	private void _SetResultData(Dictionary<string, System.Object>[] data)
	{
		// The rows are rebuilt only when the count changes; otherwise the cleared dictionaries are
		// reused.
		if ( _status.result.GetIndexLength() != data.Length )
			_status.result.Init(data.Length);

		for (int i = 0; i != data.Length; ++i)
		{
			var dic = data[i];
			foreach (var pair in dic)
			{
				// Every column is stored as text, and the typed getters parse it back.
				_status.result.Add(pair.Key, pair.Value.ToString(), i);
			}
		}
	}

	/// <summary>
	/// The result text is read as an integer. Any positive value means success; zero, negative or
	/// non-numeric text becomes (eErrorCode)(short)value, e.g. "-3" becomes (eErrorCode)(-3). Empty
	/// text leaves the previous code.
	/// </summary>
	private void _CheckingError(string data)
	{
		if (string.IsNullOrEmpty(data))
			return;

		int value = 0;
		int.TryParse(data, out value);

		if (value > 0)
			_status.logicErrorCode = eErrorCode.SUCCESS;
		else
			_status.logicErrorCode = (eErrorCode)((short)value);
	}

	// UniWebView 로부터 에러코드를 세팅하기위해 사용
	public void SetErrorCode(eErrorCode errorCode)
	{
		_status.logicErrorCode = errorCode;
	}

	public bool CanUseNetwork()
	{		
		// Only Unity's reachability flag is checked; true does not prove the server answers.
		return NetworkReachability.NotReachable == Application.internetReachability ? false : true;
	}

	public string GetSellType(int type)
	{
		// No range check: an index outside 0..3 throws.
		return _sellTypes[type];
	}

	public string GetLoginType(int type)
	{
		return _loginTypes[type];
	}
	public string GetLoginType(eLoginType lType)
	{
		return _loginTypes[(int)lType];
	}

	public void EndRequest()
	{
		// Clears the busy flag set by ReadyRequest; until this runs, the next ReadyRequest waits
		// frame by frame.
		isProcWeb = false;
	}

	void AddReqCount()
	{
		++nReqCount;
	}

	void ResetReqCount()
	{
		nReqCount = 0;
	}

	public bool usePost;
	Dictionary<string, string> _postData;

	/// <summary>
	/// Makes the next _Request send these fields as a form POST. The Request loops drop them when
	/// they finish.
	/// </summary>
	public void setPostData(Dictionary<string, string> data)
	{
		usePost = true;
		_postData = data;
	}

	public void clearPostData()
	{
		if (usePost == false) return;

		usePost = false;
		// Clear acts on the caller's own dictionary, since only its reference was stored.
		_postData.Clear();
		_postData = null;		
	}

	/// <summary>
	/// With no network it reports the error and calls onComplete(false) without touching the busy
	/// flag's wait. A null paramList means a parameterless request, and the URL is built only for
	/// the three protocols listed.
	/// </summary>
	public IEnumerator ReadyRequest(eProtocol protocol, List<string> paramList, System.Action<bool> onComplete)
	{
		if(!CanUseNetwork()) {			
			Debug.LogError("Request() Can't use network");
			_status.logicErrorCode = eErrorCode.ERR_CANT_USE_NETWORK;
			_status.code = eReturnCode.NR_Error;
			EndRequest();
			onComplete(false);
			yield break;
		}

		// Polls once per frame until the previous request has called EndRequest.
		while ( isProcWeb ) {			
			yield return null;
		}

		isProcWeb = true;

		_ClearStatus();

		_status.protocol = protocol;
		
		// Version Server일 때
		if(paramList == null)
		{
			var rscManager = CorePresenter.Get<ResourceManager>();
			switch(protocol)
			{
				case eProtocol.PROTOCOL_CHECK_VERSION:
					_url.Remove(0, _url.Length);
					// Sends the client's ServerVersion as u2.
					_url.Append(rscManager.GetVersionServerURL() + "version.aspx?u1=0&u2=");
					_url.Append(CorePresenter.Get<Versions>().ServerVersion);
					break;

				case eProtocol.PROTOCOL_INFORMATION_GAMESERVER:
					_url.Remove(0, _url.Length);
					_url.Append(rscManager.GetVersionServerURL() + "version.aspx?u1=99&u2=");
					_url.Append(3);
					break;

				// hightech 전용 서버정보 갱신 프로토콜
				// ftt 프로토콜은 UserInfo Parser에서 처리하기 때문에 프로토콜만 보낸다
				case eProtocol.PROTOCOL_CREATE_GOOGLE_TID:
					_url.Remove(0, _url.Length);
					// The protocol number goes out unencrypted as u1.
					_url.Append(_lobbyServerURL + "u1=" + ((int)protocol).ToString());
					break;
			}

			onComplete(true);
			yield break;
		}

		// The caller's list is kept by reference and replaces the buffer allocated in Awake.
		_paramList = paramList;

		_MakeURL(_paramList);

		onComplete(true);

		yield break;
	}

	/// <summary>
	/// Example with maxRequestCnt 3: attempts 1 and 2 time out, their errors are cleared and the
	/// count advances. Attempt 3 times out too; since 3 &gt;= 3, the error is set, a restart popup
	/// is shown and the loop stops. Any other outcome, success included, ends the loop after one
	/// attempt. If maxRequestCnt is below 1, nothing is sent and onComplete gets false.
	/// </summary>
	public IEnumerator Request(int maxRequestCnt, System.Action<bool> onComplete)
	{
		bool bSuc = false;
		_status.requestCount = 1;
		while( _status.requestCount <= maxRequestCnt )
		{
			yield return StartCoroutine( _Request( (bool bSuccess)=> { bSuc=bSuccess; } ) );

			if ( _status.logicErrorCode == eErrorCode.ERR_CLIENT_TIME_OUT || 
				_status.logicErrorCode == eErrorCode.ERR_WWW || 
				_status.logicErrorCode == eErrorCode.ERR_NULL_RESPONSE_DATA )
			{
				// 리퀘스트 횟수 초과 했을경우
				if ( _status.requestCount >= maxRequestCnt )
				{
					var sb = new StringBuilder();
					sb.Append("Request() 최대 리퀘스트 횟수 초과. 통신상태를 체크해야 한다. \n");
					Debug.LogError( sb.ToString() );

					if(!CanUseNetwork())
					{
						Debug.LogError("Request() Can't use network");
						_status.logicErrorCode = eErrorCode.ERR_CANT_USE_NETWORK;
						_status.code = eReturnCode.NR_Error;
						string text = Util.GetStringLanguageTable((int)MessageNo.PleaseCheckTheNetwork);
						CorePresenter.Get<UI_BeforeLoadBundle>().Popup_Restart(text + " (E3)");
					}
					else
					{
						_status.logicErrorCode = eErrorCode.ERR_OVER_MAX_REQUEST_COUNT;
						_status.code = eReturnCode.NR_Error;
						string text = Util.GetStringLanguageTable((int)MessageNo.PleaseCheckTheNetwork);
						CorePresenter.Get<UI_BeforeLoadBundle>().Popup_Restart(text + " (E4)");
					}

					break;
				}

				// 리퀘스트 가능 상태로 만든다(에러 없는것처럼)
				_status.logicErrorCode = eErrorCode.SUCCESS;
				_status.code = eReturnCode.NR_Success;
			}

			// 논리적 에러, 서버 에러 등 리퀘스트 재전송이 불가능한 에러가 발생한것임
			else
				break;

			++_status.requestCount;
		}

		// Post data survives the retries and is dropped only once the loop ends.
		if( usePost ) clearPostData();

		onComplete(bSuc);
	}

	/// <summary>
	/// Same loop as Request, but when attempts run out with the network still up, it only sets
	/// ERR_OVER_MAX_REQUEST_COUNT and shows no popup.
	/// </summary>
	public IEnumerator Request_IgnoreOverMax(int maxRequestCnt, System.Action<bool> onComplete)
	{
		bool bSuc = false;
		_status.requestCount = 1;


		while ( _status.requestCount <= maxRequestCnt )
		{
			yield return StartCoroutine( _Request( (bool bSuccess)=> { bSuc=bSuccess; } ) );

			if ( _status.logicErrorCode == eErrorCode.ERR_CLIENT_TIME_OUT ||
				_status.logicErrorCode == eErrorCode.ERR_WWW ||
				_status.logicErrorCode == eErrorCode.ERR_NULL_RESPONSE_DATA )
			{
				// 리퀘스트 횟수 초과 했을경우
				if ( _status.requestCount >= maxRequestCnt )
				{
					var sb = new StringBuilder();
					sb.Append("Request() 최대 리퀘스트 횟수 초과. 통신상태를 체크해야 한다. \n");
					Debug.LogError( sb.ToString() );

					if(!CanUseNetwork())
					{
						Debug.LogError("Request() Can't use network");
						_status.logicErrorCode = eErrorCode.ERR_CANT_USE_NETWORK;
						_status.code = eReturnCode.NR_Error;
						string text = Util.GetStringLanguageTable((int)MessageNo.PleaseCheckTheNetwork);
						CorePresenter.Get<UI_BeforeLoadBundle>().Popup_Restart(text + " (E6)");
					}
					else
					{
						_status.logicErrorCode = eErrorCode.ERR_OVER_MAX_REQUEST_COUNT;
						_status.code = eReturnCode.NR_Error;
					}

					break;
				}

				// 리퀘스트 가능 상태로 만든다(에러 없는것처럼)
				_status.logicErrorCode = eErrorCode.SUCCESS;
				_status.code = eReturnCode.NR_Success;
			}

			// 논리적 에러, 서버 에러 등 리퀘스트 재전송이 불가능한 에러가 발생한것임
			else
				break;

			++_status.requestCount;
		}

		if( usePost ) clearPostData();

		onComplete(bSuc);
	}


	/// <summary>
	/// Makes one attempt. These two protocols report success at once without any network call,
	/// leaving the result empty.
	/// </summary>
	private IEnumerator _Request(System.Action<bool> onComplete)
	{
		// for Debuging Need Test
		if( _status.protocol == eProtocol.PROTOCOL_GUNRECORD_INFO || _status.protocol == eProtocol.PROTOCOL_GUNMISSION_INFO)
		{
			onComplete(true);
			yield break;
		}


		float requestTime = 0f;
		WWW www;


		if (usePost)
		{
			WWWForm form = new WWWForm();
			foreach (var item in _postData)
			{
				form.AddField(item.Key, item.Value);
			}

			www = new WWW(_url.ToString(), form.data, _session_ident);
		}
		else
		{
			// A one-byte body makes WWW send a POST even without form fields.
			byte[] postData = new byte[1];
			www = new WWW(_url.ToString(), postData, _session_ident);
		}
		
		// 커넥션이 잡히지 않은 경우
		if(test)
		{
			while( requestTime < _WEB_REQUEST_TIME_OUT )
			{
				requestTime += Time.unscaledDeltaTime;
				yield return null;
			}
		}
		else
		{
			// Stops when the reply is done, an error appears or time runs out. Unscaled time keeps
			// Time.timeScale from stretching the limit.
			while(!www.isDone && string.IsNullOrEmpty(www.error) && requestTime < _WEB_REQUEST_TIME_OUT)
			{
				requestTime += Time.unscaledDeltaTime;
				yield return null;
			}
		}
		
		if(requestTime >= _WEB_REQUEST_TIME_OUT) {
			Debug.LogError("WWW Time out\nProtocol: " + _status.protocol.ToString());
			// A timeout is one of the three codes the Request loops retry.
			_status.logicErrorCode = eErrorCode.ERR_CLIENT_TIME_OUT;
			_status.code = eReturnCode.NR_Error;
			onComplete( false );
			yield break;
		}

		// WWW에러가 발생된 경우
		if( string.IsNullOrEmpty(www.error) == false )
		{
			// 통신 실패시 WWW에러가 발생하면 통신을 다시한다.
			_status.code = eReturnCode.NR_Error;
			// Transport errors are retried by the Request loops.
			_status.logicErrorCode = eErrorCode.ERR_WWW;

			var sb = new StringBuilder();
			sb.Append("Request Failed: WWW 에러.에러 메시지를 체크할 것. Request 재요청.\n");
			sb.Append("PROTOCOL: " + _status.protocol + "\n");
			sb.Append("Response: " + www.error+ "\n");
			Debug.LogError( sb.ToString() );
			onComplete( false );
		}

		// 응답 데이터가 null인 경우
		else if ( string.IsNullOrEmpty(www.text) == true )
		{
			// Null 응답이 왔을때는 통신을 다시한다.
			_status.logicErrorCode = eErrorCode.ERR_NULL_RESPONSE_DATA;
			_status.code = eReturnCode.NR_Error;

			var sb = new StringBuilder();
			sb.Append("Request Failed: 응답 데이터가 Null 임. 프로토콜을 체크할 것. \n");
			sb.Append("PROTOCOL: " + _status.protocol + "\n");
			Debug.LogError( sb.ToString() );
			onComplete( false );
		}
		else
		{
			// Decryption
			var decKey = GetEncryptKey();
			var decData = string.Empty;

			if(decKey == string.Empty)
				decData = www.text;
			else
			{
				try
				{
					// If decryption throws, decData stays empty and _RecvResult then has to handle
					// empty text.
					decData = CryptoAES256.AES_decrypt(www.text, decKey);
				}
				catch(Exception e)
				{
					Debug.LogError("Decrypt Error\nProtocol: " + _status.protocol.ToString() + "\n" + e.ToString());
				}
			}

			_RecvResult(decData, www.url);

			if (_status.code == eReturnCode.NR_Success)
			{
				// Debug
				if(_status.requestCount > 1)
				{
					Debug.Log ("Complete Request\nProtocol: " + _status.protocol.ToString() + "\nRequestCount: " + _status.requestCount);
				}
				onComplete( true );
			}
			else
			{
				bool bRedir = false;

				// google 구매 환불, 해킹으로 인정 처리
				if ( _status.logicErrorCode == eErrorCode.ERR_DUPLICATE_GOOGLE_RECIPT)
				{
					onComplete( true );
					yield break;
				}


				// 프로토콜에 따른
				if( _status.logicErrorCode == eErrorCode.ERR_NO_DATA )
				{
					// For these protocols, ERR_NO_DATA is turned into a retryable timeout below,
					// as is any ERR_INTERNAL_MYSQL.
					switch ( _status.protocol )
					{
						case eProtocol.PROTOCOL_LOAD_MISSION_INFO :				// 미션 슬롯을 체크하지 않았다 // 이미 사용함
						case eProtocol.PROTOCOL_SAVE_MISSION_RESULT	:			// 그 슬롯에 미션정보가 없다	// 이미 사용함
						case eProtocol.PROTOCOL_REWARD_MISSION :			// 그 미션의 보상을 받을 수 없다(조건 미달성)
						case eProtocol.PROTOCOL_USERINFO :					// UID정보 오류
						case eProtocol.PROTOCOL_CHARACTERINFO:					// 캐릭터 정보가 존재하지 않는다.
						case eProtocol.PROTOCOL_GET_MAIL_RESULT:				// 메일 보상을 받을 수 없다
							bRedir = true;
							break;
					}
				}

				// MYSQL 에러도 ERR_NO_DATA처럼 처리해야할 경우 목록에 추가
				if( _status.logicErrorCode == eErrorCode.ERR_INTERNAL_MYSQL )
				{
					bRedir = true;
				}

				// ERR_NO_DATA나 MYSQL 에러시 TIME_OUT로 보고 오류처리 후 리다이렉션 위치로 재전송
				if( bRedir )
				{
					_status.logicErrorCode = eErrorCode.ERR_CLIENT_TIME_OUT;
					_status.code = eReturnCode.NR_Error;
					onComplete( false );
					yield break;
				}

				// 데이터가 없어도 처리하는 프로토콜
				if( _status.logicErrorCode == eErrorCode.ERR_NO_DATA )
				{
					switch ( _status.protocol )
					{
						case eProtocol.PROTOCOL_EVENT_MISSION_LIST:			// 이벤트 미션에서 처음 데이터가 없을 때
						case eProtocol.PROTOCOL_EVENT_MISSION_INFO:
						case eProtocol.PROTOCOL_GET_PVP_INFO:
						case eProtocol.PROTOCOL_FRIENDLIST:					// 친구리스트 없는 처음 로드시
						case eProtocol.PROTOCOL_ATTENDANCE_CONTINUE_INFO: // 출석부 데이터 없는처음 (실재로 데이터가 없는 초기 유저)
						case eProtocol.PROTOCOL_GET_DAILY_BUY_INFO:
							break;
					}
				}

				// Every other server error is not retried, and its logicErrorCode is left for the
				// caller.
				onComplete(false);
			}
		}

		yield break;

	}

	// 서버로부터 응답 데이터를 파싱한다
	private void _RecvResult(string recv_data, string url)
	{
		_RecvResultCount++;
		_RecvResultCount = Math.Min(_RecvResultCount, 26);

		if(_RecvResultCount != 26)
		{
			// Example: the third reply shows "(3/25)". From the 26th reply on, a different message
			// id is shown without a count.
			CorePresenter.Get<UI_BeforeLoadBundle>().SetMsg_LoadWaitUI(188, "(" + _RecvResultCount + "/" + 25 + ")", false);
		}
		else
			CorePresenter.Get<UI_BeforeLoadBundle>().SetMsg_LoadWaitUI(189, string.Empty, false);


		// The reply must be JSON with both a result and a rows field.
		var data = Json.Read<object>(recv_data);

		// jsonToData 실패한 경우
		if( data == null )
		{
			_status.logicErrorCode = eErrorCode.ERR_JSON_READ_ERROR;
			_status.code = eReturnCode.NR_Error;

			var sb = new StringBuilder();
			sb.Append("_RecvResult(): Json to Data 포맷 변환 에러. 서버에서 넘어오는 응답 데이터와 클라이언트에서 받는 응답 데이터를 체크할 것. \n");
			sb.Append("Protocol: " + _status.protocol.ToString() + "\n");
			Debug.LogError(sb.ToString() );
		}

		// result 또는 rows 값이 없는 경우
		else if ( data.ContainsKey("result") == false || data.ContainsKey("rows") == false )
		{
			_status.logicErrorCode = eErrorCode.ERR_UNKNOWN_DATA;
			_status.code = eReturnCode.NR_Error;

			var sb = new StringBuilder();
			sb.Append("_RecvResult(): 응답 데이터에 result와 row가 없다. 에러 코드가 왔을 확률이 높다. 데이터를 체크할 것. \n");
			sb.Append("Protocol: " + _status.protocol.ToString() + "\n");
			Debug.LogError( sb.ToString() );
		}

		// 서버로부터 응답은 왔지만 논리적 에러인 경우
		else
		{
			// The result field alone decides logicErrorCode.
			_CheckingError(data["result"].ToString());

			// 응답 데이터에 에러가 없는 경우
			if( _status.logicErrorCode == eErrorCode.SUCCESS )
			{
				_status.code = eReturnCode.NR_Success;
				_SetResultData(data["rows"] as Dictionary<string, object>[]);
			}
			else if( _status.logicErrorCode== eErrorCode.ERR_BAN_NICKNAME )
			{
				_status.code = eReturnCode.NR_Error;
				// For this code the rows are still stored even though the request counts as an
				// error, so the caller can read them.
				_SetResultData(data["rows"] as Dictionary<string, object>[]);
			}
			// 응답 데이터에 에러가 있는 경우
			else
			{
				// The rows are not stored, so the result stays as cleared by ReadyRequest.
				_status.code = eReturnCode.NR_Error;


				// 데이터가 없어도 처리하는 프로토콜
				if( _status.logicErrorCode == eErrorCode.ERR_NO_DATA )
				{
					switch ( _status.protocol )
					{
						case eProtocol.PROTOCOL_EVENT_MISSION_LIST:			// 이벤트 미션에서 처음 데이터가 없을 때
						case eProtocol.PROTOCOL_EVENT_MISSION_INFO:			// 이벤트 미션에서 처음 데이터가 없을 때
						case eProtocol.PROTOCOL_GET_PVP_INFO:				// pvp 정보 없을때
						case eProtocol.PROTOCOL_FRIENDLIST:
						case eProtocol.PROTOCOL_ATTENDANCE_CONTINUE_INFO: // 출석부 데이터 없는처음 (실재로 데이터가 없는 초기 유저)
						case eProtocol.PROTOCOL_GET_DAILY_BUY_INFO:			// 400번 자물쇠 분류 : 일일 구매 내역 정보가 없을 때
							break;
					}
				}
				else
				{
				}
			}
		}
	}

}
