namespace RegCsharp
{
    /// <summary>
    /// Block kinds by the numbers that art and gli use.
    /// </summary>
    public enum Type
    {
        D = 3,
        Step = 4,
        Kennlinie = 10,
        Reg = 11,
        Generator = 19,
        Fkl = 22
    }
}
