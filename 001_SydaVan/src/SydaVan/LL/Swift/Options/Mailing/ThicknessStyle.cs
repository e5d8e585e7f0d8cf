using System;

namespace SydaVan.LL.Swift.Options.Mailing
{
    /// <summary>
    /// Fixed means every piece has the same thickness.
    /// </summary>
    [Serializable()]
    public enum ThicknessStyle  // previously known as THKstyle
    {
        Fixed = 0,
        Mixed = 1,
    }
}
