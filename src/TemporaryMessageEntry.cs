/*
 * Holds one short map message of up to MAX_WORDS 16-bit words, together with its map byte and
 * position, in a buffer that Set and CopyFrom refill.
 */
using Common;
using System;

namespace NetworkingCommon
{
    public class TemporaryMessageEntry
    {
        public byte map;
        public Vector2 loc;
        public byte messageLength;
        public short[] message = new short[MAX_WORDS];

        public void Set(byte map, byte messageLength, short[] message, Vector2 loc)
        {
            // A length of 10 passes and 11 throws; with shorter messages, words past messageLength
            // keep earlier contents, so only the first messageLength words are meaningful.
            if (messageLength > MAX_WORDS)
            {
                throw new Exception("Message length larger than MAX_WORDS!");
            }

            this.map = map;

            this.loc = loc;
            this.messageLength = messageLength;
            Array.Copy(message, this.message, messageLength);
        }

        public void CopyFrom(TemporaryMessageEntry from)
        {
            this.map = from.map;
            this.loc = from.loc;
            this.messageLength = from.messageLength;
            // Copies only from.messageLength words into this entry's own array, rather than
            // sharing the source array.
            Array.Copy(from.message, this.message, this.messageLength);
        }

        public const int MAX_WORDS = 10;
    }
}
