/*
 * The handler is attached before SetPinState, so a PushButtonChangedEvent raised by that call
 * reaches the console. The display part shows how SetState with "1234" and the SC39_COMM_LL
 * subtype come out in DisplayValue and PinsList.
 */
using System;
using System.Linq;
using BralaVia;
using SimDefinitions;

// Makes a push button and a 7-segment display, changes a pin state, prints the event and the display's pins.
class Program
{
    static void Main()
    {
        var button = new PushButton(new msComponent { ID = CompDen.NN, TypeId = CompType.PushButton }) { Number = 1, Den = "PB1" };
        button.PushButtonChangedEvent += (s, e) =>
        {
            // The event's arguments arrive as a base type and are cast to CompEventArgs to reach
            // the component, its type and its pins.
            var args = (CompEventArgs)e;
            Console.WriteLine($"PushButtonChangedEvent: {args.Comp.Den} type {args.CompType}, pins "
                + string.Join(" ", args.Comp.PinsList.Select(p => $"{p.PinNo}:{p.Den}={p.State}")));
        };
        button.SetPinState(CompPinDen.N_O, true);

        var display = new Display7Seg(new msComponent { TypeId = CompType.Display7Seg, SubypeId = Display7SegType.SC39_COMM_LL });
        display.SetState("1234");
        Console.WriteLine($"Display7Seg {display.SubType} \"{display.DisplayValue}\", {display.PinsList.Count} pins: "
            + string.Join(" ", display.PinsList.Select(p => $"{p.PinNo}:{p.Den}")));
    }
}
