// Stand-in for Android.Runtime and Android.Util (Mono.Android): the attribute and dictionary type
// the app names, the resource id update at start and the debug log, written to standard output.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
    }

    public static class ResourceIdManager
    {
        private static bool _updated;

        /// <summary>Calls the app's Resource.UpdateIdValues, once.</summary>
        public static void UpdateIdValues()
        {
            if (_updated)
                return;
            _updated = true;
            Device.App.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null)
                .GetMethod("UpdateIdValues").Invoke(null, null);
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static void Debug(string tag, string format, params object[] args) =>
            Console.WriteLine($"D/{tag}: " + (args.Length == 0 ? format : string.Format(format, args)));
    }
}
