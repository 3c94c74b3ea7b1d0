using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows Forms state is per thread: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WaveTests
{
    /// <summary>
    /// Runs the window thread's part of a test: the devices post their events to the context that
    /// is current at Open, and the messages are pumped until the test sees what it waits for.
    /// </summary>
    static class Pump
    {
        public static void Install()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out waiting for the device's events");
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        /// <summary>A raw PCM source of a size that is no multiple of a buffer's, named by WAVEIN_SOURCE.</summary>
        public static byte[] Source(int length)
        {
            byte[] source = new byte[length];
            new Random(length).NextBytes(source);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, source);
            Environment.SetEnvironmentVariable("WAVEIN_SOURCE", path);
            return source;
        }

        public static string Sink()
        {
            string path = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("WAVEOUT_SINK", path);
            return path;
        }
    }
}
