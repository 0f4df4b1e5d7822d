/*
 * Drives the media-control wrapper from the command line. It shows the exception raised by a call
 * made before any control is attached, then attaches an MCIActiveXcontrol through Activate. It
 * sets the file and loop flag, plays, stops, and prints the attached object's recorded state.
 */
using System;
using System.Windows.Forms;
using AxMCIACTIVEXCONTROLLib;
using MCIACTIVEXCONTROLLib;

static class Program {
    static int Main(string[] args) {
        if (args.Length == 0) {
            Console.Error.WriteLine("usage: Example FILE [TIMES] [loop]");
            return 2;
        }
        var control = new AxMCIActiveXcontrol();
        try {
            control.Play();
        } catch (AxHost.InvalidActiveXStateException e) {
            Console.WriteLine("before attaching: " + e);
        }
        var ocx = MCIActiveXcontrol.Activate(control);
        control.file = args[0];
        // Index 0 holds the file, so "loop" counts only as a later argument; for "a.wav 3 loop" it
        // sits at index 2 and sets Loop.
        control.Loop = Array.IndexOf(args, "loop") > 0;
        int times;
        // A second argument that is not a number, such as "loop", falls back to a single Play.
        if (args.Length > 1 && int.TryParse(args[1], out times)) {
            control.PlayTimes(times);
        } else {
            control.Play();
        }
        Console.WriteLine("file={0} Loop={1} playing={2} times={3}", control.file, control.Loop, ocx.Playing, ocx.Times);
        control.Stop();
        control.ShowAboutBox();
        Console.WriteLine("stopped: playing={0} about boxes={1}", ocx.Playing, ocx.AboutBoxes);
        return 0;
    }
}
