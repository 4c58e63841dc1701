using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs
{
    /// <summary>
    /// The game: holds the level, the total score and the shots allowed on screen, builds the four
    /// screens and runs whichever one is actualScreen.
    /// </summary>
    public class MCBGame : Game
    {
        GraphicsDeviceManager graphics;
        public int lvl = 1;
        public int scoreTotal = 0;
        public int num_shot = 3;
        public static GameScreen actualScreen;
        public static Dictionary<string, GameScreen> screens = new Dictionary<string, GameScreen>();

        public MCBGame()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = Const.SCREEN_WIDTH;
            graphics.PreferredBackBufferHeight = Const.SCREEN_HEIGHT;
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            screens["Menu"] = new MenuScreen(this);
            screens["Instruc"] = new Instruc(this);
            screens["Lvl1Screen"] = new Lvl1Screen(this);
            screens["Lvl2Screen"] = new Lvl2Screen(this);
            // Each screen needs the device before its LoadContent makes the SpriteBatch.
            foreach (GameScreen s in screens.Values)
            {
                s.Initialize(GraphicsDevice, Content);
                s.LoadContent();
            }
            actualScreen = screens["Menu"];
        }

        protected override void Update(GameTime gameTime)
        {
            actualScreen.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            actualScreen.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
