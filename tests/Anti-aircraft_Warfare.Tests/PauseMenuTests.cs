/*
 * Starts a level with Play.ToLevel, opens the pause menu with Start and checks which entry is red
 * between input lines. The axis test reads controlaxis through Play.Camera, which ties AXIS
 * INVERTED to FirstPersonCamera's flipped vertical input.
 */
using Xunit;

namespace Anti_aircraft_Warfare.Tests
{
    public class PauseMenuTests
    {
        [Fact]
        public void DownThenAOnExitGameReturnsToTheLobby()
        {
            using (Play play = new Play())
            {
                play.Run(Play.ToLevel, "Start", () =>
                {
                    Assert.Contains("text \"PAUSE...\" Gold", play.Screen);
                    Assert.Contains("text \"RESUME\" Red", play.Screen);
                }, "DPadDown", () => Assert.Contains("text \"EXIT GAME\" Red", play.Screen), "A");

                Assert.Contains("text \"NEW GAME\" Red", play.Screen);
            }
        }

        [Fact]
        public void AxisInvertedClosesTheMenuAndStartTwiceResumes()
        {
            using (Play play = new Play())
            {
                // DPadUp from RESUME wraps to AXIS INVERTED, and A both sets the camera field and
                // closes the menu.
                play.Run(Play.ToLevel, "Start", "DPadUp", () => Assert.Contains("text \"AXIS INVERTED\" Red", play.Screen), "A",
                    () =>
                    {
                        Assert.Equal(100, play.Camera.controlaxis);
                        Assert.DoesNotContain("PAUSE...", play.Screen);
                    }, "40", "Start", () => Assert.Contains("PAUSE...", play.Screen), "40", "Start", "60");

                Assert.Contains("text \"TIME: 2:58\"", play.Screen);
            }
        }
    }
}
