/*
 * Spark sprite: a copy of the shot texture at 0.3 scale that drifts at whatever mSpeed it holds
 * and fades out, removing itself once it is fully transparent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    public class Particle : Sprite
    {
        #region Constructor
        public Particle(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }
        #endregion

        #region Initialize
        public override void Initialize()
        {
            scale = .3f;
        }
        #endregion

        #region Load Content
        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Disparo");
        }
        #endregion

        #region Update
        public override void Update(GameTime gameTime)
        {
            mPosition += mSpeed * (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Alpha starts at 1 and drops by 0.4 per second, so a particle lasts 2.5 seconds.
            alpha -= 0.4f * (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (alpha <= 0)
                mScreen.RemoveParticle(this);
        }
        #endregion
    }
}
