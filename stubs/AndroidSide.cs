// Stand-in for the game's Android side: the Java activity (com.unity3d.player.UnityPlayer's
// currentActivity) with its SMS billing and ad SDKs. Every order is answered unpaid to the game
// object "InAppPayments"; ads and videos are recorded, not shown.
using System.Collections.Generic;
using UnityEngine;

namespace AndroidSide
{
	public class Activity : AndroidJavaObject
	{
		public const string Unpaid = "STATE_COMPLETE_FAIL|0|NOSIM";
		public static readonly Activity current = new Activity();
		// The answer to every order, "RESULT|price|SIM"; only a test's own call sets another.
		public static string answer = Unpaid;
		// Every call that reached the activity, as "Method(arg, arg)".
		public static readonly List<string> calls = new List<string>();

		public override void Call(string methodName, params object[] args)
		{
			calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			Debug.Log("[android] " + calls[calls.Count - 1]);
			if (methodName == "MyCallJava")
			{
				GameObject.Find("InAppPayments")?.SendMessage("GetJavaResulte", answer);
			}
		}
	}
}
