/*
 * Moves a mutant bee at a random velocity with a level bonus and keeps it inside the screen
 * sideways. Once it falls past the bottom, it removes itself through RemoveAbejaMut and calls
 * RemoveCorazon.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    public class AbejaMut : Sprite
    {
        public AbejaMut(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
            // The level term is 20*floor(lvl)/2 on X and half that on Y, so level 1 adds 10 and 5,
            // and level 2 adds 20 and 10.
            mSpeed = new Vector2((float)(mScreen.GetRandom() * (-30) + 20 * Math.Floor((double)mGame.lvl)/2), (float)(mScreen.GetRandom() * 120 + 10 * Math.Floor((double)mGame.lvl)/2));
        }

        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("AbejaMut");
        }

        public override void Update(GameTime gameTime)
        {
           
            mPosition += mSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;

            // mOrigin is half the texture size and is set in Sprite.Draw, so the clamp keeps the
            // whole texture on screen.
            mPosition.X = MathHelper.Clamp(mPosition.X, mOrigin.X, Const.SCREEN_WIDTH - mOrigin.X);

            if (mPosition.Y > Const.SCREEN_HEIGHT + 50)
            {//La abeja llega hasta el final
                mScreen.RemoveAbejaMut(this);
                mScreen.RemoveCorazon();
            }  
        }
    }
}
