/*
 * Plays a named voice sample from a fixed storage folder by calling PlaySound in coredll.dll, and
 * ignores its result.
 */
using System;
using System.Runtime.InteropServices;

namespace Bramevel._0
{
    class Sound
    {
        [DllImport("coredll.dll")]
        static extern Boolean PlaySound(String filename, int module, int flags);

        public static void PlayVoice(string voice)
       { 
           PlaySound("\\My Storage\\Speech samples\\" + voice, 0, 1);
        }
    }
}
