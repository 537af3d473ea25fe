// Stand-in for UnityScript's runtime library Boo.Lang.Runtime (not served by NuGet): the two
// helpers that the converted scripts call.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Null or an instance of the type comes back as it is; anything else is converted.
        /// </summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, toType);
        }

        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
