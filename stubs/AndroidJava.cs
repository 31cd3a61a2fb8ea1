// Stand-in for the engine's Android bridge (AndroidJavaClass, AndroidJavaObject). There is no Java
// here: each call is recorded in the host's log with its arguments, so that a run shows what the
// share sheet was given. A static field or a call's result stands for itself by name.
using System.Linq;
using Stubs;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string ten;

		public AndroidJavaObject(string className, params object[] args) : this(className + "()", true) { }

		protected AndroidJavaObject(string ten, bool _) { this.ten = ten; }

		public override string ToString() => ten;

		public T GetStatic<T>(string fieldName) => Value<T>(ten + "." + fieldName);

		public void Call(string methodName, params object[] args) => Record(methodName, args);

		public T Call<T>(string methodName, params object[] args) => Value<T>(Record(methodName, args));

		public T CallStatic<T>(string methodName, params object[] args) => Value<T>(Record(methodName, args));

		string Record(string methodName, object[] args)
		{
			string call = ten + "." + methodName + "(" + string.Join(", ", args.Select(a => a?.ToString() ?? "null")) + ")";
			Host.Log.Add("java " + call);
			return call;
		}

		static T Value<T>(string name)
		{
			if (typeof(T) == typeof(string))
				return (T)(object)name;
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(name, true);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }
	}
}
