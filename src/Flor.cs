using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    /// <summary>
    /// Flower planted on the ground; it only loads its texture and never moves.
    /// </summary>
    public class Flor : Sprite
    {        
        public Flor(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
        }


        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Flor");
        }

        public override void Update(GameTime gameTime)
        {
            
        }
    }
}
