/*
 * Holds one static, process-wide resource path, set through GetResourcesPath.
 */
namespace SpritesLibrary.Helper
{
	public class ProjectInfo
	{
		public static string ResourcePath = "";

		public ProjectInfo()
		{
		}

		public static void GetResourcesPath(string path)
		{
			ResourcePath = path;
		}
	}
}
