// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices, the console's sign-in service, which
// MonoGame does not have. It is not a rebuild: each of the four pads has a signed-in local profile
// that is not a guest, and the Guide never shows.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public class SignedInGamer
    {
        public PlayerIndex PlayerIndex { get; private set; }
        public bool IsGuest { get { return false; } }
        public static event EventHandler<SignedOutEventArgs> SignedOut;

        internal SignedInGamer(PlayerIndex index) { PlayerIndex = index; }

        /// <summary>Signs the profile of a pad out and raises SignedOut, as the Guide does when a player signs out.</summary>
        public static void SignOut(PlayerIndex index)
        {
            SignedInGamer gamer = Gamer.SignedInGamers[index];
            if (gamer == null) return;
            Gamer.SignedInGamers.profiles[(int)index] = null;
            if (SignedOut != null) SignedOut(null, new SignedOutEventArgs(gamer));
        }
    }

    public class SignedOutEventArgs : EventArgs
    {
        public SignedInGamer Gamer { get; private set; }
        public SignedOutEventArgs(SignedInGamer gamer) { Gamer = gamer; }
    }

    public class SignedInGamerCollection
    {
        internal readonly SignedInGamer[] profiles = new SignedInGamer[4];
        internal SignedInGamerCollection() { SignInAll(); }
        internal void SignInAll()
        {
            for (int i = 0; i < 4; i++)
                if (profiles[i] == null) profiles[i] = new SignedInGamer((PlayerIndex)i);
        }
        public SignedInGamer this[PlayerIndex index] { get { return profiles[(int)index]; } }
    }

    public static class Gamer
    {
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }

    public static class Guide
    {
        public static bool IsVisible { get { return false; } }

        /// <summary>Signs the pads' profiles back in at once; no pane is shown.</summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly) { Gamer.SignedInGamers.SignInAll(); }
    }
}
