/*
 * Base class for screens, with no-op hooks for subclasses to override. Initialize must run before
 * LoadContent, since LoadContent builds the SpriteBatch from the device that Initialize stores.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace MutantCrazyBugs
{
    public class GameScreen
    {
        protected GraphicsDevice device;
        protected ContentManager content;
        protected SpriteBatch spriteBatch;
        protected MCBGame mGame;
        #region Constructor
        public GameScreen()
        {}
        #endregion

        #region Public Methods
        public virtual void Initialize(GraphicsDevice device, ContentManager content)
        {
            this.device = device;
            this.content = content;
            // Only tap and horizontal-drag gestures are enabled, and this setting applies to the
            // whole touch panel, not just this screen.
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.HorizontalDrag;
        }

        public virtual void Inicio() 
        { 
            
        }
        public virtual void LoadContent()
        {
            spriteBatch = new SpriteBatch(device);
        }

        public virtual void Update(GameTime gameTime)
        { }

        public virtual void Draw(GameTime gameTime)
        { }
        #endregion
    }
}
