// Stand-in for the Boo runtime (Boo.Lang.Runtime), not the real package: only what the scripts in src/ call.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// The boxed number as a float.
        /// </summary>
        public static float UnboxSingle(object value) => Convert.ToSingle(value);
    }
}
