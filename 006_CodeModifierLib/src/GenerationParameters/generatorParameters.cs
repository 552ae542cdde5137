/*
 * Holds static settings shared by the generator. WorkSpace joins path to file names by plain
 * concatenation, so "out/" plus "a.cs" gives "out/a.cs".
 */
namespace GenerationParameters
{
    public class generatorParameters
    {
        public static string server;
        public static string dbName;
        public static string integratedSecurity;
        public static string uName;
        public static string password;

        public static string SysDicdataBaseType= "FireBird";
        public static string path="";
        public generatorParameters()
        { }
    }
}
