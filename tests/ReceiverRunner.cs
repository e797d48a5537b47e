using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    // Starts the receiver stand-in (stubs/receiver/start.sh) in its own folder, which becomes the
    // working folder, so the program's port "COM9" is its end of the pty pair.
    sealed class ReceiverRunner : IDisposable
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public readonly string Folder;
        readonly string oldFolder = Directory.GetCurrentDirectory();

        public ReceiverRunner(string args = "")
        {
            Folder = Path.Combine(Root, "tests/bin/port");
            Process.Start("pkill", $"-f {Folder}/gnss-device").WaitForExit();   // what an earlier run may have left
            try { Script("receiver", "start", Folder, args); }
            catch (Exception) { Script("receiver", "stop", Folder, ""); Script("receiver", "start", Folder, args); }   // a first start of Mono may be slow
            Directory.SetCurrentDirectory(Folder);
        }

        public string Log => File.ReadAllText(Path.Combine(Folder, "receiver.log"));

        // a stand-in's start.sh (stubs/<stub>) in a folder
        public static void Script(string stub, string command, string folder, string args)
        {
            var start = new ProcessStartInfo("bash", $"{Root}/stubs/{stub}/start.sh {command} {folder} {args}") { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables.Remove("LD_PRELOAD");   // the program's shim and path mapping are not the stand-in's
            start.EnvironmentVariables.Remove("MONO_IOMAP");
            var p = Process.Start(start);
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception(output);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldFolder);
            Script("receiver", "stop", Folder, "");
        }
    }
}
