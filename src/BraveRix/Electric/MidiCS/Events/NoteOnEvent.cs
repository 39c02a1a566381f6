namespace BraveRix.Electric.MidiCS.Events
{
    /// <summary>
    /// A note with its length. Written: atTime is the delta in ticks. Read: atTime is the start in
    /// seconds and Duration the length in seconds.
    /// </summary>
    public class NoteOnEvent : IMidiMessage
    {
        public uint DeltaTime { get; private set; }
        public float atTime;
        public byte Channel;
        public byte Key { get; set; }
        public byte Velocity;
        public uint Length;
        public double Duration;

        public NoteOnEvent(uint atTime, byte chn, byte dat1 = 60, byte dat2 = 100, uint len = 0)
        {
            DeltaTime = atTime;
            this.atTime = atTime;
            Channel = chn;
            Key = dat1;
            Velocity = dat2;
            Length = len;
        }
    }
}
