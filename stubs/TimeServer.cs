// Stand-in for the game's time server: a small HTTP server on 127.0.0.1 and a free port that
// answers /gettime.php with the current Unix time in whole seconds, as plain text.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class TimeServer
{
    private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

    public TimeServer()
    {
        listener.Start();
        Task.Run(Serve);
    }

    public string Url
    {
        get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    public void Stop()
    {
        listener.Stop();
    }

    private async Task Serve()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = await listener.AcceptTcpClientAsync();
            }
            catch (Exception)
            {
                return;
            }
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream);
                var request = reader.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                var found = request.StartsWith("GET /gettime.php");
                var body = found ? DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString() : "not found";
                var reply = string.Format("HTTP/1.1 {0}\r\nContent-Type: text/plain\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n{2}",
                    found ? "200 OK" : "404 Not Found", body.Length, body);
                var bytes = Encoding.ASCII.GetBytes(reply);
                await stream.WriteAsync(bytes, 0, bytes.Length);
            }
        }
    }
}
