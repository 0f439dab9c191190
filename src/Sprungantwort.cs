/*
 * Wraps a two-column double array with n+1 rows, or 513 rows from the parameterless constructor.
 */
namespace RegCsharp
{
    public class Sprungantwort
    {
        public double[,] sprungantwort;
        public Sprungantwort(int n)
        {
            sprungantwort = new double[n + 1, 2];
        }
        public Sprungantwort()
        {
            sprungantwort = new double[513,2];
        }

    }
}
