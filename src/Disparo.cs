/*
 * A shot that flies up and, each frame, tests for hits against mutant bees, then plain bees, then
 * bad bees. A hit on a mutant bee (+200) or a bad bee (+300) removes both sprites and may call
 * AddParticles. Hitting a plain bee removes the shot, calls ConvertAbejaMut at the bee's position,
 * removes the bee and takes 200 points. The first hit returns at once, so one shot strikes at most
 * one target and does not move in that frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    public class Disparo : Sprite
    {
        /// <summary>
        /// Starts at 0 and is only added to in the frame of a hit, so particles appear only if that
        /// frame lasted over 0.01 s; for example, a 1/60 s frame (about 0.0167 s) gives one burst.
        /// </summary>
        float particleTime = 0;
        public Disparo(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
            // The upward speed shrinks with level: 10*floor(lvl)/2 gives -195 at level 1 and -190
            // at level 2.
            mSpeed = new Vector2(0, (float)(-200 + 10 * Math.Floor((double)mGame.lvl)/2));
        }


        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Disparo");
        }

        public override void Update(GameTime gameTime)
        {
            Rectangle myRect = GetCollisionRectangle();
            
            foreach (AbejaMut d in mScreen.GetAbejasMut())
            {
                Rectangle dRec = d.GetCollisionRectangle();
                if (dRec.Intersects(myRect))
                {
                    mScreen.RemoveAbejaMut(d);
                    mScreen.RemoveDisparo(this);
                    mScreen.Score += 200;

                    particleTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (particleTime > .01f)
                    {
                        particleTime -= .01f;
                        mScreen.AddParticles(mPosition, mSpeed);
                    }
                    return;
                }
            }
            foreach (Abeja d in mScreen.GetAbejas())
            {
                Rectangle dRec = d.GetCollisionRectangle();
                if (dRec.Intersects(myRect))
                {
                    mScreen.RemoveDisparo(this);
                    mScreen.ConvertAbejaMut(d.GetPosition());
                    mScreen.RemoveAbeja(d);
                    mScreen.Score = mScreen.Score - 200;
                    return;
                }
            }

            foreach (AbejaBad f in mScreen.GetAbejasBad())
            {
                Rectangle dRec = f.GetCollisionRectangle();
                if (dRec.Intersects(myRect))
                {
                    mScreen.RemoveAbejaBad(f);
                    mScreen.RemoveDisparo(this);
                    mScreen.Score += 300;

                    particleTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (particleTime > .01f)
                    {
                        particleTime -= .01f;
                        mScreen.AddParticles(mPosition, mSpeed);
                    }
                    return;
                }
            }
            mPosition += mSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
            // A Y below 0 means the shot has passed the top edge.
            if (mPosition.Y < 0)
                mScreen.RemoveDisparo(this);
        }
    }
}
