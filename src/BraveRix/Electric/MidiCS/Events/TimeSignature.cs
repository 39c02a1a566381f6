/*
 * A time signature message that keeps the four data bytes of the 0x58 meta event unchanged,
 * together with its delta ticks.
 */
namespace BraveRix.Electric.MidiCS.Events
{
    public class TimeSignature : IMidiMessage
    {
        public uint DeltaTime { get; private set; }
        public byte Numerator;
        /// <summary>
        /// Stored as the exponent, as in the file: 2 means a denominator of 4 and 3 means 8.
        /// </summary>
        public byte DenominatorPow2;
        public byte ClocksPerTick;
        public byte ThirtySecondNotesPerQn;

        public TimeSignature(uint deltaTime, byte numerator, byte denominatorPow2, byte clocksPerTick, byte thirtySecondNotesPerQn)
        {
            DeltaTime = deltaTime;
            Numerator = numerator;
            DenominatorPow2 = denominatorPow2;
            ClocksPerTick = clocksPerTick;
            ThirtySecondNotesPerQn = thirtySecondNotesPerQn;
        }
    }
}
