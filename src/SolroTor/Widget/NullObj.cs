/*
 * A generic helper whose static property S returns null typed as T, for any reference type.
 */
namespace SolroTor.Widget
{
    public sealed class NullObj<T> where T : class
    {
        public NullObj()
        {
        }
        //================================================================
        public static T S
        {
            get
            {
                return null;
            }
        }
    }
}
