/*
 * Static background for the level-one screen: it loads "Fondo2", is centred on the screen at
 * Initialize, and its Update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace MutantCrazyBugs
{
    public class Fondo : Sprite
    {        
        public Fondo(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
            // Sprite.Draw draws around the texture's centre, so this puts the image's middle at
            // the screen's middle.
            mPosition = new Vector2(Const.SCREEN_WIDTH / 2, Const.SCREEN_HEIGHT / 2);
        }


        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Fondo2");
        }

        public override void Update(GameTime gameTime)
        {
        }
    }
}
