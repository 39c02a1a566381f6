using System.Collections.Generic;

namespace BraveRix.Electric.MidiCS
{
    public class MidiFile
    {
        public MidiFormat Format;
        public List<MidiTrack> Tracks;
        public ushort TicksPerQn;

        public MidiFile(MidiFormat format, List<MidiTrack> tracks, ushort ticksPerQn)
        {
            Format = format;
            Tracks = tracks;
            TicksPerQn = ticksPerQn;
        }
    }
}
