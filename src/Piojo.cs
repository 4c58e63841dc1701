using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    /// <summary>
    /// Louse that moves as a fly does; swatting it scores.
    /// </summary>
    public class Piojo : Mosca
    {
        public Piojo(Lvl2Screen screen, MCBGame game)
            : base(screen, game)
        {
        }

        public override void LoadContent()
        {
            mTexture = mGame.Content.Load<Texture2D>("Piojo");
        }
    }
}
