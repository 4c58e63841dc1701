using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework.Input;
using MutantCrazyBugs;
using Xunit;

/// <summary>
/// One MCBGame joined with the touch stand-in as Program does, run frame by frame on a thread of
/// its own: MonoGame wants every call on the thread that made the game.
/// </summary>
public class Juego : IDisposable
{
    readonly BlockingCollection<Action> trabajo = new BlockingCollection<Action>();
    public MCBGame Game;
    public GameScreen Inicial;
    public int Salidas;
    MouseState raton;

    public Juego()
    {
        new Thread(() => { foreach (Action a in trabajo.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
        En(() =>
        {
            Game = new MCBGame();
            PantallaTactil tactil = new PantallaTactil(Game);
            tactil.Raton = () => raton;
            Game.Components.Add(tactil);
            // Salir closes the game: count it and keep the game for the other tests.
            Game.Exiting += (s, e) => { Salidas++; e.Cancel = true; };
            Game.RunOneFrame();
            Inicial = MCBGame.actualScreen;
        });
    }

    public Lvl1Screen Lvl1 { get { return (Lvl1Screen)MCBGame.screens["Lvl1Screen"]; } }
    public Lvl2Screen Lvl2 { get { return (Lvl2Screen)MCBGame.screens["Lvl2Screen"]; } }

    public void En(Action a)
    {
        ExceptionDispatchInfo fallo = null;
        using (ManualResetEventSlim hecho = new ManualResetEventSlim())
        {
            trabajo.Add(() =>
            {
                // No catch-up burst of frames for the time spent between tests.
                Game?.ResetElapsedTime();
                try { a(); } catch (Exception e) { fallo = ExceptionDispatchInfo.Capture(e); }
                hecho.Set();
            });
            hecho.Wait();
        }
        fallo?.Throw();
    }

    public void Frames(int n)
    {
        for (int i = 0; i < n; i++) Game.RunOneFrame();
    }

    public void Boton(float x, float y, bool pulsado)
    {
        ButtonState b = pulsado ? ButtonState.Pressed : ButtonState.Released;
        raton = new MouseState((int)x, (int)y, 0, b, ButtonState.Released, ButtonState.Released,
            ButtonState.Released, ButtonState.Released);
        Frames(1);
    }

    public void Tap(float x, float y)
    {
        Boton(x, y, true);
        Boton(x, y, false);
        Frames(1);
    }

    /// <summary>Counts a private list of a screen, such as Lvl1Screen's hearts.</summary>
    public static int Cuenta(object pantalla, string lista)
    {
        return ((ICollection)pantalla.GetType().GetField(lista, BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(pantalla)).Count;
    }

    public void Dispose()
    {
        En(() => Game.Dispose());
        trabajo.CompleteAdding();
    }
}

[CollectionDefinition("Juego")]
public class JuegoCollection : ICollectionFixture<Juego>
{
}
