/*
 * Menu and instruction tests on the shared game, driven by taps: on the menu y 415 hits Jugar and
 * y 615 hits Salir.
 */
using MutantCrazyBugs;
using Xunit;

[Collection("Juego")]
public class MenuTests
{
    readonly Juego juego;

    public MenuTests(Juego juego)
    {
        this.juego = juego;
    }

    [Fact]
    public void StartsOnTheMenuInAPortraitWindow()
    {
        juego.En(() =>
        {
            Assert.Same(MCBGame.screens["Menu"], juego.Inicial);
            // The window must be portrait, 480 wide and 800 high.
            Assert.Equal(480, juego.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            Assert.Equal(800, juego.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
            Assert.Equal(800, juego.Game.Window.ClientBounds.Height);
        });
    }

    [Fact]
    public void JugarOpensTheInstructionsAndSalirClosesOnTheSecondTap()
    {
        juego.En(() =>
        {
            MCBGame.actualScreen = MCBGame.screens["Menu"];
            // The first tap on an item selects it and a second tap on the same item acts on it.
            juego.Tap(240, 615);
            juego.Tap(240, 415);
            // Salir was selected, so this tap only selects Jugar.
            Assert.Same(MCBGame.screens["Menu"], MCBGame.actualScreen);
            juego.Tap(240, 415);
            Assert.Same(MCBGame.screens["Instruc"], MCBGame.actualScreen);

            MCBGame.actualScreen = MCBGame.screens["Menu"];
            // Salidas counts Exiting events, which Juego cancels so the game survives for the
            // other tests.
            int salidas = juego.Salidas;
            juego.Tap(240, 615);
            Assert.Equal(salidas, juego.Salidas);
            juego.Tap(240, 615);
            Assert.Equal(salidas + 1, juego.Salidas);
        });
    }

    [Fact]
    public void InstructionsOpenLevelOneOnOddLevelsAndLevelTwoOnEven()
    {
        juego.En(() =>
        {
            MCBGame.actualScreen = MCBGame.screens["Instruc"];
            juego.Game.lvl = 3;
            juego.Tap(240, 400);
            Assert.Same(juego.Lvl1, MCBGame.actualScreen);

            MCBGame.actualScreen = MCBGame.screens["Instruc"];
            juego.Game.lvl = 2;
            juego.Tap(240, 400);
            Assert.Same(juego.Lvl2, MCBGame.actualScreen);
            // Puts lvl back to 1 for the tests that follow.
            juego.Game.lvl = 1;
        });
    }
}
