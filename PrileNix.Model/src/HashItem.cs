/*
 * Holds one hash string recorded against a pack and envelope pair.
 */
using System;

namespace PrileNix.Model
{
    [Serializable]
    public class HashItem
    {
        public int Pack { get; set; }
        public int Envelope { get; set; }
        public string HashValue { get; set; }
    }
}
