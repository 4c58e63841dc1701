/*
 * Heart icon on the level-one screen: it loads the "Corazones" texture and never moves, so its
 * place comes only from Sprite.SetPositionCorazon or SetPosition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    public class Corazon : Sprite
    {        
        public Corazon(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
        }


        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Corazones");
        }

        public override void Update(GameTime gameTime)
        {
            
        }
    }
}
