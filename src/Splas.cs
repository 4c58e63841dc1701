/*
 * A tap swatter for Lvl2Screen. While minuto is below tiempo, a tap moves it to the touch point,
 * it removes any Mosca or Piojo it overlaps, and then it parks off screen. Once time is up, a tap
 * ends the level, adds Score2 to the game total and moves to the Instruc screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace MutantCrazyBugs{
public class Splas : Sprite2{
			protected	MenuScreen	mMenu;
			private	SoundEffect	mBoom;
			private	SpriteBatch	mSpriteBatch;
			
			public	SpriteBatch	spriteBatch
			{
				get
				{
					return	mSpriteBatch;
				}
				set
				{
					mSpriteBatch	=	value;
				}	
			}
			
		public	Splas	(Lvl2Screen	screen,MCBGame	game): base	(screen,game)
		{
		}
		
		public	override	void	Initialize	()
		{
			mPosition	=	new	Vector2	(100,100);
		}
		
		public	override	void	LoadContent	()
		{
			mTexture	=	mGame.Content.Load<Texture2D>	("Plas");
		}
		
		public	override	void	Update	(GameTime	gameTime)
		{
			if	(mScreen.minuto < mScreen.tiempo)
			{
				while	(TouchPanel.IsGestureAvailable)
				{
					
					GestureSample	g	=	TouchPanel.ReadGesture	();
					
					if	(g.GestureType	==	GestureType.Tap)
					{
						// Only the last tap of the frame counts, since each tap overwrites the
						// position.
						mPosition	=	g.Position;
					}
				}
				
				Rectangle	plasRect	=	GetCollisionRectangle();
				
				foreach	(Mosca d in mScreen.GetMoscas())
				{
					if	(d.GetCollisionRectangle().Intersects(plasRect))
					{
						mScreen.RemoveMosca	(d);
						// Hitting a fly adds 5 to minuto, bringing it 5 closer to tiempo; hitting
						// a louse gives 200 points.
						mScreen.minuto	+=	5;
					}
				}
				
				foreach	(Piojo	d in mScreen.GetPiojos())
				{
					if	(d.GetCollisionRectangle().Intersects(plasRect))
					{
						mScreen.RemovePiojo	(d);
						mScreen.Score2	+=	200;
					}
				}
				
				// Parked at (-100, -100), so a position only hits on the frame it was tapped.
				mPosition	=	new	Vector2	(-100,-100);
			}
			
			else
			{
				mPosition	=	new	Vector2	(-100,-100);
				while	(TouchPanel.IsGestureAvailable)
				{
					GestureSample	g	=	TouchPanel.ReadGesture	();
					
					if(g.GestureType	==	GestureType.Tap)
					{
						MCBGame.actualScreen	=	MCBGame.screens	["Instruc"];
						mGame.lvl++;
						mGame.scoreTotal	=	mGame.scoreTotal	+	mScreen.Score2;
						mPosition	=	new	Vector2	(100,100);
						
						// Score2 is checked before it is set to zero; a score over 10000 grants
						// one more shot for AddDisparo.
						if	(mScreen.Score2 > 10000	)	mGame.num_shot++;
						
						mScreen.Score2	=	0;
						mScreen.minuto	=	0;
						
						mScreen.Clear	();
						
						MCBGame.actualScreen.Inicio	();
					}
				}
			}
		}
	}
}
