// Stand-in for the Boo runtime helpers that RoundMecanic and RoundMenuBut call (Boo.Lang is not
// served on NuGet): only the two members they use.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's "==": true when both are null, false when one is, else Equals.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null) return lhs == rhs;
            return lhs.Equals(rhs);
        }

        /// <summary>Boo's "+" of a string and a number: the two joined as text.</summary>
        public static string op_Addition(string lhs, int rhs) => lhs + rhs;
    }
}
