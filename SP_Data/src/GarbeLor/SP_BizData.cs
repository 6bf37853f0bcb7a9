/*
 * Declares two two-valued enums; the first sets its values explicitly.
 */
namespace GarbeLor
{
    #region Enumeracje
    public enum enRozwiniecieBoczne
    {
        Wewn = 0,
        Zewn = 1
    }
    public enum enUPDown
    {
        Up,
        Down
    }
    #endregion //Enumeracje
}
