/*
 * A screen shown between levels, with the level number, the running total score and one of two
 * instruction pictures. A tap sends play to Lvl1Screen on odd levels and to Lvl2Screen on even
 * ones, and the taps are read inside Draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace MutantCrazyBugs{
	public class Instruc : GameScreen {
		
		SpriteFont mVidasFont;
		Texture2D mInstr1;
		Texture2D mInstr2;
		
		public Instruc (MCBGame game)
		{
			mGame = game;
		}
		
		public override	void	Initialize	(GraphicsDevice	device, ContentManager	content)
		{
			base.Initialize	(device, content);
		}
		
		public	override	void	LoadContent	()
		{
			base.LoadContent();
			mVidasFont	=	mGame.Content.Load<SpriteFont>("Vidas");
			mInstr1	=	mGame.Content.Load<Texture2D>("Instructions1");
			mInstr2	=	mGame.Content.Load<Texture2D>("Instructions2");
		}
		
		public	override	void	Update	(GameTime	gameTime)
		{
			base.Update	(gameTime);
		}
		
		public	override	void	Draw	(GameTime	gameTime)
		{
			device.Clear	(Color.Chocolate);
			spriteBatch.Begin	();
			
			// Parity test: level 3 gives 3 - 1*2 = 1, so odd levels draw Instructions1 and even
			// levels draw Instructions2.
			if	(mGame.lvl	-	Math.Floor ((double)(mGame.lvl/2))*2	==	1)
				spriteBatch.Draw (mInstr1, new Vector2(0,0), Color.White);
			else
				spriteBatch.Draw (mInstr2, new Vector2(0,0), Color.White);
			
			spriteBatch.DrawString(mVidasFont,"Level: "+mGame.lvl.ToString(),new Vector2(10,0),Color.Black);
			spriteBatch.DrawString	(mVidasFont,"Score: "+mGame.scoreTotal.ToString(),new Vector2(300,0),Color.Black);
			
			//Pulse	the	screen	to pass level
			while	(TouchPanel.IsGestureAvailable)
			{
				// The loop drains every queued gesture each frame, so gestures other than taps are
				// thrown away; the chosen screen takes over only from the next frame.
				GestureSample gesture = TouchPanel.ReadGesture	();
				if	(gesture.GestureType == GestureType.Tap)
				{
					if	(mGame.lvl	-	Math.Floor ((double)(mGame.lvl/2))*2	==	1)
						MCBGame.actualScreen	=	MCBGame.screens	["Lvl1Screen"];
					else
						MCBGame.actualScreen = MCBGame.screens ["Lvl2Screen"];
				}
			}
		  spriteBatch.End	();
		}
	}	
}
