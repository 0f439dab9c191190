/*
 * Serializable holder of complex frequency-response values: an array of re/im pairs with n + 1
 * entries, or 257 by default. Every entry starts at zero.
 */
using System;

namespace RegCsharp
{
    [Serializable]
    public class Frequenzgang
    {
        [Serializable]
        public struct complex
        {
            public double re, im;
        };

        public Frequenzgang.complex[] frequenzgang;

        public Frequenzgang(int n)
        {
            // The array has n + 1 slots so indices 0 through n are valid, and init fills exactly
            // that range.
            frequenzgang = new complex[n + 1];
            init(n);
        }

        public Frequenzgang()
        {
            frequenzgang = new complex[257];
            init(256);
        }

        private void init(int n)
        {
            for (int j = 0; j < n + 1; j++)
            {
                frequenzgang[j] = new complex();
            }
        }
    }
}
