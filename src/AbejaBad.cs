using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    /// <summary>
    /// Bad bee diving from its spawn point at the farmer; touching the farmer costs a heart.
    /// </summary>
    public class AbejaBad : Sprite
    {
        public AbejaBad(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
            // AddAbejaBad sets the position first, so the heading runs from there to the farmer.
            Vector2 dir = mScreen.GetFarmer().GetPosition() - mPosition;
            dir.Normalize();
            mSpeed = dir * (float)(mScreen.GetRandom() * 100 + 20 * Math.Floor((double)mGame.lvl) / 2);
        }

        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("AbejaBad");
        }

        public override void Update(GameTime gameTime)
        {
            mPosition += mSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

            mPosition.X = MathHelper.Clamp(mPosition.X, mOrigin.X, Const.SCREEN_WIDTH - mOrigin.X);

            if (mPosition.Y > Const.SCREEN_HEIGHT + 50)
            {
                mScreen.RemoveAbejaBad(this);
            }
        }
    }
}
