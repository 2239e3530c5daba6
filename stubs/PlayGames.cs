// Stand-in for the Play Games JNI wrapper base (Google.Developers.JavaObjWrapper) and the Play
// services types it names (Com.Google.Android.Gms.Common.Api). There is no JVM: CreateInstance
// records the class path and arguments for the host.
using System;

namespace Google.Developers
{
    public partial class JavaObjWrapper
    {
        IntPtr raw;
        string classPath;
        object[] arguments;

        protected JavaObjWrapper() { }

        public JavaObjWrapper(IntPtr rawObject)
        {
            raw = rawObject;
        }

        protected void CreateInstance(string clazzName, params object[] args)
        {
            classPath = clazzName;
            arguments = args;
        }
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Result { }

    public class GoogleApiClient { }
}
