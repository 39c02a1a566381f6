/*
 * Parses a Standard MIDI File held in a byte array in one pass over its chunks, and builds one
 * MidiTrack for each MTrk chunk. Every tempo change and every note from all tracks goes into
 * shared lists. Note-ons are matched to later note-offs with the same channel and key, oldest
 * first. After the last track, the tempo list is sorted by absolute tick and each note's start and
 * end ticks are turned into seconds by TicksToSeconds. A tempo event in one track therefore times
 * the notes of every track. ReadBig and ReadVlq both advance one shared byte position.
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
    /// Reads a Standard MIDI File: notes (a note-on of velocity 0 ends a note), tempo, time
    /// signature and track names. Note times become seconds through the tempo map of all tracks.
    /// </summary>
    public static class MidiFileReader
    {
        public static MidiFile FromStream(Stream stream)
        {
            // The whole stream is buffered, since the parser indexes bytes directly and needs the
            // total length.
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return FromBytes(ms.ToArray());
        }

        public static MidiFile FromBytes(byte[] d)
        {
            // 14 bytes is the smallest possible header: a 4-byte tag, a 4-byte length and three
            // 16-bit fields.
            if (d.Length < 14 || Encoding.ASCII.GetString(d, 0, 4) != "MThd")
            {
                throw new InvalidDataException("Not a MIDI file");
            }
            // Skips the tag and the length; format, track count and timing follow at offsets 8, 10
            // and 12.
            int p = 8;
            ushort format = (ushort)ReadBig(d, ref p, 2);
            int trackCount = (int)ReadBig(d, ref p, 2);
            ushort ticksPerQn = (ushort)ReadBig(d, ref p, 2);
            // Jumps past the header by its declared length, read at offset 4, so any extra header
            // bytes are skipped; a length of 6 puts p at 14.
            p = 8 + (int)ReadBig(d, 4, 4);

            List<MidiTrack> tracks = new List<MidiTrack>();
            // Absolute tick to microseconds per quarter note, from all tracks, in reading order
            // until sorted.
            List<KeyValuePair<long, uint>> tempos = new List<KeyValuePair<long, uint>>();
            // Each note with its start and end ticks. The end equals the start until a note-off is
            // matched, so an unmatched note gets length 0.
            List<(NoteOnEvent note, long on, long off)> notes = new List<(NoteOnEvent, long, long)>();
            // Stops after trackCount MTrk chunks, or when fewer than 8 bytes remain for another
            // chunk header.
            for (int t = 0; t < trackCount && p + 8 <= d.Length; t++)
            {
                string chunk = Encoding.ASCII.GetString(d, p, 4);
                p += 4;
                // The length is read before end is computed, so end is the start of the chunk data
                // plus its length.
                int end = (int)ReadBig(d, ref p, 4) + p;
                if (chunk != "MTrk")
                {
                    p = end;
                    // A chunk of another type is skipped and does not count toward trackCount.
                    t--;
                    continue;
                }
                List<IMidiMessage> messages = new List<IMidiMessage>();
                // Per channel and key id, the queue of indexes into notes that still wait for a
                // note-off.
                Dictionary<int, Queue<int>> open = new Dictionary<int, Queue<int>>();
                string name = null;
                // atTick is the absolute tick. lastTick is the tick of the last message kept in
                // messages, so each kept delta also spans any events that were skipped.
                long atTick = 0, lastTick = 0;
                byte status = 0;
                while (p < end)
                {
                    atTick += ReadVlq(d, ref p);
                    // Not every message is kept, so the delta is measured from the last kept
                    // message and not from the previous event.
                    uint delta = (uint)(atTick - lastTick);
                    byte b = d[p];
                    if (b == 0xFF)
                    {
                        byte type = d[p + 1];
                        p += 2;
                        // The meta length is a variable-length quantity after the type byte.
                        int len = (int)ReadVlq(d, ref p);
                        if (type == 0x51 && len == 3)
                        {
                            // A 24-bit big-endian value: bytes 07 A1 20 give 500000.
                            uint us = (uint)(d[p] << 16 | d[p + 1] << 8 | d[p + 2]);
                            messages.Add(new TempoEvent(delta, us));
                            // Also recorded in the shared tempo map, at its absolute tick.
                            tempos.Add(new KeyValuePair<long, uint>(atTick, us));
                            lastTick = atTick;
                        }
                        else if (type == 0x58 && len == 4)
                        {
                            messages.Add(new TimeSignature(delta, d[p], d[p + 1], d[p + 2], d[p + 3]));
                            lastTick = atTick;
                        }
                        else if (type == 0x03)
                        {
                            // Only the last name event of a track is kept. It is not added to
                            // messages and leaves lastTick alone.
                            name = Encoding.UTF8.GetString(d, p, len);
                        }
                        // Moves past the data of every meta event, whether handled or not.
                        p += len;
                        continue;
                    }
                    if (b == 0xF0 || b == 0xF7)
                    {
                        // Steps over the status byte; the VLQ length and then that many data bytes
                        // follow.
                        p++;
                        p += (int)ReadVlq(d, ref p);
                        continue;
                    }
                    // Running status: a data byte repeats the last status.
                    if ((b & 0x80) != 0)
                    {
                        // The high nibble is the message kind and the low nibble the channel.
                        status = b;
                        p++;
                    }
                    int kind = status & 0xF0;
                    if (kind == 0x80 || kind == 0x90)
                    {
                        byte key = d[p], velocity = d[p + 1];
                        p += 2;
                        // Joins channel and key into one id: channel 2, key 60 gives 0x23C.
                        int id = (status & 0x0F) << 8 | key;
                        // Only a note-on with a nonzero velocity starts a note; a note-off, or a
                        // velocity-0 note-on, falls to the branch below.
                        if (kind == 0x90 && velocity > 0)
                        {
                            NoteOnEvent note = new NoteOnEvent(delta, (byte)(status & 0x0F), key, velocity);
                            messages.Add(note);
                            lastTick = atTick;
                            if (!open.ContainsKey(id))
                            {
                                open[id] = new Queue<int>();
                            }
                            // notes.Count is the index the new note is about to take.
                            open[id].Enqueue(notes.Count);
                            notes.Add((note, atTick, atTick));
                        }
                        else if (open.ContainsKey(id) && open[id].Count > 0)
                        {
                            int index = open[id].Dequeue();
                            notes[index] = (notes[index].note, notes[index].on, atTick);
                        }
                    }
                    else
                    {
                        // Program change and channel pressure carry one data byte; the other
                        // channel messages carry two.
                        p += kind == 0xC0 || kind == 0xD0 ? 1 : 2;
                    }
                }
                // Resyncs to the chunk end, whatever the parsed events consumed.
                p = end;
                // TotalTicks is the tick of the last event in the chunk, normally End of Track.
                tracks.Add(new MidiTrack(messages, atTick, name));
            }

            // OrderBy is stable, so tempos at the same tick keep reading order, and the later one
            // wins in TicksToSeconds.
            tempos = tempos.OrderBy(x => x.Key).ToList();
            foreach (var n in notes)
            {
                // atTime is in seconds, Length is in ticks, and Duration is the difference of the
                // two times in seconds.
                n.note.atTime = (float)TicksToSeconds(n.on, tempos, ticksPerQn);
                n.note.Length = (uint)(n.off - n.on);
                n.note.Duration = TicksToSeconds(n.off, tempos, ticksPerQn) - n.note.atTime;
            }
            return new MidiFile((MidiFormat)format, tracks, ticksPerQn);
        }

        /// <summary>
        /// Sums the seconds of each tempo segment up to the given tick, using 500000 microseconds
        /// per quarter note before the first change. Example: 480 ticks per quarter, a change to
        /// 250000 at tick 960, asked for tick 1440: 960 × 0.5 / 480 = 1.0 s, plus 480 × 0.25 / 480
        /// = 0.25 s, total 1.25 s.
        /// </summary>
        private static double TicksToSeconds(long ticks, List<KeyValuePair<long, uint>> tempos, ushort ticksPerQn)
        {
            double seconds = 0;
            long fromTick = 0;
            uint us = 500000;
            foreach (var tempo in tempos)
            {
                // The list is sorted, so later entries are also past the tick. A tempo at exactly
                // this tick affects only later ticks.
                if (tempo.Key >= ticks)
                {
                    break;
                }
                seconds += (tempo.Key - fromTick) * (double)us / 1e6 / ticksPerQn;
                fromTick = tempo.Key;
                us = tempo.Value;
            }
            return seconds + (ticks - fromTick) * (double)us / 1e6 / ticksPerQn;
        }

        /// <summary>
        /// Reads at a fixed offset without moving the caller's position; used for the header
        /// length.
        /// </summary>
        private static uint ReadBig(byte[] d, int p, int bytes)
        {
            return ReadBig(d, ref p, bytes);
        }

        /// <summary>
        /// Big-endian read that advances p: bytes 00 06 give 6.
        /// </summary>
        private static uint ReadBig(byte[] d, ref int p, int bytes)
        {
            uint value = 0;
            for (int i = 0; i < bytes; i++)
            {
                value = value << 8 | d[p++];
            }
            return value;
        }

        /// <summary>
        /// Seven bits per byte, most significant group first, continuing while the high bit is set:
        /// bytes 81 00 give 128.
        /// </summary>
        private static uint ReadVlq(byte[] d, ref int p)
        {
            uint value = 0;
            byte b;
            do
            {
                b = d[p++];
                value = value << 7 | (uint)(b & 0x7F);
            } while ((b & 0x80) != 0);
            return value;
        }
    }
}
