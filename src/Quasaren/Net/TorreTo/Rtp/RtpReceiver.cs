/*
 * Collects RTP participants and turns the raw buffers they deliver into parsed packets for
 * subscribers. Adding a participant starts its receive loop with two private handlers. One handler
 * wraps RTP data in an RtpPacket, the other parses RTCP data into an RtpCompoundPacket, and each
 * passes its result to the matching public delegate. Every read or change of the participant list
 * locks the same object, and both disposal and finalization stop the participants still in the
 * list.
 */
using Quasaren.Common.Base;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Quasaren.Net.TorreTo.Rtp
{
    public class RtpReceiver : IDisposable
    {

        public RtpCallbacks.AddRTCPPacketDelegate AddRTCPPacket;
        public RtpCallbacks.AddRTPPacketDelegate AddRTPPacket;
        /// <summary>
        /// Used only as the target of lock statements, which take a monitor on this object rather
        /// than waiting on the Mutex itself.
        /// </summary>
        private Mutex mutex;

        private List<RtpParticipant> participants;

        public RtpReceiver()
        {
            mutex = new Mutex();
            participants = new List<RtpParticipant>();
            AddRTPPacket = null;
            AddRTCPPacket = null;
        }

        /// <summary>
        /// Stops each participant before the base dispose path runs; any exception from StopReceive
        /// is swallowed so it does not leave the finalizer.
        /// </summary>
        ~RtpReceiver()
        {
            lock (mutex)
            {
                try
                {
                    if (participants != null)
                    {
                        foreach (var participant in participants)
                        {
                            participant.StopReceive();
                        }

                        if (participants as IDisposable != null)
                        {
                            (participants as IDisposable).Dispose();
                        }
                    }
                }
                catch
                {

                }
            }

            Dispose(false);
        }

        /// <summary>
        /// The participant is added before receiving starts; if StartReceive throws, the exception
        /// is swallowed and the participant stays in the list.
        /// </summary>
        public virtual void AddParticipant(RtpParticipant participant)
        {

            lock (mutex)
            {
                try
                {
                    participants.Add(participant);
                    participant.StartReceive(RTPParticipantReceivedData, RTCPParticipantReceivedData);
                }
                catch
                {
                }
            }
        }

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (mutex)
                {
                    try
                    {
                        foreach (var participant in participants)
                        {
                            participant.StopReceive();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Matches by SSRC rather than by reference, so a different object with the same SSRC
        /// removes the stored one; only the first match is stopped and removed.
        /// </summary>
        public virtual bool RemoveParticipant(RtpParticipant participant)
        {
            bool result = false;
            lock (mutex)
            {
                try
                {
                    foreach (var p in participants)
                    {
                        if (participant.SSRC != p.SSRC)
                        {
                            continue;
                        }

                        p.StopReceive();
                        result = participants.Remove(p);
                        // Leaving the loop right after Remove stops enumeration of a list that has
                        // just changed, which would otherwise throw.
                        break;
                    }
                }
                catch
                {
                }
            }

            return result;
        }

        private void RTCPParticipantReceivedData(byte[] rawBuffer)
        {
            if (AddRTCPPacket == null)
            {
                return;
            }

            var rtcpPacket = new RtcpCompoundPacket();
            uint parseOffset = 0;
            var packets = rtcpPacket.ParseData(rawBuffer, ref parseOffset);
            
            AddRTCPPacket(rtcpPacket);
        }

        private void RTPParticipantReceivedData(byte[] rawBuffer)
        {
            if (AddRTPPacket == null)
            {
                return;
            }

            var rxPacket = new RtpPacket(rawBuffer);
            // Subscribers get both the parsed packet and the raw buffer it was built from.
            AddRTPPacket(rxPacket, rawBuffer);
        }
    }
}
