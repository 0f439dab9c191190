/*
 * Fixed table of 257 entries, each pairing a value omega with a complex re/im value, all zero at
 * construction. Unlike Frequenzgang, it is not marked serializable and its size cannot be chosen.
 */
namespace RegCsharp
{
    public class FrequenzgangOmega
    {
        public struct complexOmega
        {
            public double omega;
            public double re, im;
        };

        public complexOmega[] frequenzgangOmega = new complexOmega[257];

        public FrequenzgangOmega()
        {
            init();
        }

        private void init()
        {
            for (int j = 0; j < 257; j++)
            {
                frequenzgangOmega[j] = new complexOmega();
            }
        }
    }
}
