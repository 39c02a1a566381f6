/*
 * Serializes a MidiFile into Standard MIDI File bytes in memory, then copies them to the stream
 * and reports completion. For each track, the messages' deltas are summed into absolute ticks.
 * Tempo, time signature and note messages become raw event bytes keyed by tick, and other message
 * types are dropped. The events are sorted by tick and written with variable-length deltas. Each
 * chunk's length is known only after its body is built, so each body goes to its own stream first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BraveRix.Electric.MidiCS.Events;

namespace BraveRix.Electric.MidiCS
{
    /// <summary>
    /// Writes a Standard MIDI File. Each note-on gets its note-off Length ticks later, the track
    /// name goes first and End of Track last.
    /// </summary>
    public static class MidiFileWriter
    {
        public static void WriteSMF(MidiFile file, Stream stream, Action<bool> isDone)
        {
            MemoryStream output = new MemoryStream();
            output.Write(Encoding.ASCII.GetBytes("MThd"), 0, 4);
            // Header data length is always 6: format, track count and ticks per quarter note.
            WriteBig(output, 6, 4);
            WriteBig(output, (uint)file.Format, 2);
            WriteBig(output, (uint)file.Tracks.Length, 2);
            WriteBig(output, file.TicksPerQn, 2);

            foreach (MidiTrack track in file.Tracks)
            {
                List<KeyValuePair<long, byte[]>> events = new List<KeyValuePair<long, byte[]>>();
                if (!string.IsNullOrEmpty(track.Name))
                {
                    // Added first, and the stable sort keeps it ahead of the other tick-0 events.
                    events.Add(new KeyValuePair<long, byte[]>(0, Meta(0x03, Encoding.UTF8.GetBytes(track.Name))));
                }
                long atTick = 0;
                foreach (IMidiMessage message in track.Messages)
                {
                    // Deltas are summed into absolute ticks so that note-offs can be placed and
                    // everything can be re-sorted.
                    atTick += message.DeltaTime;
                    if (message is TempoEvent tempo)
                    {
                        uint us = tempo.MicrosPerQn;
                        // The low three bytes, most significant first; any higher byte is dropped.
                        events.Add(new KeyValuePair<long, byte[]>(atTick, Meta(0x51, new byte[] { (byte)(us >> 16), (byte)(us >> 8), (byte)us })));
                    }
                    else if (message is TimeSignature sign)
                    {
                        events.Add(new KeyValuePair<long, byte[]>(atTick, Meta(0x58, new byte[] { sign.Numerator, sign.DenominatorPow2, sign.ClocksPerTick, sign.ThirtySecondNotesPerQn })));
                    }
                    else if (message is NoteOnEvent note)
                    {
                        // The channel is ORed into the low nibble of the status byte, so it must
                        // be below 16.
                        events.Add(new KeyValuePair<long, byte[]>(atTick, new byte[] { (byte)(0x90 | note.Channel), note.Key, note.Velocity }));
                        // A note-off with velocity 0, Length ticks later. Events at one tick keep
                        // insertion order, so a note ending where a later message's note starts is
                        // written off before on.
                        events.Add(new KeyValuePair<long, byte[]>(atTick + note.Length, new byte[] { (byte)(0x80 | note.Channel), note.Key, 0 }));
                    }
                }

                MemoryStream body = new MemoryStream();
                long lastTick = 0;
                foreach (var e in events.OrderBy(x => x.Key))
                {
                    // Delta from the previous written event: events at 0, 480 and 480 give 0, 480,
                    // 0.
                    WriteVlq(body, (uint)(e.Key - lastTick));
                    body.Write(e.Value, 0, e.Value.Length);
                    lastTick = e.Key;
                }
                // End of Track follows the last event with delta 0; its meta encoding FF 2F 00 is
                // 3 bytes.
                WriteVlq(body, 0);
                body.Write(Meta(0x2F, new byte[0]), 0, 3);

                output.Write(Encoding.ASCII.GetBytes("MTrk"), 0, 4);
                // Chunk length comes from the finished body.
                WriteBig(output, (uint)body.Length, 4);
                body.WriteTo(output);
            }
            output.WriteTo(stream);
            stream.Flush();
            // Runs only after the bytes are written and flushed; the stream stays open and the
            // callback may be null.
            isDone?.Invoke(true);
        }

        /// <summary>
        /// Builds FF, the type byte, a VLQ length and the data.
        /// </summary>
        private static byte[] Meta(byte type, byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(0xFF);
            ms.WriteByte(type);
            WriteVlq(ms, (uint)data.Length);
            ms.Write(data, 0, data.Length);
            return ms.ToArray();
        }

        /// <summary>
        /// Writes the low bytes of value, most significant first: 6 in 4 bytes is 00 00 00 06.
        /// </summary>
        private static void WriteBig(Stream s, uint value, int bytes)
        {
            for (int i = bytes - 1; i >= 0; i--)
            {
                s.WriteByte((byte)(value >> (8 * i)));
            }
        }

        /// <summary>
        /// Collects 7-bit groups from least significant, then writes them in reverse with the high
        /// bit set on all but the last. 200 gives 0x81 0x48 and 0 gives a single 00. Five bytes fit
        /// 32 bits.
        /// </summary>
        private static void WriteVlq(Stream s, uint value)
        {
            byte[] buffer = new byte[5];
            int n = 0;
            do
            {
                buffer[n++] = (byte)(value & 0x7F);
                value >>= 7;
            } while (value > 0);
            for (int i = n - 1; i >= 0; i--)
            {
                s.WriteByte((byte)(buffer[i] | (i > 0 ? 0x80 : 0)));
            }
        }
    }
}
