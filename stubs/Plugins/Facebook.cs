// Stand-in for the Facebook SDK for Unity (not the maker's code). Nobody is signed in, so every
// call answers its callback with an error result. MenuBase is the SDK example menus' base: its
// OnGUI draws GetGui and HandleResult keeps the last result.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
	}

	public interface IAccessTokenRefreshResult : IResult { }
	public interface IAppLinkResult : IResult { }
	public interface IPayResult : IResult { }

	public class ErrorResult : IAccessTokenRefreshResult, IAppLinkResult, IPayResult
	{
		public ErrorResult(string call) { Error = call + ": not signed in"; }
		public string Error { get; private set; }
		public string RawResult { get { return "{\"error\":\"" + Error + "\"}"; } }
	}

	public static class Constants
	{
		/// <summary>Whether the host is a phone; the stand-in host is not, unless it says so.</summary>
		public static bool IsMobile;
	}

	public static class FB
	{
		/// <summary>Every SDK call made, in order.</summary>
		public static readonly List<string> Calls = new List<string>();

		internal static void Answer<T>(string call, FacebookDelegate<T> callback) where T : IResult
		{
			Calls.Add(call);
			if (callback != null)
				callback((T)(IResult)new ErrorResult(call));
		}

		public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback) { Answer("GetAppLink", callback); }

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			Calls.Add("LogAppEvent " + logEvent);
		}

		public static class Mobile
		{
			public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback) { Answer("RefreshCurrentAccessToken", callback); }
			public static void FetchDeferredAppLinkData(FacebookDelegate<IAppLinkResult> callback) { Answer("FetchDeferredAppLinkData", callback); }
		}

		public static class Canvas
		{
			public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, FacebookDelegate<IPayResult> callback)
			{
				Answer("Pay " + product + " " + action + " x" + quantity, callback);
			}
		}
	}
}

namespace Facebook.Unity.Example
{
	public abstract class MenuBase : MonoBehaviour
	{
		/// <summary>The last result handled, and its text.</summary>
		public IResult LastResult;
		public string LastResponse = string.Empty;

		protected abstract void GetGui();

		void OnGUI() { GetGui(); }

		protected bool Button(string label) { return GUILayout.Button(label); }

		protected void LabelAndTextField(string label, ref string text)
		{
			GUILayout.Label(label);
			text = GUILayout.TextField(text);
		}

		protected void HandleResult(IResult result)
		{
			LastResult = result;
			LastResponse = result == null ? "Null Response" : !string.IsNullOrEmpty(result.Error) ? "Error Response: " + result.Error : result.RawResult;
		}
	}
}

namespace Fabric.Answers.Internal
{
	/// <summary>Stand-in for the Fabric Answers event wrapper: holds the event's Java object.</summary>
	public class AnswersEventInstanceJavaObject
	{
		public AndroidJavaObject javaObject;
	}
}
