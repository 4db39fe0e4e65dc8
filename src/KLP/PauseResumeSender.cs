/*
 * Builds an NtfPause carrying its pause time, or an NtfResume, and hands it to client.Send;
 * neither sets a request key.
 */
namespace KLP
{
    class PauseResumeSender
    {
        public static void SendPause(double pauseTime, KLPClient client)
        {
            NtfPause requestPause = new NtfPause();
            requestPause.PauseTime = pauseTime;

            client.Send(requestPause);
        }

        public static void SendResume(KLPClient client)
        {
            NtfResume requestResume = new NtfResume();
            client.Send(requestResume);
        }
    }
}
