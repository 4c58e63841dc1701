/*
 * Base for sprites on the level-two screen, with the same fields and drawing as Sprite. It takes
 * its randomness from the screen's GetRandom3 and GetRandom2 and adds helpers that pick a random
 * position or a random velocity.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace MutantCrazyBugs
{
    public abstract class Sprite2
    {
        protected Lvl2Screen mScreen;
        protected MCBGame mGame;
        protected Texture2D mTexture;
        protected Vector2 mOrigin;
        protected Vector2 mPosition, mSpeed;
        protected Random mRandom3;
        protected float scale = 1f;
        protected float alpha = 1f;
        public Sprite2(Lvl2Screen screen, MCBGame game)
        {
            mScreen = screen;
            mGame = game;
            mRandom3 = new Random(DateTime.Now.Millisecond);
        }

        public abstract void Initialize();
        public virtual void LoadContent(){}
        public abstract void Update(GameTime gameTime);
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // As in Sprite, mOrigin is only set here, so the collision rectangle is placed as if
            // the origin were (0, 0) until the first Draw.
            mOrigin = new Vector2(mTexture.Width / 2, mTexture.Height / 2);
            spriteBatch.Draw(mTexture, mPosition, null, new Color(1f, 1f, 1f, alpha),
                0.0f, mOrigin, scale, SpriteEffects.None, 0.0f);
        }

        public Rectangle GetCollisionRectangle()
        {
            return new Rectangle((int)(mPosition.X - mOrigin.X),
                (int)(mPosition.Y - mOrigin.Y), mTexture.Width, mTexture.Height);
        }

        public Vector2 NewRandomPosition()
        {
            // Moves the sprite to a new random point in 30..450 by 30..770 and returns it.
            mPosition = new Vector2(mScreen.GetRandom3(30, 450), mScreen.GetRandom3(30, 770));
            return mPosition;
        }

        public Texture2D GetTexture()
        {
            return mTexture;
        }

        public Vector2 NewRandomSpeed()
        {
            double Vmax, Amax;
            Vmax = mScreen.GetRandom3(50, 200);
            // The angle is GetRandom2() times π/4, shifted down by π/8, so a value of 0.5 gives 0
            // radians (straight right) and 0 gives -π/8.
            Amax = (mScreen.GetRandom2() * MathHelper.PiOver4 - MathHelper.PiOver4 / 2);
            // Rotating (Vmax, 0) about Z turns the magnitude into a velocity at that angle; the
            // result is stored in mSpeed and returned.
            mSpeed = Vector2.Transform(new Vector2((float)Vmax, 0), Matrix.CreateRotationZ((float)Amax));
            return mSpeed;
        }
        public void SetPositionCorazon(int k)
        {
            // Same heart row as Sprite: k=1 lands at (140, 30).
            mPosition = new Vector2(30 * k + 110, 30);
        }
    }
}
