// Stand-in for the native Android app behind Unity's AndroidJavaClass/AndroidJavaObject: the
// activity's Call(method, args) is recorded, in order, in NativeApp.Calls and printed. The native
// app's messages to the scripts are GameObject.Find(name).SendMessage(method, text), as
// UnityPlayer.UnitySendMessage does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class NativeCall
	{
		public string method;
		public string[] args;
		public override string ToString() { return method + "(" + string.Join(", ", args) + ")"; }
	}

	public static class NativeApp
	{
		/// <summary>Every call the scripts made on the native activity, in order.</summary>
		public static readonly List<NativeCall> Calls = new List<NativeCall>();
	}

	public class AndroidJavaObject : IDisposable
	{
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() { return new T(); }

		public void Call(string methodName, params object[] args)
		{
			var call = new NativeCall { method = methodName, args = args.Select(a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture)).ToArray() };
			NativeApp.Calls.Add(call);
			Console.WriteLine("native: " + call);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
