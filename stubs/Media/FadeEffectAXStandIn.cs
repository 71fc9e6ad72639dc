// Stand-in for the GrabberLib FadeEffectAX COM player (audio files in sequence with fade-in and
// fade-out). There is no sound device, so each queued piece runs through ffmpeg in real time into
// the null output; the events come between pieces (FireNext) and at the end (FireStop).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using MediaStandIns;

namespace GrabberLib
{
    public class FadeEffectAXStandIn : FadeEffectAX
    {
        private class Piece
        {
            public string FileName;
            public ushort StartTime, Duration, FadeInTime, FadeInLevel, FadeOutTime, FadeOutLevel;
        }

        private readonly object m_lock = new object();
        private readonly List<Piece> m_pieces = new List<Piece>();
        // Raised by every Play, Stop and ClearAll; a playback thread whose number is outdated
        // raises no more events.
        private int m_nGeneration;
        private bool m_bPlaying;
        private Process m_process;

        public event _IFadeEffectAXEvents_FireStopEventHandler FireStop;
        public event _IFadeEffectAXEvents_FireNextEventHandler FireNext;

        /// <summary>
        /// Queues a piece; times in seconds (duration 0 = the whole file), levels in percent: the
        /// fade-in starts at its level, the fade-out ends at its level.
        /// </summary>
        public void AddContent(string sFName, ushort dwStartTime, ushort dwDuration, ushort dwFadeInTime,
            ushort dwFadeInLevel, ushort dwFadeOutTime, ushort dwFadeOutLevel)
        {
            Piece piece = new Piece();
            piece.FileName = sFName;
            piece.StartTime = dwStartTime;
            piece.Duration = dwDuration;
            piece.FadeInTime = dwFadeInTime;
            piece.FadeInLevel = dwFadeInLevel;
            piece.FadeOutTime = dwFadeOutTime;
            piece.FadeOutLevel = dwFadeOutLevel;
            lock (m_lock)
            {
                m_pieces.Add(piece);
            }
        }

        public string GetFileName(ushort nIndex)
        {
            return GetPiece(nIndex).FileName;
        }

        public ushort GetDuration(ushort nIndex)
        {
            return GetPiece(nIndex).Duration;
        }

        public ushort GetFadeInTime(ushort nIndex)
        {
            return GetPiece(nIndex).FadeInTime;
        }

        public ushort GetFadeInLevel(ushort nIndex)
        {
            return GetPiece(nIndex).FadeInLevel;
        }

        public ushort GetFadeOutTime(ushort nIndex)
        {
            return GetPiece(nIndex).FadeOutTime;
        }

        public ushort GetFadeOutLevel(ushort nIndex)
        {
            return GetPiece(nIndex).FadeOutLevel;
        }

        public ushort GetSize()
        {
            lock (m_lock)
            {
                return (ushort)m_pieces.Count;
            }
        }

        /// <summary>
        /// Plays the queue from its start on a background thread.
        /// </summary>
        public void Play()
        {
            int generation;
            Piece[] pieces;
            lock (m_lock)
            {
                Halt();
                m_bPlaying = true;
                generation = m_nGeneration;
                pieces = m_pieces.ToArray();
            }
            // Events are delivered on the thread that called Play when it is a UI thread, so the
            // check for an outdated playback and the handler run together there.
            SynchronizationContext context = SynchronizationContext.Current;
            Thread thread = new Thread(delegate() { PlayPieces(pieces, generation, context); });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            bool wasPlaying;
            lock (m_lock)
            {
                wasPlaying = m_bPlaying;
                Halt();
            }
            if (wasPlaying && FireStop != null)
            {
                FireStop();
            }
        }

        /// <summary>
        /// Stops without raising an event and empties the queue.
        /// </summary>
        public void ClearAll()
        {
            lock (m_lock)
            {
                Halt();
                m_pieces.Clear();
            }
        }

        public bool IsPlayed()
        {
            return m_bPlaying;
        }

        public bool isStopped()
        {
            return !m_bPlaying;
        }

        private Piece GetPiece(ushort nIndex)
        {
            lock (m_lock)
            {
                return m_pieces[nIndex];
            }
        }

        /// <summary>
        /// Ends the running playback; called with m_lock held.
        /// </summary>
        private void Halt()
        {
            m_nGeneration++;
            m_bPlaying = false;
            if (m_process != null)
            {
                try
                {
                    m_process.Kill();
                }
                catch (InvalidOperationException)
                {
                    // already ended
                }
                m_process = null;
            }
        }

        private void PlayPieces(Piece[] pieces, int generation, SynchronizationContext context)
        {
            for (int i = 0; i < pieces.Length; i++)
            {
                if (i > 0)
                {
                    Raise(generation, context, false);
                }
                Process process;
                lock (m_lock)
                {
                    if (generation != m_nGeneration)
                    {
                        return;
                    }
                    process = MediaTools.Start("ffmpeg", BuildArguments(pieces[i]), false);
                    m_process = process;
                }
                process.WaitForExit();
                lock (m_lock)
                {
                    if (m_process == process)
                    {
                        m_process = null;
                    }
                }
                process.Dispose();
            }
            Raise(generation, context, true);
        }

        private void Raise(int generation, SynchronizationContext context, bool stop)
        {
            SendOrPostCallback raise = delegate
            {
                lock (m_lock)
                {
                    if (generation != m_nGeneration)
                    {
                        return;
                    }
                    if (stop)
                    {
                        m_bPlaying = false;
                    }
                }
                if (stop && FireStop != null)
                {
                    FireStop();
                }
                else if (!stop && FireNext != null)
                {
                    FireNext();
                }
            };
            if (context != null)
            {
                context.Send(raise, null);
            }
            else
            {
                raise(null);
            }
        }

        /// <summary>
        /// ffmpeg decodes the piece at real-time speed (-re) into the null output; the fades are
        /// one volume expression over the piece's time t.
        /// </summary>
        private static string BuildArguments(Piece piece)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            string file = MediaTools.NativePath(piece.FileName);
            string arguments = "-v error -nostdin -re";
            if (piece.StartTime > 0)
            {
                arguments += " -ss " + piece.StartTime;
            }
            double length = piece.Duration;
            if (piece.Duration > 0)
            {
                arguments += " -t " + piece.Duration;
            }
            else if (piece.FadeOutTime > 0)
            {
                try
                {
                    DexterLib.MediaDet detector = new DexterLib.MediaDet();
                    detector.Filename = piece.FileName;
                    length = detector.StreamLength - piece.StartTime;
                }
                catch (Exception)
                {
                    // no length, no fade-out; ffmpeg reports the broken file itself
                }
            }
            arguments += " -i " + MediaTools.Quote(file) + " -vn";

            List<string> gains = new List<string>();
            if (piece.FadeInTime > 0)
            {
                double level = piece.FadeInLevel / 100.0;
                gains.Add(string.Format(ci, "if(lt(t,{0}),{1}+(1-{1})*t/{0},1)", piece.FadeInTime, level));
            }
            if (piece.FadeOutTime > 0 && length > 0)
            {
                double level = piece.FadeOutLevel / 100.0;
                gains.Add(string.Format(ci, "if(gt(t,{0}-{1}),{2}+(1-{2})*({0}-t)/{1},1)", length, piece.FadeOutTime, level));
            }
            if (gains.Count > 0)
            {
                string gain = gains.Count == 1 ? gains[0] : "min(" + gains[0] + "," + gains[1] + ")";
                arguments += " -af \"volume=eval=frame:volume='" + gain + "'\"";
            }
            return arguments + " -f null -";
        }
    }
}
