// Stand-in for the TV tuner recorder program, which needs a tuner device. It takes the recorder's
// switches (/d /chspace /sid /nid /tsid /rec /silent /recexit /recduration N /recfile "path"),
// writes the recording file (empty transport stream packets) once a second for N seconds, and exits.
using System;
using System.IO;
using System.Threading;

static class Program
{
    static int Main(string[] _args)
    {
        string file = null;
        int seconds = 0;
        for (int i = 0; i < _args.Length; i++)
        {
            string value = i + 1 < _args.Length ? _args[i + 1] : "";
            if (_args[i] == "/recfile") { file = value; }
            if (_args[i] == "/recduration") { seconds = int.Parse(value); }
        }
        Console.WriteLine("recorder: " + string.Join(" ", _args));
        if (file == null)
        {
            Console.Error.WriteLine("recorder: no /recfile");
            return 1;
        }

        // One empty packet: sync byte, the null packet's PID 0x1FFF, payload only.
        byte[] packet = new byte[188];
        packet[0] = 0x47; packet[1] = 0x1F; packet[2] = 0xFF; packet[3] = 0x10;
        using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
        {
            for (int s = 0; s < seconds; s++)
            {
                for (int p = 0; p < 100; p++) { stream.Write(packet, 0, packet.Length); }
                stream.Flush();
                Thread.Sleep(1000);
            }
        }
        Console.WriteLine("recorder: wrote " + file);
        return 0;
    }
}
