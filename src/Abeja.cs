/*
 * A bee that falls while drifting sideways toward the farmer; once it drops past the bottom edge,
 * it asks the level screen to remove it, plant a flower where it fell and possibly add points.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MutantCrazyBugs{
	public class	Abeja	:	Sprite
	{	
		public	Abeja	(Lvl1Screen	screen,MCBGame	game) :base	(screen,game)
		{
		}
		
		public	override	void	Initialize	()
		{
			// Falling speed is GetRandom()*100 plus 10 per level; at level 1 it is between 60 and
			// 160.
			mSpeed	=	new	Vector2	(0,(float)(mScreen.GetRandom()*100+20*(Math.Floor	((double)mGame.lvl)/2)));
		}
		
		public	override	void	LoadContent	()
		{
			mTexture	=	mGame.Content.Load<Texture2D>("AbejaGood");
		}
		
		public	override	void	Update	(GameTime	gameTime)
		{
			Vector2	dir	=	mScreen.GetFarmer().GetPosition()	-	mPosition;
			dir.Normalize	();
			dir	*=	150;
			// Steering is the gap between a pull of speed 150 toward the farmer and the current
			// velocity. Only X uses it, so the fall speed set in Initialize never changes.
			Vector2	steering = dir	-	mSpeed;
			
			mSpeed.X	+=	steering.X	*	(float)gameTime.ElapsedGameTime.TotalSeconds;
			
			mPosition	+=	mSpeed*(float)gameTime.ElapsedGameTime.TotalSeconds;
				
			mPosition.X	=	MathHelper.Clamp (mPosition.X,mOrigin.X,Const.SCREEN_WIDTH	- mOrigin.X);
			
			if	(mPosition.Y	>	Const.SCREEN_HEIGHT + 50)
			{
				mScreen.RemoveAbeja	(this);
				mScreen.AddFlor	((int)this.mPosition.X);
				if (mScreen.Score < 10000 && mScreen.Muerto > 0 ) mScreen.Score 	+= 300;
			}
		}
	}
}
