/*
 * Converts between NoteData lists and MIDI tracks, and reduces a track to timing statistics.
 * ConvertToNoteDatas turns per-key time lists into a sorted, thinned NoteData list.
 * NoteDataToMidiTrack turns that list into note-on events with tick deltas, and NoteDataToFileMidi
 * adds a tempo track and writes a multi-track file. MidiToNoteData reads a track back as one
 * NoteData per distinct event time. MidiAnalysis builds a tab-separated row of counts, using
 * GetNoteChains to find runs of closely spaced notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.IO;
using BraveRix.Electric.MidiCS;
using BraveRix.Electric.MidiCS.Events;

namespace BraveRix.Electric
{
    public class MidiUtils
    {
        /// <summary>
        /// Writes a tempo track, holding the tempo and time signature at time zero, followed by the
        /// note track from NoteDataToMidiTrack. The same _ticksPerQn is used as the file's division
        /// and for the note deltas, so the ticks and the file agree. isDone is passed through to
        /// MidiFileWriter.WriteSMF. On any exception, isDone is invoked with false, the exception
        /// is logged and then rethrown.
        /// </summary>
        public static void NoteDataToFileMidi(System.Action<bool> isDone, string pathFile, List<NoteData> noteDatas, ushort _ticksPerQn = 480, uint _microsPerQn = 500000)
        {
            try
            {
                // Khởi tạo danh sách track
                List<MidiTrack> tracks = new List<MidiTrack>();

                // Khởi tạo track tempo
                MidiTrack trackTempo = new MidiTrack(new List<IMidiMessage>(), 1, "Created_By_BradaVex");

                // new time event
                TempoEvent tempoEvent = new TempoEvent(0, _microsPerQn);
                trackTempo.Messages.Add(tempoEvent);

                TimeSignature timeSignature = new TimeSignature(0, 0x0, 0x0, 0x1, 0x1);
                trackTempo.Messages.Add(timeSignature);

                tracks.Add(trackTempo);

                MidiTrack trackMusic = NoteDataToMidiTrack(noteDatas, _ticksPerQn, _microsPerQn);

                tracks.Add(trackMusic);

                // FileMode.Create replaces an existing file, and the using block closes the stream
                // even if WriteSMF throws.
                using (FileStream fs = File.Open(pathFile, FileMode.Create))
                {
                    MidiFileWriter.WriteSMF(new MidiFile(MidiFormat.MultiTrack, tracks, _ticksPerQn), fs, isDone);
                }
            }
            catch (Exception ex)
            {
                isDone?.Invoke(false);
                Debug.LogException(ex);
                throw;
            }
        }

        /// <summary>
        /// Flattens timeNotes, where index i holds the times for key 100 + i, sorts by time, and
        /// keeps a note only if it is at least minDelta after the last kept note. With minDelta
        /// 0.1, times 0.0, 0.05 and 0.12 keep 0.0 and 0.12, because 0.12 is measured against 0.0
        /// and not against the dropped 0.05. OrderBy is stable, so at equal times the lowest key
        /// comes first and the rest are dropped.
        /// </summary>
        public static List<NoteData> ConvertToNoteDatas(List<float>[] timeNotes, float minDelta = 0.1f)
        {
            List<NoteData> noteDatas = new List<NoteData>();

            for (int i = 0; i < timeNotes.Length; i++)
            {
                for (int j = 0; j < timeNotes[i].Count; j++)
                {
                    NoteData noteData = new NoteData();
                    noteData.atTime = timeNotes[i][j];
                    noteData.noteKey = 100 + i;
                    noteDatas.Add(noteData);
                }
            }

            noteDatas = noteDatas.OrderBy(x => x.atTime).ToList();
            // Remove note too near.
            List<NoteData> noteDatasGot = new List<NoteData>();
            for (int i = 0; i < noteDatas.Count; i++)
            {
                if (i == 0)
                {
                    noteDatasGot.Add(noteDatas[i]);
                    continue;
                }
                else
                {
                    NoteData lastNote = noteDatasGot.LastOrDefault();
                    if (lastNote != null && noteDatas[i].atTime - lastNote.atTime >= minDelta)
                    {
                        noteDatasGot.Add(noteDatas[i]);
                    }
                }
            }
            return noteDatasGot;
        }

        /// <summary>
        /// Events are emitted in list order and each delta is taken from the previous element, so
        /// the list should already be sorted by atTime.
        /// </summary>
        public static MidiTrack NoteDataToMidiTrack(List<NoteData> noteDatas, ushort _ticksPerQn = 480, uint _microsPerQn = 500000)
        {
            // Init the track
            MidiTrack track = new MidiTrack(new List<IMidiMessage>(), 1, "BraveRix");

            // Add note events
            for (int i = 0; i < noteDatas.Count; i++)
            {
                // The gap in seconds times 1e6 gives microseconds; dividing by _microsPerQn gives
                // quarter notes; multiplying by _ticksPerQn gives ticks. With the defaults, a 0.5
                // s gap is 0.5e6 / 500000 × 480 = 480 ticks, and the uint cast drops any fraction.
                NoteOnEvent noteOnEvent = new NoteOnEvent(atTime: (uint)((i != 0 ? noteDatas[i].atTime - noteDatas[i - 1].atTime : noteDatas[i].atTime) * 1e6 / _microsPerQn * _ticksPerQn), chn: 0, dat2: 100, len: 1);
                noteOnEvent.Key = (byte)noteDatas[i].noteKey;

                track.Messages.Add(noteOnEvent);
            }

            return track;
        }

        /// <summary>
        /// 60 / bpm is the length of a quarter note in seconds and ticks / ticksPerQn is the number
        /// of quarter notes. For example, 960 ticks at 120 bpm and 480 per quarter give 0.5 × 2 = 1
        /// second.
        /// </summary>
        public static float TicksToSeconds(float ticks, float bpm, float ticksPerQn, int grid = 4)
        {
            return (60 / bpm) * (ticks / ticksPerQn);
        }

        /// <summary>
        /// Groups the track's note-on events by atTime and emits one NoteData per group. It takes
        /// the key and duration from the group's first note and sets numOfNotesAppear to the group
        /// size. The stable sort moves keys found in specialNotes to the front, so a special key
        /// represents the group when one is present. On any exception, the error is logged and the
        /// notes gathered so far are returned.
        /// </summary>
        public static List<NoteData> MidiToNoteData(BraveRix.Electric.MidiCS.MidiTrack midi, params float[] specialNotes)
        {
            List<NoteData> dataNotes = new List<NoteData>();
            try
            {
                // Khởi tạo một dictionary để lưu trữ các note được lặp lại liên tục với cùng giá trị key và thời gian kích hoạt
                Dictionary<float, List<NoteOnEvent>> noteDictionary = midi.Messages
                    .Where(x => x is NoteOnEvent)
                    .GroupBy(x => (x as NoteOnEvent).atTime, x => x as NoteOnEvent)
                    .Select(group => new
                    {
                        atTime = group.Key,
                        notes = group.OrderBy(n => specialNotes.Contains(n.Key) ? 0 : 1).ToList()
                    }).ToDictionary(x => x.atTime, x => x.notes);

                // Duyệt qua từng nhóm note đã tạo
                foreach (float key in noteDictionary.Keys)
                {
                    // Tính toán số lượng note lặp lại liên tục
                    int recurringNoteCount = noteDictionary[key].Count;

                    // Nếu số lượng note lặp lại là lớn hơn 0, thì thêm note và thời gian tương ứng vào danh sách
                    if (recurringNoteCount > 0)
                    {
                        int noteKey = noteDictionary[key][0].Key;
                        float timeToPress = key;
                        var noteDuration = noteDictionary[key][0].Duration;
                        dataNotes.Add(new NoteData
                        {
                            atTime = timeToPress,
                            duration = noteDuration,
                            noteKey = noteKey,
                            numOfNotesAppear = recurringNoteCount
                        });
                    }
                }

                return dataNotes;
            }
            catch (Exception e)
            {
                Debug.LogError("MidiToNoteData: " + e.Message);
                return dataNotes;
            }
        }

        #region Analyzing Midi

        /// <summary>
        /// Event times are grouped, with key 76 preferred as each group's representative, but only
        /// the times are used afterwards. minTimePerNote is 1 / (60 × speed), about 0.0167 at speed
        /// 1. Notes kept at least that far apart feed the twenty slice counts, the chain counts for
        /// at least 3, 5, 9 and 15 notes, and the dividing-note count.
        /// </summary>
        public static string MidiAnalysis(string id, BraveRix.Electric.MidiCS.MidiTrack midi, float speed)
        {

            int specialNoteKey = 76;

            Dictionary<float, NoteOnEvent> noteDictionary = midi.Messages
                                        .Where(x => x is NoteOnEvent)
                                        .GroupBy(x => (x as NoteOnEvent).atTime, x => x as NoteOnEvent)
                                        .Select(group => new
                                        {
                                            atTime = group.Key,
                                            note = group.FirstOrDefault(n => n.Key == specialNoteKey) ?? group.FirstOrDefault()
                                        })
                                         .ToDictionary(x => x.atTime, x => x.note);

            List<double> allStepNotes = new List<double>();

            // Because the reference point starts at zero, the first note must itself lie at least
            // minTimePerNote after time zero to be counted.
            double lastStepNote = 0;
            // 100 seeds the minimum, and the first counted gap, measured from zero, also takes
            // part in it.
            double minStepNote = 100;
            float minTimePerNote = 1f / (60f * speed);
            foreach (float timeKey in noteDictionary.Keys)
            {
                if (allStepNotes.Count > 0)
                    lastStepNote = allStepNotes[allStepNotes.Count - 1];

                float time = noteDictionary[timeKey].atTime;
                double minNoteDelta = (time - lastStepNote) * 1.0f;

                // Notes closer than minTimePerNote to the last counted note are skipped and do not move
                // the reference point.
                if (minNoteDelta < minTimePerNote)
                    continue;

                if (minNoteDelta < minStepNote)
                    minStepNote = minNoteDelta;

                allStepNotes.Add(time);
            }

            // totalTime is the last counted time, or 0 when nothing was counted, and the twenty
            // slices divide the range from 0 to totalTime.
            float totalTime = (float)allStepNotes.LastOrDefault();

            int totalNotes = allStepNotes.Count;

            List<double>[] notesByPercentage = new List<double>[20];

            for (int i = 0; i < 20; i++)
            {
                // Twenty 5% slices of totalTime; a note exactly on a slice edge, including the
                // last note, counts in the slice that ends there.
                List<double> notes = allStepNotes.Where(x => x > (i * 0.05f * totalTime) && x <= ((i + 1) * 0.05f * totalTime)).ToList();
                notesByPercentage[i] = notes;
            }

            // Loại bỏ nhiều tap tap liên tiếp nhau
            float dividingNote = 2.5f;

            List<double> allStaticNotes = new List<double>();
            allStaticNotes.Add(allStepNotes[0]);

            // Lấy ra các node đánh theo phách
            List<List<double>> noteChains = GetNoteChains(allStepNotes, minTimePerNote);

            // availableNotes holds every time from chains of three or more, and the dividing-note
            // test below looks up the previous note in it.
            List<double> availableNotes = new List<double>();
            for (int i = 0; i < noteChains.Count; i++)
            {
                int count = noteChains[i].Count;
                if (count >= 3)
                    availableNotes = availableNotes.Concat(noteChains[i].Take(count)).ToList();
            }

            List<double> dividingNotes = new List<double>();

            for (int i = 1; i < allStepNotes.Count; i++)
            {
                double currentTime = allStepNotes[i];
                double prevTime = allStepNotes[i - 1];
                // Counts notes that follow a pause of at least 2.5 * minTimePerNote after a note
                // belonging to a chain of three or more.
                if (currentTime - prevTime >= minTimePerNote * dividingNote && availableNotes.Contains(prevTime))
                {
                    dividingNotes.Add(currentTime);
                }
            }

            return id + "\t"
                + totalTime + "\t"
                + minStepNote + "\t"
                + string.Join("\t", notesByPercentage.Select(x => x.Count + string.Empty).ToArray()) + "\t"
                + noteChains.Count(x => x.Count >= 3) + "\t"
                + noteChains.Count(x => x.Count >= 5) + "\t"
                + noteChains.Count(x => x.Count >= 9) + "\t"
                + noteChains.Count(x => x.Count >= 15) + "\t"
                + dividingNotes.Count;
        }


        /// <summary>
        /// Splits sorted times into runs where each gap is at most 2 * minTimePerNote. Only runs of two
        /// or more notes are kept. A single-element input returns no chains.
        /// </summary>
        internal static List<List<double>> GetNoteChains(List<double> stepNotesList, float minTimePerNote)
        {
            // stepNotesList must be non-empty, since element 0 seeds the first chain.
            List<double> nextChainNotes = new List<double>();
            nextChainNotes.Add(stepNotesList[0]);
            List<double> chainNotes = nextChainNotes;
            List<List<double>> allChains = new List<List<double>>();
            // With minTimePerNote 1/60 the split limit is about 0.033. Times 1.0, 1.02, 1.03 and
            // 1.2 give the single chain [1.0, 1.02, 1.03], and 1.2 starts a one-note chain that is
            // discarded.
            for (int i = 1; i < stepNotesList.Count; i++)
            {
                double deltaNote = stepNotesList[i] - chainNotes.LastOrDefault();
                if (deltaNote > minTimePerNote * 2)
                {
                    if (chainNotes.Count >= 2)
                    {
                        allChains.Add(chainNotes);
                    }

                    List<double> newChainNotes = new List<double>();
                    newChainNotes.Add(stepNotesList[i]);
                    chainNotes = newChainNotes;
                }
                else
                {
                    chainNotes.Add(stepNotesList[i]);
                }
                // The final chain is added here because no later gap will close it. If the last
                // note opened a new chain, that chain's count is 1, so no chain is added twice.
                if (i == stepNotesList.Count - 1 && chainNotes.Count >= 2)
                {
                    allChains.Add(chainNotes);
                }
            }
            return allChains;
        }

        #endregion
    }

    /// <summary>
    /// Within this file, ConvertToNoteDatas fills atTime and noteKey, MidiToNoteData fills atTime,
    /// noteKey, duration and numOfNotesAppear, and spectrum is never set.
    /// </summary>
    [Serializable]
    public class NoteData
    {
        /// <summary>
        /// Key of the note
        /// </summary>
        public int noteKey;

        /// <summary>
        /// At time
        /// </summary>
        public float atTime;

        /// <summary>
        /// Duration
        /// </summary>
        public double duration;

        /// <summary>
        /// Numbers of times this note recur in current second.
        /// </summary>
        public int numOfNotesAppear;

        /// <summary>
        /// Spectrum of staff.
        /// </summary>
        public float spectrum;
    }
}
