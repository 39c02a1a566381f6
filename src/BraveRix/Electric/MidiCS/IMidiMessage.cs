namespace BraveRix.Electric.MidiCS
{
    public interface IMidiMessage
    {
        /// <summary>
        /// Ticks since the previous message of the track.
        /// </summary>
        uint DeltaTime { get; }
    }
}
