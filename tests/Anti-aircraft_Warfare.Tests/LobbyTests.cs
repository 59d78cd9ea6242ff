/*
 * Drives the title screen, sign-in and lobby menu of Game1 through Play, then checks the printed
 * screens, Output and saved data. The Guide stub answers sign-in and message boxes at once and
 * prints them to Output, which the tests read back. Trial mode is on unless a Play is built paid,
 * and each Run begins a fresh game, so every menu walk starts from NEW GAME.
 */
using System.IO;
using Xunit;

namespace Anti_aircraft_Warfare.Tests
{
    public class LobbyTests
    {
        [Fact]
        public void StartSignsInThenOpensTheLobbyWithNewGameHighlighted()
        {
            using (Play play = new Play())
            {
                play.Run("Start", "Start");

                Assert.Contains("text \"Press Start to begin...\" Blue", play.Screens[0]);
                Assert.Contains("Guide: Player1 signed in on PlayerIndex.One with a local profile", play.Output.ToString());
                Assert.Contains("text \"NEW GAME\" Red", play.Screen);
                Assert.Contains("text \"BUY NOW\" Gold", play.Screen);
            }
        }

        [Fact]
        public void DPadAndArrowKeysMoveTheHighlightRoundTheMenu()
        {
            using (Play play = new Play())
            {
                play.Run(Play.ToLobby,
                    "DPadDown", "20", "DPadDown", "20", "Keys.Down", "20", "DPadDown", "20", "DPadDown", "20",
                    "DPadUp", "20", "Keys.Up", "20");

                // Highlighted lists red strings screen by screen; down from EXIT wraps to NEW GAME
                // and up from NEW GAME wraps to EXIT, and Keys.Down and Keys.Up move like the
                // DPad.
                Assert.Equal(new[] { "NEW GAME", "BUY NOW", "HOW TO PLAY", "OTHER GAMES", "EXIT", "NEW GAME", "EXIT", "OTHER GAMES" },
                    play.Highlighted);
            }
        }

        [Fact]
        public void HowToPlayAndOtherGamesOpenWithAAndCloseWithB()
        {
            using (Play play = new Play())
            {
                play.Run(Play.ToLobby, "DPadDown", "20", "DPadDown", "20", "A");
                Assert.Contains("text \"Press B to go back...: \" Green", play.Screen);

                // A fresh game again, so three downs reach OTHER GAMES.
                play.Run(Play.ToLobby, "DPadDown", "20", "DPadDown", "20", "DPadDown", "20", "A");
                Assert.Contains("sprite Textures/Promociongames", play.Screen);
                Assert.Contains("text \"Press B to go Back...\" Aquamarine", play.Screen);

                play.Run(Play.ToLobby, "DPadDown", "20", "DPadDown", "20", "A", "B");
                Assert.Contains("text \"NEW GAME\" Red", play.Screen);
            }
        }

        [Fact]
        public void HighScoreShowsTheSavedScoreWhenPaid()
        {
            using (Play play = new Play(paid: true))
            {
                // Current directory is Folder during Run, so this is the container the storage
                // stub opens for the game.
                string container = Directory.CreateDirectory(Path.Combine(play.Folder, "SavedGames", "AA-Warfare")).FullName;
                using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(container, "GameData.sav"))))
                {
                    // Two 32-bit integers, score then level, which the lobby must show as
                    // HIGHSCORE:4200 and LEVEL:3.
                    writer.Write(4200);
                    writer.Write(3);
                }

                play.Run(Play.ToLobby, "DPadDown", "20", "A", () =>
                {
                    Assert.Contains("text \"HIGHSCORE:4200\"", play.Screen);
                    Assert.Contains("text \"LEVEL:3\"", play.Screen);
                }, "B");

                // The paid lobby names its second entry HIGH SCORE, where the trial's reads BUY
                // NOW.
                Assert.Contains("text \"HIGH SCORE\" Gold", play.Screen);
            }
        }

        [Fact]
        public void BuyNowInTheTrialAsksForALiveProfileAndBuysNothing()
        {
            using (Play play = new Play())
            {
                // Trial is the default, and the stub's SignedInGamer never reports Live, so BUY
                // NOW only gets the message box.
                play.Run(Play.ToLobby, "DPadDown", "20", "A");

                Assert.Contains("Guide: message box \"AA-Warfare\": You must sign In with a live profile that is allowed to purchase content [Ok]",
                    play.Output.ToString());
                Assert.DoesNotContain("marketplace", play.Output.ToString());
                Assert.Contains("text \"BUY NOW\" Red", play.Screen);
            }
        }

        [Fact]
        public void ExitEndsTheGame()
        {
            using (Play play = new Play())
            {
                play.Run(Play.ToLobby, "DPadUp", "A", "Start");

                Assert.Contains("text \"EXIT\" Red", play.Screen);
                // ToLobby's three steps plus three give six; one left means the game stopped
                // reading with the last "Start" unread.
                Assert.Equal(1, play.Input.Left);
            }
        }

        [Fact]
        public void GuardaJuegoSavesWhatAbreJuegoReadsBack()
        {
            using (Play play = new Play())
            {
                // As the last step, this runs when the game asks for a line after "40", and that
                // read then gets null.
                play.Run(Play.ToLobby, () =>
                {
                    play.Set("highscore1", 4200);
                    play.Set("highlevel1", 3);
                    play.Game.GuardaJuego();
                    // Zeroed so the values checked below can only come back from the file.
                    play.Set("highscore1", 0);
                    play.Set("highlevel1", 0);
                    play.Game.AbreJuego();
                });

                Assert.Equal(4200, play.Get<int>("highscore1"));
                Assert.Equal(3, play.Get<int>("highlevel1"));
            }
        }
    }
}
