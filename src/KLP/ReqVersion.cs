/*
 * Gateway version request that carries an SSN plus the contents protocol and client version
 * numbers.
 */
namespace KLP
{
    public class ReqVersion : ReqGateway
    {
        public ReqVersion() 
            : base(ReqMessageType.ReqVersion)
        {
        }

        public SSN SSN { get; set; }

        public int ContentsProtocolVersion { get; set; }

        public int ContentsClientVersion { get; set; }
    }
}
