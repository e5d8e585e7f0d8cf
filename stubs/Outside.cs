// Stand-ins for small outside libraries that are not served: wyDay's AutomaticUpdater control
// and Kent.Boogaart.HelperTrinity's ExceptionHelper; only the members this code calls.
using System;
using System.ComponentModel;

namespace wyDay.Controls
{
    /// <summary>Stand-in for the updater control: there is never an update to fetch.</summary>
    public class AutomaticUpdater : Component
    {
        /// <summary>Asks for an update; the stand-in has none to offer.</summary>
        public bool CheckForUpdate() { return false; }
    }
}

namespace Kent.Boogaart.HelperTrinity
{
    /// <summary>Stand-in for the exception helper: remembers the type whose exceptions it makes.</summary>
    public class ExceptionHelper
    {
        private readonly Type _forType;
        public ExceptionHelper(Type forType) { _forType = forType; }
    }
}
