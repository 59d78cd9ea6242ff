// Stand-in for XNA 3.1's gamer services: no Live, no marketplace. Nobody is signed in until
// Guide.ShowSignIn signs in a local profile on player one's pad. The Guide never shows: each
// Begin... call answers through its callback before it returns, and a message box prints its
// text and answers with its first button. The game runs as its unpaid trial.
using System;
using System.Threading;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon { Alert }

    public class GamerServicesComponent : GameComponent
    {
        // A new session of the gamer services: nobody is signed in yet.
        public GamerServicesComponent(Game game)
            : base(game)
        {
            Gamer.SignedInGamers.Clear();
        }
    }

    public abstract class Gamer
    {
        static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers { get { return signedInGamers; } }
    }

    public class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive { get { return false; } }
    }

    public class SignedInGamerCollection
    {
        readonly SignedInGamer[] gamers = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index] { get { return gamers[(int)index]; } }

        internal void SignIn(PlayerIndex index, SignedInGamer gamer)
        {
            gamers[(int)index] = gamer;
        }

        internal void Clear()
        {
            Array.Clear(gamers, 0, gamers.Length);
        }
    }

    internal class GuideResult : IAsyncResult
    {
        internal object Answer;

        public object AsyncState { get; internal set; }
        public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get { return true; } }
    }

    public static class Guide
    {
        public static bool IsVisible { get { return false; } }

        // Unpaid: only the tests' own call may set it otherwise.
        public static bool IsTrialMode { get; internal set; } = true;

        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            Gamer.SignedInGamers.SignIn(PlayerIndex.One, new SignedInGamer());
            Console.WriteLine("Guide: Player1 signed in on PlayerIndex.One with a local profile (not Live)");
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Guide: marketplace shown to PlayerIndex." + player + "; nothing bought");
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Answer(new StorageDevice(), callback, state);
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return (StorageDevice)((GuideResult)result).Answer;
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, string[] buttons, int focusButton,
            MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            Console.WriteLine("Guide: message box \"" + title + "\": " + text + " [" + string.Join("] [", buttons) + "]");
            return Answer((int?)0, callback, state);
        }

        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((GuideResult)result).Answer;
        }

        static IAsyncResult Answer(object answer, AsyncCallback callback, object state)
        {
            GuideResult result = new GuideResult { Answer = answer, AsyncState = state };
            if (callback != null)
                callback(result);
            return result;
        }
    }
}
