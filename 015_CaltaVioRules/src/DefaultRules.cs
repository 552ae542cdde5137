/*
 * An empty class with only a parameterless constructor and no state.
 */
namespace CaltaVio
{
    public class DefaultRules
    {
        public DefaultRules()
        {
        }
    }
}
