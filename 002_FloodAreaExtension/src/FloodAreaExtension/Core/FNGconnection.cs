/*
 * Collects simulation-time updates over TCP on loopback port 12346, handling one connection at a
 * time. Each connection gets one read: the text is trimmed, parsed as an invariant-culture number
 * and written into the caller's status, and then the connection is closed. The outer loop has no
 * exit of its own. Only a SocketException leaves it, and that is logged before the listener is
 * stopped.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Globalization;

namespace FloodAreaExtension.Core
{
    class FNGconnection
    {
        //TCP listener for asyncron information transport 
        public static void sendRecv(ref CalculationStatus calcStatus)
        {
            TcpListener server = null;
            try
            {
                int port = 12346;
                IPAddress localAddr = IPAddress.Parse("127.0.0.1");
                // NUL is among the trimmed characters, so the zero bytes in the unused part of the
                // 1024-byte buffer are stripped as well.
                char[] charsToTrim = { '*', ' ', '\'', '\\', '\0' };
                server = new TcpListener(localAddr, port);
                server.Start();

                do
                {
                    TcpClient client = server.AcceptTcpClient();

                    NetworkStream stream = client.GetStream();
                    
                    while (client.Connected)
                    {
                        Byte[] bytes = new Byte[1024];

                        // The returned count is not used: the whole buffer is decoded, and bytes
                        // that were not filled stay zero and become '\0', which the trim removes.
                        stream.Read(bytes, 0, bytes.Length);

                        string receivedMessage = Encoding.UTF8.GetString(bytes);

                        //strip the padding characters around the content sent by FloodArea
                        string receivedTrim = receivedMessage.Trim(charsToTrim);
                        // With AllowThousands and the invariant culture, "3,600.25" parses to
                        // 3600.25; text such as "abc" fails TryParse and leaves the status
                        // untouched.
                        double time;
                        // A message that is not a number is skipped.
                        if (receivedTrim != "" && double.TryParse(receivedTrim, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out time))
                        {
                            calcStatus.simulationTime = time;
                        }
                        // The connection is closed after a single read, so each update needs a new
                        // connection from the sender.
                        stream.Close();
                        client.Close();
                    }

                } while (true);
            }

            catch (SocketException e)
            {
                Utils.Logger.Error("SocketException: {0}", e);
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
