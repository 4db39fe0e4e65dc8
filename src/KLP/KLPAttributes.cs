/*
 * Library-wide constants: maximum message size in bytes, event queue capacity, header size in
 * bytes (matching Datagram's two Int16 fields) and library version.
 */
namespace KLP
{
	public class KLPAttributes
	{
        public const int MaxMessageSize = 512000;
        public const int KLPQueueSize = 100;
        public const int HeaderSize = 4;
        public static int LibraryVersion = 1;
	}
}
