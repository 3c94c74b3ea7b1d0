/*
 * Describes the header of a PCM WAVE file as structs: a RIFF chunk, a format chunk holding
 * PCMWAVEFORMAT (which nests WAVEFORMAT), and the data chunk header. The fixed-length attributes
 * hold each four-character chunk id at four bytes.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace WaveRecoPlaySC20
{
    static class Declares
    {
        /// <summary>
        /// The wFormatTag value for uncompressed PCM.
        /// </summary>
        public const int WAVE_FORMAT_PCM = 1;

        public struct PCMWAVEFORMAT
        {
            public WAVEFORMAT wf;
            public short wBitsPerSample;
        }

        /// <summary>
        /// Field order follows the byte order of the file header, so reordering fields changes the
        /// layout.
        /// </summary>
        public struct WAVEFILEHEADER
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            [VBFixedString(4)]
            public string ckidRIFF;
            public int ckSizeRIFF;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            [VBFixedString(4)]
            public string fccType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            [VBFixedString(4)]
            public string ckidFmt;
            public int ckSizeFmt;
            public PCMWAVEFORMAT WaveFmt;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            [VBFixedString(4)]
            public string ckidData;
            public int ckSizeData;
        }

        public struct WAVEFORMAT
        {
            public short wFormatTag;
            public short nChannels;
            public int nSamplesPerSec;
            public int nAvgBytesPerSec;
            /// <summary>
            /// Bytes per sample frame: 2 channels of 16-bit samples give 4.
            /// </summary>
            public short nBlockAlign;
        }
    }
}
