using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    /// <summary>
    /// The farmer lying where it was last alive, shown with the game-over text; it never moves.
    /// </summary>
    public class DeadFarmer : Sprite
    {        
        public DeadFarmer(Lvl1Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void Initialize()
        {
            mPosition = mScreen.mDeadpos;
        }


        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("DeadFarmer");
        }

        public override void Update(GameTime gameTime)
        {
            
        }
    }
}
