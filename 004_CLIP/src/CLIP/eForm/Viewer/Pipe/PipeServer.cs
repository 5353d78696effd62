/*
 * Sends one-way string messages over a named pipe, encoded as UTF-16. Listen starts a background
 * thread that loops forever: it opens a single-instance pipe, waits for one client, reads until
 * that client closes, and raises PipeMessage on that same thread. Handlers that touch WinForms
 * controls must therefore marshal to the UI thread. PipeClient.Send writes one message and
 * disposes its stream, which ends the server's read.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace CLIP.eForm.Viewer.Pipe
{
    public delegate void DelegateMessage(string message);

    /// <summary>Listens on a named pipe on a background thread and raises PipeMessage for each message read.</summary>
    public class PipeServer
    {
        public event DelegateMessage PipeMessage;

        private string pipeName;

        public void Listen(string pipeName)
        {
            this.pipeName = pipeName;
            // A background thread does not keep the process alive on exit.
            Thread thread = new Thread(ListenLoop) { IsBackground = true, Name = "PipeServer:" + pipeName };
            thread.Start();
        }

        private void ListenLoop()
        {
            while (true)
            {
                try
                {
                    using (NamedPipeServerStream server = new NamedPipeServerStream(pipeName, PipeDirection.In, 1))
                    {
                        server.WaitForConnection();
                        using (StreamReader reader = new StreamReader(server, Encoding.Unicode))
                        {
                            // ReadToEnd returns only after the client closes its end, so each
                            // connection carries exactly one message.
                            string message = reader.ReadToEnd();
                            if (PipeMessage != null)
                                PipeMessage(message);
                        }
                    }
                }
                catch (IOException)
                {
                    // After an I/O failure, such as a client dropping mid-read, the loop waits 100
                    // ms and opens a new pipe instance.
                    Thread.Sleep(100);
                }
            }
        }
    }

    /// <summary>Sends one message to a named pipe.</summary>
    public class PipeClient
    {
        public void Send(string message, string pipeName, int timeOut)
        {
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", pipeName, PipeDirection.Out))
            {
                // Throws a TimeoutException if no server accepts within timeOut milliseconds;
                // nothing here catches it.
                client.Connect(timeOut);
                byte[] bytes = Encoding.Unicode.GetBytes(message);
                // No length prefix is written; the message ends when the client is disposed.
                client.Write(bytes, 0, bytes.Length);
                client.Flush();
            }
        }
    }
}
