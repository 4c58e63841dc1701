/*
 * Level-one tests on the single game the "Juego" collection shares, so each starts with EnNivel1
 * and leaves the static actualScreen and the game's lvl and score as it ends. Bees are placed by
 * hand and shots fired at their own spots, so each hit lands within a frame or two. The y of 851
 * used throughout lies just past the 850 line (screen height 800 plus 50) below which AbejaBad
 * drops out.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using MutantCrazyBugs;
using Xunit;

[Collection("Juego")]
public class Lvl1Tests
{
    readonly Juego juego;

    public Lvl1Tests(Juego juego)
    {
        this.juego = juego;
    }

    /// <summary>
    /// Puts the game back on level one: switches the screen, empties it, re-places the farmer and
    /// runs a frame so later steps see the new state.
    /// </summary>
    Lvl1Screen EnNivel1()
    {
        juego.Game.lvl = 1;
        MCBGame.actualScreen = juego.Lvl1;
        juego.Lvl1.Clear();
        juego.Lvl1.GetFarmer().Initialize();
        juego.Frames(1);
        return juego.Lvl1;
    }

    [Fact]
    public void DragMovesTheFarmerToTheFingerAndTapsFireUpToNumShot()
    {
        juego.En(() =>
        {
            Lvl1Screen l = EnNivel1();
            float x0 = l.GetFarmer().GetPosition().X;
            // Presses at the farmer's x and moves 10 px a frame up to x0 + 60; the 70 idle frames
            // give the farmer time to reach the finger.
            for (int i = 0; i <= 6; i++)
                juego.Boton(x0 + 10 * i, 600, true);
            juego.Frames(70);
            Assert.Equal(x0 + 60, l.GetFarmer().GetPosition().X, 1);
            juego.Boton(x0 + 60, 600, false);

            // One tap more than num_shot: the extra one must not add a shot.
            for (int i = 0; i <= juego.Game.num_shot; i++)
                juego.Tap(x0 + 60, 600);
            Assert.Equal(juego.Game.num_shot, l.GetDisparos().Count);
            Assert.All(l.GetDisparos(), d => Assert.True(d.GetPosition().Y < 710));
        });
    }

    [Fact]
    public void ShotsScoreByBeeKindAndEscapedGoodBeesPlantFlowers()
    {
        juego.En(() =>
        {
            Lvl1Screen l = EnNivel1();
            // Scores traced: a mutant bee gives 200, a bad bee 300 more (500), shooting a good bee
            // costs 200 (300) and leaves a mutant where it was, and a good bee escaping below the
            // screen adds 300 (600) and plants one flower.
            l.AddAbejaMut();
            AbejaMut m = l.GetAbejasMut().Last();
            m.SetPosition(new Vector2(100, 300));
            l.AddDisparo(m.GetPosition());
            juego.Frames(2);
            Assert.Equal(200, l.Score);
            Assert.DoesNotContain(m, l.GetAbejasMut());
            Assert.True(Juego.Cuenta(l, "particles") > 0);

            l.AddAbejaBad();
            AbejaBad b = l.GetAbejasBad().Last();
            b.SetPosition(new Vector2(200, 300));
            l.AddDisparo(b.GetPosition());
            juego.Frames(2);
            Assert.Equal(500, l.Score);
            Assert.DoesNotContain(b, l.GetAbejasBad());

            l.AddAbeja();
            Abeja a = l.GetAbejas().Last();
            a.SetPosition(new Vector2(300, 300));
            l.AddDisparo(a.GetPosition());
            juego.Frames(2);
            Assert.Equal(300, l.Score);
            Assert.DoesNotContain(a, l.GetAbejas());
            Assert.Contains(l.GetAbejasMut(), mut => Vector2.Distance(mut.GetPosition(), new Vector2(300, 300)) < 10);

            int flores = Juego.Cuenta(l, "mFlor");
            l.AddAbeja();
            l.GetAbejas().Last().SetPosition(new Vector2(150, 851));
            juego.Frames(1);
            Assert.Equal(600, l.Score);
            Assert.Equal(flores + 1, Juego.Cuenta(l, "mFlor"));
        });
    }

    [Fact]
    public void LosingEveryHeartEndsTheGameAndATapStartsOverFromTheMenu()
    {
        juego.En(() =>
        {
            Lvl1Screen l = EnNivel1();
            // Level 3 and a 700 total let the test see both reset to 1 and 0 on death. Hearts go 3
            // to 2 when a mutant escapes below, to 1 when a mutant touches the farmer, and the bad
            // bee's touch brings the DeadFarmer.
            juego.Game.lvl = 3;
            juego.Game.scoreTotal = 700;
            Vector2 granjero = l.GetFarmer().GetPosition();
            l.AddAbejaMut();
            l.GetAbejasMut().Last().SetPosition(new Vector2(200, 851));
            juego.Frames(1);
            Assert.Equal(2, Juego.Cuenta(l, "mCorazon"));
            l.AddAbejaMut();
            l.GetAbejasMut().Last().SetPosition(granjero);
            juego.Frames(1);
            Assert.Equal(1, Juego.Cuenta(l, "mCorazon"));
            Assert.Null(l.GetDeadFarmer());
            l.AddAbejaBad();
            l.GetAbejasBad().Last().SetPosition(granjero);
            juego.Frames(1);
            DeadFarmer muerto = l.GetDeadFarmer();
            Assert.NotNull(muerto);
            juego.Frames(2);
            Assert.Same(muerto, l.GetDeadFarmer());
            Assert.Equal(1, juego.Game.lvl);
            Assert.Equal(0, juego.Game.scoreTotal);

            // From game over a tap leads to the menu; from the instructions at level 1 it opens a
            // fresh round with three hearts and five flowers.
            juego.Tap(240, 400);
            Assert.Same(MCBGame.screens["Menu"], MCBGame.actualScreen);
            MCBGame.actualScreen = MCBGame.screens["Instruc"];
            juego.Tap(240, 400);
            juego.Frames(1);
            Assert.Same(l, MCBGame.actualScreen);
            Assert.Null(l.GetDeadFarmer());
            Assert.Equal(3, Juego.Cuenta(l, "mCorazon"));
            Assert.Equal(5, Juego.Cuenta(l, "mFlor"));
        });
    }

    [Fact]
    public void TenThousandPointsPassTheLevelAndTheNextRoundHasThreeHearts()
    {
        juego.En(() =>
        {
            Lvl1Screen l = EnNivel1();
            // 100 already banked plus 10000 this round gives the 10100 total after the tap.
            juego.Game.scoreTotal = 100;
            l.Score = 10000;
            juego.Frames(1);
            juego.Tap(240, 400);
            Assert.Equal(10100, juego.Game.scoreTotal);
            Assert.Equal(2, juego.Game.lvl);
            Assert.Same(MCBGame.screens["Instruc"], MCBGame.actualScreen);
            Assert.Equal(0, l.Score);
            Assert.Equal(3, Juego.Cuenta(l, "mCorazon"));
        });
    }

    [Fact]
    public void BadBeeDivesAtTheFarmerAndLeavesBelowTheScreenWithoutCostingAHeart()
    {
        juego.En(() =>
        {
            Lvl1Screen l = EnNivel1();
            l.AddAbejaBad();
            AbejaBad b = l.GetAbejasBad().Last();
            // The heading, compared to three decimals, is the one AbejaBad.Initialize set toward
            // the farmer.
            Vector2 hacia = Vector2.Normalize(l.GetFarmer().GetPosition() - b.GetPosition());
            Vector2 rumbo = Vector2.Normalize(b.GetSpeed());
            Assert.Equal(hacia.X, rumbo.X, 3);
            Assert.Equal(hacia.Y, rumbo.Y, 3);

            b.SetPosition(new Vector2(100, 851));
            juego.Frames(1);
            Assert.DoesNotContain(b, l.GetAbejasBad());
            Assert.Equal(3, Juego.Cuenta(l, "mCorazon"));
        });
    }
}
