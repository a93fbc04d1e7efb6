// Stand-in for UnityScript's runtime libraries (Boo.Lang and UnityScript.Lang), which ship inside Unity:
// only the members that the decompiled scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(float value) => (int)value;
    }
}
