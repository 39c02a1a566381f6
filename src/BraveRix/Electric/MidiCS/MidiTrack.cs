/*
 * One track: its kept messages in file order, its length in ticks, and its name, which is null
 * when the reader found none.
 */
using System.Collections.Generic;

namespace BraveRix.Electric.MidiCS
{
    public class MidiTrack
    {
        public List<IMidiMessage> Messages;
        public long TotalTicks;
        public string Name;

        public MidiTrack(List<IMidiMessage> messages, long totalTicks, string name)
        {
            Messages = messages;
            TotalTicks = totalTicks;
            Name = name;
        }
    }
}
