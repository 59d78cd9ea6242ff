/*
 * Drives the game through scripted Play runs that mix input strings, waits and callbacks, then
 * checks the drawn screen text, camera pitch, game fields and guide output. Each test opens its
 * own Play in a using block, and every run begins with Play.ToLevel. TenHits builds a reusable
 * script that puts a plane in the firing line and shoots it ten times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace Anti_aircraft_Warfare.Tests
{
    public class ShootingTests
    {
        /// <summary>
        /// Keeps only the small green dot sprite lines, so comparing two snapshots shows radar
        /// changes while ignoring everything else drawn.
        /// </summary>
        static string Radar(string screen)
        {
            return string.Join("\n", screen.Split('\n').Where(line => line.StartsWith("sprite Textures/greenDotSmall")));
        }

        [Fact]
        public void TheRightThumbstickTurnsTheAimTheMissilesAndTheRadar()
        {
            using (Play play = new Play())
            {
                string radar = null;
                // The callback captures the radar between the turn and the trigger press, and the
                // last assert needs the radar after the shot to differ from that capture.
                play.Run(Play.ToLevel, () => radar = Radar(play.Screen), "30 RightThumbstickRight", "RightTrigger");

                // Single needs exactly one live missile in missiles1, so zero or several fails the
                // test.
                Vector3 missile = play.Get<GameObject[]>("missiles1").Single(m => m.alive).velocity;
                Assert.True(missile.X > 200, "the missile flies to the right: " + missile);
                Assert.NotEqual(radar, Radar(play.Screen));
            }
        }

        [Fact]
        public void InvertedAxisLowersTheAimShortOfStraightDownAndTheAimHoldsWhileControlejeOrThePause()
        {
            using (Play play = new Play())
            {
                // With controlaxis set, Up lowers the aim: after the first 30 Up inputs pitch must
                // be below -20, and 120 more must stop it at -89.
                play.Run(Play.ToLevel, () => play.Camera.controlaxis = 100, "30 RightThumbstickUp",
                    () => Assert.True(play.Camera.PitchDegrees < -20, "pitch " + play.Camera.PitchDegrees), "120 RightThumbstickUp");
                Assert.Equal(-89, play.Camera.PitchDegrees);

                // With controleje set, a 200 wait and Start fall between two bursts of Up input,
                // and pitch must still read 0 afterward.
                play.Run(Play.ToLevel, () => play.Camera.controleje = 200, "30 RightThumbstickUp", "200", "Start", "30 RightThumbstickUp");
                Assert.Equal(0, play.Camera.PitchDegrees);
            }
        }

        [Fact]
        public void AMissileThatMeetsAPlaneShootsItDown()
        {
            using (Play play = new Play())
            {
                // A plane at X 10000 is off the firing line: it and the missile stay, the score is
                // 0 and the bar stays 300 wide.
                play.Run(Play.ToLevel, () => play.PlacePlane(new Vector3(10000, 100, -5000)), "RightTrigger", "10");
                Assert.Contains("model Models/Aviones at (10000, 100, -5000)", play.Screen);
                Assert.Contains("model Models/bullet", play.Screen);
                Assert.Contains("text \"SCORE: 0\"", play.Screen);
                Assert.Contains("sprite Textures/Barra (930, 65) 300x20", play.Screen);

                // At X 0 the plane is hit: both models vanish, the score rises by 100 and the bar
                // drops from 300 to 270.
                play.Run(Play.ToLevel, () => play.PlacePlane(new Vector3(0, 100, -5000)), "RightTrigger", "10");
                Assert.DoesNotContain("model Models/Aviones at (0, 100, -5000)", play.Screen);
                Assert.DoesNotContain("model Models/bullet", play.Screen);
                Assert.Contains("text \"SCORE: 100\"", play.Screen);
                Assert.Contains("sprite Textures/Barra (930, 65) 270x20", play.Screen);
                Assert.True(play.Get<bool>("shoot"));
            }
        }

        /// <summary>
        /// Repeats the hit sequence ten times, which should reach a score of 1000.
        /// </summary>
        static object[] TenHits(Play play)
        {
            List<object> script = new List<object> { Play.ToLevel };
            for (int hit = 0; hit < 10; hit++)
                script.AddRange(new object[] { (Action)(() => play.PlacePlane(new Vector3(0, 100, -5000))), "RightTrigger", "10" });
            return script.ToArray();
        }

        [Fact]
        public void TheTenthHitEndsTheLevelWithItsStatsThenANewLevelLoads()
        {
            // With paid: true, the tenth hit shows the stats screen, and A moves on to a new level
            // with the bar back at 300.
            using (Play play = new Play(paid: true))
            {
                play.Run(TenHits(play), () =>
                {
                    Assert.Contains("text \"MISSION STATS\"", play.Screen);
                    Assert.Contains("text \"Score: 1000\"", play.Screen);
                    Assert.Contains("text \"Level: 1\"", play.Screen);
                }, "A");

                Assert.Contains("text \"L\" Gold", play.Screen);
                Assert.Contains("sprite Textures/Barra (930, 65) 300x20", play.Screen);
            }
        }

        [Fact]
        public void TheTenthHitInTheTrialOffersToBuyThenBGoesToTheLobby()
        {
            using (Play play = new Play())
            {
                // In the trial, the tenth hit offers a purchase, X only shows a sign-in message,
                // and B returns to the NEW GAME menu.
                play.Run(TenHits(play), () => Assert.Contains("text \"Press X to Buy now\"", play.Screen), "X", "B");

                Assert.Contains("Guide: message box \"AA-Warfare\": You must sign In with a live profile", play.Output.ToString());
                Assert.DoesNotContain("marketplace", play.Output.ToString());
                Assert.Contains("text \"NEW GAME\" Red", play.Screen);
            }
        }
    }
}
