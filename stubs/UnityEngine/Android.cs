// Stand-in for Unity 4's bridge to Android (UnityEngine): the activity and its plug-ins are the
// device's, so each call only logs its class, method and arguments.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected string className;

		public AndroidJavaObject (string className, params object[] args) { this.className = className; }

		public void Call (string methodName, params object[] args) { Log (methodName, args); }

		public void CallStatic (string methodName, params object[] args) { Log (methodName, args); }

		void Log (string methodName, object[] args)
		{
			Debug.Log ("Android " + className + "." + methodName + "(" + String.Join (", ", args) + ")");
		}

		public override string ToString () { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }

		public T GetStatic<T> (string fieldName) { return (T)(object)new AndroidJavaObject (className + "." + fieldName); }
	}
}
