namespace PelbeFen;

public class LorleRex
{
    /// <summary>
    /// Returns the context given; given none, the current one, made on first need and then kept.
    /// </summary>
    public static LorleRex CurrentOrNew(LorleRex _SM = null)
    {
        if (_SM != null)
            return _SM;
        if (current == null)
            current = new LorleRex();
        return current;
    }

    #region "Member variables"
    private static LorleRex current;

    #endregion

} // class LorleRex
