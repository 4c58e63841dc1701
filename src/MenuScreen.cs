/*
 * Start menu with two buttons, play and quit. A tap on a button first selects it; a second tap on
 * the already selected button acts, opening the instructions screen or exiting the game. Draw
 * shows the title, both button images and their labels, with the selected label pulsing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace MutantCrazyBugs
{
    // Esta es la escena donde nos encontramos al comienzo del juego.
    // Permite al jugador acceder a las opciones de jugar el juego o salir.
    public class MenuScreen:GameScreen
    {     
        private Texture2D mTitulo, mBoton;
        /// <summary>
        /// Top-left corners of the two button images; the second sits 200 pixels below the first,
        /// at (48, 565).
        /// </summary>
        Vector2 mPosition1;
        Vector2 mPosition2;
        private SpriteFont mFuente;
        private List<MenuItem> menuItems;
        int selectedIndex;
        #region Constructor
        public MenuScreen(MCBGame game)
        {
            mGame = game;
            mPosition1 = new Vector2(48, 365);
            mPosition2 = mPosition1 + new Vector2(0, 200);
            menuItems = new List<MenuItem>();
            // Labels sit 140 right and 25 down from their button's corner, so "Jugar" is at (188,
            // 390).
            MenuItem m1 = new MenuItem("Jugar", mPosition1 + new Vector2(140, 25));
            MenuItem m2 = new MenuItem("Salir", mPosition2 + new Vector2(140, 25));
            menuItems.Add(m1);
            menuItems.Add(m2);
            // Index into menuItems: 0 is play and 1 is quit; play starts selected.
            selectedIndex = 0;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Carga las imagenes necesarias para la escena del menu
        /// </summary>
        public override void LoadContent()
        {
            // The base call creates the SpriteBatch that Draw uses.
            base.LoadContent();
            mTitulo = content.Load<Texture2D>("Menu/Titulo");
            mBoton = content.Load<Texture2D>("Menu/Boton");
            mFuente = content.Load<SpriteFont>("Fuente");
         }

        public override void Inicio()
        {
                        
        }
        /// <summary>
        /// Se encarga de actualizar la información de la escena del menu
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Update(GameTime gameTime)
        {
            while (TouchPanel.IsGestureAvailable)
            {
                //Si el selecciona 
                GestureSample gs = TouchPanel.ReadGesture();
                 // Only taps are handled; other gestures are still read, which empties the queue,
                 // and then ignored.
                 if(gs.GestureType == GestureType.Tap)
                {
                    if (ButonTap(gs.Position.X, gs.Position.Y, mPosition1, mBoton))
                    {
                        // Two-step activation: with play already selected this tap switches to the
                        // instructions screen; otherwise it only moves the selection.
                        if (selectedIndex == 0)
                            MCBGame.actualScreen = MCBGame.screens["Instruc"];
                        else
                            selectedIndex = 0;
                    }
                    else if (ButonTap(gs.Position.X, gs.Position.Y, mPosition2, mBoton))
                    {

                        if (selectedIndex == 1)
                            mGame.Exit();
                        else
                            selectedIndex = 1;
                    }
                }
            }
        }
        /// <summary>
        /// Dibuja el Menu
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Draw(GameTime gameTime)
        {
            device.Clear(Color.Chocolate);
            spriteBatch.Begin();
                spriteBatch.Draw(mTitulo, new Vector2(0, 0), Color.White);
                spriteBatch.Draw(mBoton, mPosition1, Color.White);
                spriteBatch.Draw(mBoton, mPosition2, Color.White);
                for (int i = 0; i < menuItems.Count; i++)
                {
                    if (selectedIndex == i)
                        menuItems[i].Draw(gameTime, mFuente, spriteBatch, true);
                    else 
                        menuItems[i].Draw(gameTime, mFuente, spriteBatch, false);
                }
            spriteBatch.End();
        }

        public bool ButonTap(double posicionX, double posicionY, Vector2 posicion, Texture2D textura)
        {
            // Bounds are inclusive on every side and use the full texture size; a 300-wide button
            // at x=48 would accept taps from 48 to 348.
            if ((posicionX >= posicion.X && posicionX <= posicion.X + textura.Width) &&
                (posicionY >= posicion.Y && posicionY <= posicion.Y + textura.Height))
                return true;
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Holds a label's text and position and draws it, white and pulsing when selected, plain black
    /// otherwise.
    /// </summary>
    public class MenuItem
    {
        public string text;
        public Vector2 position;
        public float scale;

        public MenuItem(string text, Vector2 position)
        {
            this.text = text;
            this.position = position;
        }
        public void Draw(GameTime gameTime, SpriteFont font, SpriteBatch spriteBatch, bool isSelect)
        {
            // Scale swings between 0.95 and 1.05; the sine argument grows by 1 every 200 ms, so a
            // full pulse takes about 1.26 seconds.
            scale = 1 + 0.05f * (float)Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 200);
            if (isSelect)
            {
                spriteBatch.DrawString(font, text, position, Color.White, 0, Vector2.Zero,
                    scale, SpriteEffects.None, 0);
            }
            else
            {
                spriteBatch.DrawString(font, text, position, Color.Black);
            }
            
        }
    }

}
