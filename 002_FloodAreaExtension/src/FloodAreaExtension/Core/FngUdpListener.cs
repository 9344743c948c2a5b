/*
 * Receives simulation-time updates as UDP datagrams on port 12346 and writes each numeric one into
 * the caller's status through the ref parameter. StartListener blocks in an endless loop and keeps
 * the client in a static field, so DisconnectUdp, called from another thread, closes the same
 * socket. The loop ends only through a SocketException, which is logged.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace FloodAreaExtension.Core
{
    //class to create UDP listener object
    public class FngUdpListener
    {
        private const int listenPort = 12346;
        private static IPAddress localHost = IPAddress.Parse("127.0.0.1");
        private static char[] charsToTrim = { '*', ' ', '\'', '\\', '\0' };
        private static UdpClient listener;

        //close UdpClient
        public static void DisconnectUdp()
        {
            listener.Close();
        }

        //start UDP listener
        public static void StartListener(ref CalculationStatus calcStatus)
        {
            // This client is created outside the try, so a failure to bind the port propagates to
            // the calling thread instead of being logged.
            listener = new UdpClient(listenPort);
            // This endpoint is only a starting value: Receive overwrites it with the sender's
            // address.
            IPEndPoint fromEndPoint = new IPEndPoint(localHost, listenPort);

            try
            {
                while (true)
                {
                    Utils.Logger.Info("Waiting for broadcast");
                    byte[] bytes = listener.Receive(ref fromEndPoint);
                    Utils.Logger.Info($"Received broadcast from {fromEndPoint} :");

                    // Trimming turns a datagram such as "**12.5\0" into "12.5", which parses to
                    // 12.5.
                    string receivedTrim = Encoding.UTF8.GetString(bytes).Trim(charsToTrim);
                    double time;
                    // A datagram that is not a number is skipped.
                    if (receivedTrim != "" && double.TryParse(receivedTrim, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out time))
                    {
                        calcStatus.simulationTime = time;
                    }
                }
            }
            catch (SocketException e)
            {
                Utils.Logger.Error("SocketException: {0}", e);
            }
        }
    }
}
