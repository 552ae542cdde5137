namespace SpritesLibrary
{
	/// <summary>
	/// Process-wide connection options the designer sets: connect ends automatically, re-pick the
	/// attaching sides as shapes move, and the BizForge drawing mode (straight centre-to-centre lines).
	/// </summary>
	public class ConnectionSettings
	{
		public static bool isAutoConnection = false;
		public static bool isAutoAdjustConnection = false;
		public static bool isBizForgeMode = false;
	}
}
