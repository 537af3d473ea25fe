// Stand-in for UnityScript's runtime library UnityScript.Lang (not served by NuGet): the
// helpers that the converted scripts call.
using System.Collections;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object collection)
        {
            return ((IEnumerable) collection).GetEnumerator();
        }

        /// <summary>
        /// The collections hold references, so there is nothing to write back.
        /// </summary>
        public static void Update(IEnumerator enumerator, object value)
        {
        }
    }

    public static class UnityBuiltins
    {
        public static int parseInt(float value)
        {
            return (int) value;
        }
    }
}
