/*
 * Player sprite for the first-level screen. While mScreen.Muerto is above 0 and the score is under
 * 10000, horizontal drags steer it toward the finger and taps fire shots. Touching a mutant or bad
 * bee calls RemoveCorazon and lowers Muerto, and Dead is called at 0. Otherwise the round is over:
 * the sprite waits below the screen for a tap. A score of 10000 or more then moves on to the next
 * level; a lower score returns to the menu, and in both cases the screen state is reset.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace MutantCrazyBugs
{
    public class Farmer : Sprite
    {
        /// <summary>
        /// Horizontal limits of movement; drags move one of them to the finger, so the farmer stops
        /// under it instead of at the edge.
        /// </summary>
        private float ClampX1, ClampX2;
        private SpriteBatch mSpriteBatch;
        protected Vector2 SPEED;
        protected MenuScreen mMenu;

        public Farmer(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }
        public override void Initialize()
        {
            // lvl 1 gives 150, lvl 2 gives 225 and lvl 3 gives 300: 75 more each level.
            SPEED = new Vector2((float)(150 * (Math.Floor((double)mGame.lvl) / 2 + 0.5)), 0f);
            mPosition = new Vector2(Const.SCREEN_WIDTH / 2, Const.Y_FARMER);
            // mOrigin is only filled in Sprite.Draw, so before the first draw these bounds are 0
            // and the full screen width.
            ClampX1 = mOrigin.X;
            ClampX2 = Const.SCREEN_WIDTH - mOrigin.X;
            // Each round starts with Muerto at 3, so three hits end it.
            mScreen.Muerto = 3;
        }


        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Farmer");
        }

        public override void Update(GameTime gameTime)
        {
            if (mScreen.Muerto > 0 && mScreen.Score < 10000)
            {
                while (TouchPanel.IsGestureAvailable)
                {
                    //Si el selecciona 
                    GestureSample gs = TouchPanel.ReadGesture();
                    if (gs.GestureType == GestureType.HorizontalDrag)
                    {
                        // Drag right with the finger to the right of the farmer: at x=100 with the
                        // finger at 250, speed becomes +SPEED and ClampX2 becomes 250, so it
                        // glides right and stops at 250.
                        if(gs.Delta.X > 0 & mPosition.X < gs.Position.X)
                        {
                            mSpeed = SPEED;
                            ClampX1 = mOrigin.X;
                            if (gs.Position.X < Const.SCREEN_WIDTH - mOrigin.X)
                                ClampX2 = gs.Position.X;
                            else
                                ClampX2 = Const.SCREEN_WIDTH - mOrigin.X;
                        }
                        else if (gs.Delta.X < 0 & mPosition.X > gs.Position.X)
                        {
                            // Mirror case for a leftward drag; ClampX1 follows the finger but
                            // never drops below mOrigin.X.
                            mSpeed = - SPEED;
                            if (gs.Position.X > mOrigin.X)
                                ClampX1 = gs.Position.X;
                            else
                                ClampX1 = mOrigin.X;
                            ClampX2 = Const.SCREEN_WIDTH - mOrigin.X;
                        }
                        else
                            mSpeed = Vector2.Zero;
                    }

                    if (gs.GestureType == GestureType.Tap)
                    {
                        // The shot spawns 60 pixels above the farmer's centre.
                        mScreen.AddDisparo(mPosition + new Vector2(0f, -60f));
                    }
                }

                mPosition += mSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
                // The clamp is what ends a drag's movement, since the speed stays set until the
                // next drag gesture.
                mPosition.X = MathHelper.Clamp(mPosition.X, ClampX1, ClampX2);

                // Records the last living position; after the round ends the farmer is parked
                // relative to it.
                mScreen.mDeadpos.X = mPosition.X;
                mScreen.mDeadpos.Y = Const.Y_FARMER;

                Rectangle myRect = GetCollisionRectangle();

                foreach (AbejaMut d in mScreen.GetAbejasMut())
                {
                    Rectangle dRec = d.GetCollisionRectangle();
                    // Each overlapping bee counts separately, so two hits in one frame lower
                    // Muerto by two.
                    if (dRec.Intersects(myRect))
                    {
                        mScreen.RemoveAbejaMut(d);
                        mScreen.RemoveCorazon();
                        mScreen.Muerto -= 1;
                    }
                }

                foreach (AbejaBad f in mScreen.GetAbejasBad())
                {
                    Rectangle dRec = f.GetCollisionRectangle();
                    if (dRec.Intersects(myRect))
                    {
                        mScreen.RemoveAbejaBad(f);
                        mScreen.RemoveCorazon();
                        mScreen.Muerto -= 1;
                    }
                }

                if (mScreen.Muerto <= 0)//Perdió!!
                {
                    mScreen.Dead();
                }
            }
            else
            {
                // Parks the farmer 300 pixels below its last living position.
                mPosition = mScreen.mDeadpos;
                mPosition.Y += 300f;

                while (TouchPanel.IsGestureAvailable)
                {
                    //Si el selecciona 
                    GestureSample gs = TouchPanel.ReadGesture();
                    //Solo importa el Tap.. no requerimos otras pruebas
                    //Mueve a la pantalla de que comienza el juego.
                    if (gs.GestureType == GestureType.Tap)
                    {
                        mPosition = new Vector2(Const.SCREEN_WIDTH / 2, Const.Y_FARMER);

                        //Aumento en Nivel!
                        if(mScreen.Score >= 10000)
                        {
                            // Score is added to the total before Clear resets it.
                            mGame.scoreTotal += mScreen.Score;

                            mGame.lvl = mGame.lvl + 1;
                            MCBGame.actualScreen = MCBGame.screens["Instruc"];
                            mScreen.IniFlor = 1;
                        }
                        else
                        {
                            MCBGame.actualScreen = MCBGame.screens["Menu"];
                            mScreen.IniFlor = 0;
                        }
                        mScreen.Muerto = 3;
                        // Clear runs only after the score check has read the old Score; Inicio
                        // then runs on the screen just chosen.
                        mScreen.Clear();
                        MCBGame.actualScreen.Inicio();
                    }
                }
            }
        }
        public SpriteBatch spriteBatch
        {
            get { return mSpriteBatch; }
            set { mSpriteBatch = value; }
        }
    }
}
