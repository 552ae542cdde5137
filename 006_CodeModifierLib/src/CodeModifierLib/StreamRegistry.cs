/*
 * Keeps one StreamWriter in a static field, so any code can reach the last registered stream.
 */
using System.IO;

namespace CodeModifierLib
{
    public class StreamRegistry
    {
        private static StreamWriter sw;
        public StreamRegistry() { }

        public static void SET_STREAM(StreamWriter SW)
        {
            sw = SW;
        }

        public static StreamWriter GET_STREAM()
        {
            return sw;
        }
    }
}
