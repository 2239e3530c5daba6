// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass). There is no device and
// no JVM: each object records the calls made on it (member, arguments, result) for the host; an
// object result is a new stand-in object, any other result is the type's default.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AndroidJavaObject
    {
        internal static readonly List<AndroidJavaObject> created = new List<AndroidJavaObject>();
        internal readonly string className;
        internal readonly object[] args;
        internal readonly List<(string member, object[] args, object result)> calls = new List<(string, object[], object)>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
            created.Add(this);
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args, null));
        }

        public T Call<T>(string methodName, params object[] args) => Answer<T>(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Answer<T>(methodName, args);
        public T GetStatic<T>(string fieldName) => Answer<T>(fieldName, new object[0]);

        T Answer<T>(string member, object[] args)
        {
            T result = default;
            if (typeof(T) == typeof(AndroidJavaObject))
                result = (T)(object)new AndroidJavaObject(null);
            calls.Add((member, args, result));
            return result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
