// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices, the console's sign-in service, which
// MonoGame does not have. It is not a rebuild: each of the four pads has a signed-in local profile
// that is not a guest; the Guide shows from ShowSignIn until the next frame's component update.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }

        /// <summary>Closes the sign-in pane in the frame after the one that opened it.</summary>
        public override void Update(GameTime gameTime)
        {
            if (Guide.paneFrames > 0) Guide.paneFrames--;
        }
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
        internal static int paneFrames;
        public static bool IsVisible { get { return paneFrames > 0; } }

        /// <summary>Opens the sign-in pane, which signs the pads' profiles back in at once and stays
        /// visible until the GamerServicesComponent update of the next frame.</summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly) { Gamer.SignedInGamers.SignInAll(); paneFrames = 2; }
    }
}
