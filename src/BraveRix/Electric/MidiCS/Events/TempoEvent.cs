/*
 * A tempo change: the delta ticks plus the microseconds per quarter note carried by a tempo meta
 * event.
 */
namespace BraveRix.Electric.MidiCS.Events
{
    public class TempoEvent : IMidiMessage
    {
        public uint DeltaTime { get; private set; }
        public uint MicrosPerQn;

        public TempoEvent(uint deltaTime, uint microsPerQn)
        {
            DeltaTime = deltaTime;
            MicrosPerQn = microsPerQn;
        }
    }
}
