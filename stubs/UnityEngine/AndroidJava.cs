// Stand-in for Unity's AndroidJavaClass and AndroidJavaObject with the PocketChange Android plugin behind them,
// which cannot be had here. It records each call with its arguments in Calls; a typed call answers its type's
// default (takeTurn: false, no token, unpaid) unless a test's own call has put an answer into Answers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> Calls = new List<string>();
		public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Calls.Add(methodName + "(" + string.Join(", ", args) + ")");
			if (Answers.TryGetValue(methodName, out object answer)) return (T)answer;
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject() : default(T);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Call<T>(methodName, args);
		}
	}
}
