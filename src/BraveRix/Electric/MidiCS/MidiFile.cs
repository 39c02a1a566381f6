/*
 * Holds one whole file: its format, its tracks and its ticks per quarter note. The constructor
 * copies the track list into an array.
 */
using System.Collections.Generic;
using System.Linq;

namespace BraveRix.Electric.MidiCS
{
    public class MidiFile
    {
        public MidiFormat Format;
        public MidiTrack[] Tracks;
        public ushort TicksPerQn;

        public MidiFile(MidiFormat format, List<MidiTrack> tracks, ushort ticksPerQn)
        {
            Format = format;
            Tracks = tracks.ToArray();
            TicksPerQn = ticksPerQn;
        }
    }
}
