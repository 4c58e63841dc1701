// Stand-in for the phone's touch screen: DesktopGL turns neither the mouse nor SDL finger events
// into TouchPanel input, so this component turns the left mouse button into touches through
// MonoGame's internal TouchPanel.AddEvent, and MonoGame makes the Tap and HorizontalDrag gestures.
using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace MutantCrazyBugs
{
    public class PantallaTactil : GameComponent
    {
        private static readonly MethodInfo addEvent = typeof(TouchPanel).GetMethod("AddEvent",
            BindingFlags.NonPublic | BindingFlags.Static, null,
            new Type[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

        /// <summary>
        /// Where the button is read each frame; tests hand in their own states here.
        /// </summary>
        public Func<MouseState> Raton = Mouse.GetState;
        private bool pulsado;
        private Vector2 ultima;

        public PantallaTactil(Game game)
            : base(game)
        {
        }

        public override void Update(GameTime gameTime)
        {
            MouseState m = Raton();
            Vector2 posicion = new Vector2(m.X, m.Y);
            bool boton = m.LeftButton == ButtonState.Pressed;
            // Moved only when the pointer moved: a drag with zero Delta makes the farmer stop.
            if (boton && !pulsado)
                Tocar(TouchLocationState.Pressed, posicion);
            else if (boton && posicion != ultima)
                Tocar(TouchLocationState.Moved, posicion);
            else if (!boton && pulsado)
                Tocar(TouchLocationState.Released, posicion);
            pulsado = boton;
            ultima = posicion;
        }

        private static void Tocar(TouchLocationState estado, Vector2 posicion)
        {
            addEvent.Invoke(null, new object[] { 0, estado, posicion });
        }
    }
}
