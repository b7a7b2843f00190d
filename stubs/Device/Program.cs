// Stands in for the phone: starts the app (see Device.cs) and reads the user's commands from standard input,
// one a line, printing what each shows; ends at `quit`, at the end of the input, or when the app ends its process.
using System;
using MelriFen.Device;

var device = new Device();
device.Start();
Console.WriteLine("[device] ready: " + Device.Commands);
while (!device.Ended)
{
    var line = Console.ReadLine();
    Console.WriteLine(device.Execute(line));
    if (line == null)
        break;
}
