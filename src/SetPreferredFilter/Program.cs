/*
 * Console entry point that runs the registry update once and ignores its arguments.
 */
namespace SetPreferredFilter
{
    class Program
    {
        static void Main(string[] args)
        {
            PreferredFilterSetter.Set();
        }
    }
}
