/*
 * A fly on the level-two screen that starts with a random size and heading, moves in a straight
 * line and bounces off all four screen edges.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    public class Mosca : Sprite2
    {
        public Mosca(Lvl2Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
            // Scale is 0.5 or 1: GetRandom3(1, 3) gives 1 or 2, as its upper bound is exclusive.
            scale = mScreen.GetRandom3(1, 3) * 0.5f;
            // NewRandomSpeed also stores its result in mSpeed; the lines below then add
            // 20*floor(lvl)/2 to each axis, which is 10 at level 1 and 20 at level 2.
            mSpeed = NewRandomSpeed();
            mSpeed.X = mSpeed.X + (float)(20 * Math.Floor((double)mGame.lvl) / 2);
            mSpeed.Y = mSpeed.Y + (float)(20 * Math.Floor((double)mGame.lvl) / 2);
        }

        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Mosquito");
        }

        public override void Update(GameTime gameTime)
        {
            // Bounce happens within 20 pixels of an edge, and only while the fly still heads out.
            if ((mPosition.Y > Const.SCREEN_HEIGHT - 20 && mSpeed.Y > 0) || (mPosition.Y < 20 && mSpeed.Y < 0))
            {
                // Reversing only the component that crossed mirrors the path off that edge, so
                // (80, -40) at the top becomes (80, 40).
                mSpeed.Y = -mSpeed.Y;
            }
            if ((mPosition.X > Const.SCREEN_WIDTH - 20 && mSpeed.X > 0) || (mPosition.X < 20 && mSpeed.X < 0))
            {
                mSpeed.X = -mSpeed.X;
            }
            mPosition += mSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }
        /// <summary>
        /// Adds nothing to Sprite2.Draw.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
        }
    }
}
