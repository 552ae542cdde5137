namespace CaltaVioRules
{
    /// <summary>
    /// Holds no rules; an empty default.
    /// </summary>
    public class DefaultRules
    {
        public DefaultRules()
        {
        }
    }
}
