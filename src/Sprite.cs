/*
 * Base for sprites on the level-one screen. It holds the screen, game, texture, position, speed,
 * scale and alpha, and draws the texture centred on its position with that alpha. It also offers a
 * collision rectangle and setters that place sprites at a random top spot, in a heart row or in a
 * flower row.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace MutantCrazyBugs
{
    public abstract class Sprite
    {
        protected Lvl1Screen mScreen;
        protected MCBGame mGame;
        protected Texture2D mTexture;
        protected Vector2 mOrigin;
        protected Vector2 mPosition, mSpeed;
        protected Random mRandom;
        protected float scale = 1f;
        protected float alpha = 1f;
        public Sprite(Lvl1Screen screen, MCBGame game)
        {
            mScreen = screen;
            mGame = game;
            mRandom = new Random();
        }

        public abstract void Initialize();
        public virtual void LoadContent(){}
        public abstract void Update(GameTime gameTime);
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // mOrigin is computed only here, so collision rectangles and clamps that use it see
            // (0, 0) until the first Draw.
            mOrigin = new Vector2(mTexture.Width / 2, mTexture.Height / 2);
            spriteBatch.Draw(mTexture, mPosition, null, new Color(1f, 1f, 1f, alpha),
                0.0f, mOrigin, scale, SpriteEffects.None, 0.0f);
        }

        public Rectangle GetCollisionRectangle()
        {
            // The rectangle uses the unscaled texture size around the centre, whatever scale is
            // drawn.
            return new Rectangle((int)(mPosition.X - mOrigin.X),
                (int)(mPosition.Y - mOrigin.Y), mTexture.Width, mTexture.Height);
        }

        public Vector2 GetPosition()
        {
            return mPosition;
        }
        public void SetPosition(Vector2 pos)
        {
            mPosition = pos;
        }

        public void SetPositionUp()
        {
            // Random.Next excludes its upper bound, so X lies from 30 to SCREEN_WIDTH-1.
            mPosition = new Vector2(mRandom.Next(30, Const.SCREEN_WIDTH),
                Const.Y_ABEJA);
        }

        public void SetPositionCorazon(int k)
        {
            // Hearts form a row 30 pixels apart: k=0 is at x=110 and k=2 at x=170, all at y=30.
            mPosition = new Vector2(30 * k + 110, 30);
        }

        public void SetPositionFlor(int k)
        {
            // Flowers sit 96 pixels apart at y=760: k=0 is at x=20 and k=3 at x=308.
            mPosition = new Vector2(96 * k + 20, 760);
        }

        public Vector2 GetSpeed()
        {
            return mSpeed;
        }

        public void SetSpeed(Vector2 speed)
        {
            mSpeed = speed;
        }
    }
}
