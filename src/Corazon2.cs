/*
 * Heart icon for the level-two screen, built on Sprite2: it loads the "Corazones" texture and
 * stays wherever Sprite2.SetPositionCorazon puts it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    public class Corazon2 : Sprite2
    {        
        public Corazon2(Lvl2Screen screen, MCBGame game)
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
