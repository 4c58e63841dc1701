/*
 * Level-two tests on the shared game; EnNivel2 resets the clock and round score itself, since
 * Lvl2Screen.Clear empties only the bug lists.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using MutantCrazyBugs;
using Xunit;

[Collection("Juego")]
public class Lvl2Tests
{
    readonly Juego juego;

    public Lvl2Tests(Juego juego)
    {
        this.juego = juego;
    }

    Lvl2Screen EnNivel2()
    {
        juego.Game.lvl = 2;
        MCBGame.actualScreen = juego.Lvl2;
        juego.Lvl2.Clear();
        juego.Lvl2.minuto = 0;
        juego.Lvl2.Score2 = 0;
        juego.Frames(1);
        return juego.Lvl2;
    }

    [Fact]
    public void TapsSwatLiceForPointsAndFliesCostFiveSeconds()
    {
        juego.En(() =>
        {
            Lvl2Screen l = EnNivel2();
            // A tap on an empty screen neither scores nor costs time.
            juego.Tap(240, 400);
            Assert.Equal(0, l.Score2);
            Assert.True(l.minuto < 1);

            // Only this louse may lie under the tap.
            l.Clear();
            l.AddPiojo();
            Piojo p = l.GetPiojos().Last();
            // NewRandomPosition returns where the louse now sits, so the tap lands on it for 200
            // points.
            Vector2 donde = p.NewRandomPosition();
            juego.Tap(donde.X, donde.Y);
            Assert.Equal(200, l.Score2);
            Assert.DoesNotContain(p, l.GetPiojos());

            // Swatting a fly pushes minuto past five seconds.
            l.AddMosca();
            Mosca m = l.GetMoscas().Last();
            donde = m.NewRandomPosition();
            juego.Tap(donde.X, donde.Y);
            Assert.DoesNotContain(m, l.GetMoscas());
            Assert.True(l.minuto > 5);
        });
    }

    [Fact]
    public void WhenTimeIsUpATapScoresTheRoundAndOpensTheNextOddLevel()
    {
        juego.En(() =>
        {
            Lvl2Screen l = EnNivel2();
            juego.Game.scoreTotal = 50;
            int disparos = juego.Game.num_shot;
            // Ends the round by hand; the frame that follows must leave minuto frozen at tiempo.
            l.minuto = l.tiempo;
            l.Score2 = 10200;
            l.AddPiojo();
            Vector2 donde = l.GetPiojos().Last().NewRandomPosition();
            juego.Frames(1);
            Assert.Equal(l.tiempo, l.minuto);

            // The tap lands on the louse but splats nothing: the total gets 10200, not 10400.
            juego.Tap(donde.X, donde.Y);
            // 50 banked plus 10200 gives 10250; the level goes to 3 and one more shot is allowed.
            Assert.Equal(10250, juego.Game.scoreTotal);
            Assert.Equal(3, juego.Game.lvl);
            Assert.Equal(disparos + 1, juego.Game.num_shot);
            Assert.Equal(0, l.Score2);
            Assert.True(l.minuto < 1);
            Assert.Same(MCBGame.screens["Instruc"], MCBGame.actualScreen);

            juego.Tap(240, 400);
            Assert.Same(juego.Lvl1, MCBGame.actualScreen);
            // num_shot is put back because the other tests share this game.
            juego.Game.num_shot = disparos;
        });
    }
}
