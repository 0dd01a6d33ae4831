/*
 * Plain data holder of public fields: a float position, byte settings, a voice file with address
 * and length, and prefix details.
 */
using System;

namespace SELVOMEX
{
    class TVoiceMsg
    {
        public TVoiceMsg() { }

        public float lat;
        public float lon;
        public byte radius;
        public byte dir;
        public string voice_file;
        public UInt32 addr;
        public UInt32 len;

        public byte prefix_id;
        public string prefix_file;
        public byte route_mask;
    }
}
