/*
 * Static fields share one language and right-to-left setting process-wide.
 */
namespace SystemDictionary
{
	public class Internationalization
	{
		public static string Language;
		public static int RightToLeft;
		public Internationalization()
		{
		}
	}
}
