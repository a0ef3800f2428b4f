/*
 * Drives a headless game loop. It reads the optional --port, builds the scene, then starts a
 * background thread that queues each line of standard input. The main loop runs one queued command
 * per pass and skips the frame that pass, so a batch of lines all runs before the next frame. With
 * the queue empty, it steps one paced frame.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Start
{
    /// <summary>
    /// Does Unity's part: builds the first scene and runs the player loop, about 30 frames a
    /// second. Standard input stands in for the touch screen, one command a line:
    /// click PATH, type PATH TEXT, wait N, tree, quit.
    /// </summary>
    public static class Program
    {
        public const float FrameTime = 1f / 30f;

        public static int Main(string[] args)
        {
            int port = 7001;
            // The bound skips a trailing "--port" that has no value; the last --port given wins.
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }
            Console.OutputEncoding = Encoding.UTF8;
            Scene.Build(port);

            var input = new BlockingCollection<string>();
            // A background thread does not keep the process alive while ReadLine is still blocked.
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) input.Add(line);
            }) { IsBackground = true };
            reader.Start();

            var clock = Stopwatch.StartNew();
            while (!Application.quitRequested)
            {
                string command;
                if (input.TryTake(out command))
                {
                    if (!Run(command, Console.Out)) break;
                    continue;
                }
                Frame(clock);
            }
            return 0;
        }

        /// <summary>Runs one frame, paced to real time so that network replies arrive as on a device.</summary>
        static void Frame(Stopwatch clock)
        {
            PlayerLoop.Step(FrameTime);
            // The elapsed time includes the step itself and any commands run since the last
            // restart. For example, a 0.010 s step sleeps about 0.023 s, and a step over 1/30 s
            // sleeps not at all.
            var wait = FrameTime - (float)clock.Elapsed.TotalSeconds;
            if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
            clock.Restart();
        }

        /// <summary>Carries out one command; false on quit.</summary>
        public static bool Run(string line, TextWriter output)
        {
            // With at most three parts, the third keeps its spaces: "type A/B hello world" gives
            // "A/B" and "hello world".
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return true;
            switch (parts[0])
            {
                case "quit":
                    return false;
                case "wait":
                    // This uses its own stopwatch and stops early once quit is requested.
                    int frames = parts.Length > 1 ? int.Parse(parts[1]) : 1;
                    var clock = Stopwatch.StartNew();
                    for (int i = 0; i < frames && !Application.quitRequested; i++) Frame(clock);
                    break;
                case "tree":
                    output.Write(Device.Tree());
                    break;
                case "click":
                    // JoinPath rejoins the second and third parts, so a click path may contain
                    // spaces; a type path cannot.
                    if (parts.Length < 2 || !Device.Click(JoinPath(parts))) output.WriteLine("no object " + JoinPath(parts));
                    break;
                case "type":
                    if (parts.Length < 3 || !Device.Type(parts[1], parts[2])) output.WriteLine("no input field " + (parts.Length > 1 ? parts[1] : ""));
                    break;
                default:
                    output.WriteLine("unknown command " + parts[0] + " (click PATH, type PATH TEXT, wait N, tree, quit)");
                    break;
            }
            // Flushing lets a reader see each reply before sending the next command.
            output.Flush();
            return true;
        }

        static string JoinPath(string[] parts)
        {
            return string.Join(" ", parts.Skip(1));
        }
    }
}
