/*
 * Starts levels through Play, sets Game1's fields between input lines, and checks the screens the
 * game prints. Each Run builds a new Game1, so health, lives and fields start over, while
 * Play.Folder and the save file in it outlast the run. Fields are reached by name through
 * reflection, so a renamed field fails at run time, not at compile time.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Xunit;

namespace Anti_aircraft_Warfare.Tests
{
    public class LevelTests
    {
        [Fact]
        public void NewGameLoadsThenAStartsTheFirstLevel()
        {
            using (Play play = new Play())
            {
                // Asserting between lines pins the order: the prompt is absent after the "700"
                // line and present after "100" more.
                play.Run(Play.ToLobby, "A", () => Assert.Contains("text \"L\" Blue", play.Screen),
                    "700", () => Assert.DoesNotContain("Press A to begin...", play.Screen),
                    "100", () => Assert.Contains("text \"G...\" Blue", play.Screen),
                    () => Assert.Contains("text \"Press A to begin...\" Red", play.Screen), "A");

                Assert.Contains("model Models/dome at (0, 110, 0)", play.Screen);
                Assert.Contains("text \"LIVES: 3\"", play.Screen);
                Assert.Contains("text \"HEALTH: 100\"", play.Screen);
                Assert.Contains("text \"LEVEL: 1\"", play.Screen);
                Assert.Contains("text \"SCORE: 0\"", play.Screen);
                Assert.Contains("text \"TIME: 2:59\"", play.Screen);
            }
        }

        [Theory]
        [InlineData("A")]
        [InlineData("Keys.A")]
        public void AOrKeysAStartsTheFirstLevelAndSavesTheHighScoreForTheNextStart(string button)
        {
            // Kept outside the first Play so the second can open the same save folder.
            string folder;
            using (Play play = new Play())
            {
                folder = play.Folder;
                play.Run(Play.ToLobby, "A", "800", () => play.Set("Score", 700), "1", button);
                Assert.Contains("text \"SCORE: 700\"", play.Screen);
                Assert.Contains("text \"LEVEL: 1\"", play.Screen);
            }
            // Paid clears Guide.IsTrialMode; in the paid lobby the second entry is HIGH SCORE,
            // which DPadDown then A opens.
            using (Play play = new Play(paid: true, folder: folder))
            {
                play.Run(Play.ToLobby, "DPadDown", "20", "A");
                Assert.Contains("text \"HIGHSCORE:700\"", play.Screen);
            }
        }

        [Fact]
        public void ASaveThatFailsIsToldAndTheLevelGoesOn()
        {
            using (Play play = new Play())
            {
                // The storage stub opens SavedGames/AA-Warfare under the current directory, which
                // Run sets to Folder, so a folder named GameData.sav there makes writing that file
                // fail.
                Directory.CreateDirectory(Path.Combine(play.Folder, "SavedGames", "AA-Warfare", "GameData.sav"));
                play.Run(Play.ToLevel, "10");

                Assert.Contains("Guide: message box \"AA-Warfare\": An error was encountered while writing", play.Output.ToString());
                Assert.Contains("text \"TIME: 2:59\"", play.Screen);
            }
        }

        [Fact]
        public void BombsFallOnceAFrameAndOneOnTheGunTakesHealthAndAtZeroALife()
        {
            using (Play play = new Play())
            {
                string[] groups = { "enemybombShips", "enemybombShips1", "enemybombShips2", "enemybombShips3" };
                play.Run(Play.ToLevel, () =>
                {
                    play.Set("tiempobombardeo", TimeSpan.FromSeconds(10));
                    foreach (string group in groups)
                        play.DropBomb(group, new Vector3(0, 10000, -10000));
                }, "1");
                // DropBomb put each bomb at y 10000 with velocity -10, so one "1" line leaves
                // every group's bomb at 9990.
                foreach (string group in groups)
                    Assert.Equal(9990, play.Get<GameObject[]>(group)[0].position.Y);

                // A new Game1 starts at 100 health, so 75 shows that one bomb on the gun costs 25.
                play.Run(Play.ToLevel, () => play.DropBombOnGun(), "1");
                Assert.Contains("text \"HEALTH: 75\"", play.Screen);

                // Again from 100 health and 3 lives: four bombs at 25 bring health to 0, which
                // costs a life and refills health, giving LIVES: 2 and HEALTH: 100.
                play.Run(Play.ToLevel,
                    () => play.DropBombOnGun(), "1", () => play.DropBombOnGun(), "1",
                    () => play.DropBombOnGun(), "1", () => play.DropBombOnGun(), "1", "2");
                Assert.Contains("text \"LIVES: 2\"", play.Screen);
                Assert.Contains("text \"HEALTH: 100\"", play.Screen);
            }
        }

        [Theory]
        [InlineData("vidas", 1)]
        [InlineData("controlhouse1", 0)]
        [InlineData("timeremain", 0)]
        public void TheLastLifeTheClockOrTheLastHouseEndInTheLobby(string field, int value)
        {
            using (Play play = new Play())
            {
                play.Run(Play.ToLevel, () =>
                {
                    // FieldInfo.SetValue needs a value of the field's type, so timeremain gets a
                    // TimeSpan while the other fields get an int.
                    if (field == "timeremain")
                        play.Set(field, TimeSpan.FromSeconds(value));
                    else
                        play.Set(field, value);
                    // One life and 25 health left, so a single bomb takes the last of both.
                    if (field == "vidas")
                    {
                        play.Set("health", 25);
                        play.DropBombOnGun();
                    }
                }, "3");

                Assert.Contains("text \"NEW GAME\" Red", play.Screen);
            }
        }

        [Fact]
        public void ExplosionsShowParticlesForAWhile()
        {
            using (Play play = new Play())
            {
                play.Run(Play.ToLevel, () =>
                {
                    play.Set("posicionexplosiones", new Vector3(0, 100, -1000));
                    play.Set("controlexplosion", 30);
                }, "30", () => Assert.Contains("sprite Textures/explosion at (640, 384)", play.Screen), "120");

                // After 150 lines in all, no screen line names the explosion texture.
                Assert.DoesNotContain("Textures/explosion", play.Screen);
            }
        }
    }
}
