/*
 * Carries a single public, writable factory name and nothing else.
 */
namespace CaltaVio
{
    public class FactoryInfo
    {
        public string Name = "";
    }
}
