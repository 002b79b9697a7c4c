// Stand-in for the Android activity (the host, not rebuilt): each call is printed with its arguments and
// nothing is called back. Its billing answers unpaid: pay buys nothing.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }

        public void Call(string methodName, params object[] args) { Print(methodName, args); }
        public void CallStatic(string methodName, params object[] args) { Print(methodName, args); }

        static void Print(string methodName, object[] args)
        {
            Console.WriteLine("android: " + methodName + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")"
                + (methodName == "pay" ? " -> unpaid" : ""));
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
