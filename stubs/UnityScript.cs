// Stand-in for UnityScript's runtime library (UnityScript.Lang), which ships inside Unity: only the members that the
// scripts call.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(float value) => (int)value;
    }
}
