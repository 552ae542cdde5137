namespace DalrorenControl
{
    /// <summary>
    /// Licence control of the product; the updater only declares one, it calls no member.
    /// </summary>
    public class LicControl
    {
    }
}
