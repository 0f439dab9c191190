namespace RegCsharp
{
    /// <summary>
    /// Summary description for CHMinMax.
    /// </summary>
    public class CHMinMax
    {
        /// <summary>
        /// Index of the line or point being converted; the loaders overwrite it on every iteration.
        /// </summary>
        public int progress;

        public CHMinMax ()
        {
        }

        /// <summary>
        /// Must be called before a new load so progress starts at zero.
        /// </summary>
        public void init()
        {
            progress = 0;
        }
    }
}
