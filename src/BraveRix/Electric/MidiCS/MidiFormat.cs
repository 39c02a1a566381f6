/*
 * The header format field: 0 for one track, 1 for several tracks played at once.
 */
namespace BraveRix.Electric.MidiCS
{
    public enum MidiFormat : ushort
    {
        Single = 0,
        MultiTrack = 1
    }
}
